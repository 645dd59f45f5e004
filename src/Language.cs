// Языки, для которых есть файл в Resources/Languages
public enum Language { Russian, English }
