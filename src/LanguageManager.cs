using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Texts of the loaded language, read from the key=value lines of Resources/Languages/<language>.txt.
/// </summary>
public static class LanguageManager
{
	private static Dictionary<string, string> Texts = new Dictionary<string, string>();

	public static void LoadLanguageFile(Language language)
	{
		TextAsset LanguageFile = Resources.Load<TextAsset>("Languages/" + language);
		Texts = new Dictionary<string, string>(); // Прежний язык заменяется
		foreach (string Line in LanguageFile.text.Split('\n'))
		{
			int Separator = Line.IndexOf('=');
			if (Separator > 0)
				Texts[Line.Substring(0, Separator)] = Line.Substring(Separator + 1).Trim();
		}
	}

	// Текст по ключу, или сам ключ, если в файле его нет
	public static string GetText(string key)
	{
		return Texts.TryGetValue(key, out string Text) ? Text : key;
	}
}
