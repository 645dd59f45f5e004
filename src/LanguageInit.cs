/*
 * On first run this picks Russian if the system language is Russian and English otherwise, and
 * stores that choice. It then loads the stored language file on every Awake.
 */
using UnityEngine;

public class LanguageInit : MonoBehaviour
{
    void Awake()
    {
        if (!CryptoSecure.Encrypt.HasKey("Language"))
        {
            if (Application.systemLanguage == SystemLanguage.Russian)
            {
                LanguageManager.LoadLanguageFile(Language.Russian);
                CryptoSecure.Encrypt.SetString("Language", "Russian");
            }
            else
            {
                LanguageManager.LoadLanguageFile(Language.English);
                CryptoSecure.Encrypt.SetString("Language", "English");
            }
        }

        // A stored value other than these two strings loads no file here.
        if (CryptoSecure.Encrypt.GetString("Language") == "Russian")
            LanguageManager.LoadLanguageFile(Language.Russian);
        if (CryptoSecure.Encrypt.GetString("Language") == "English")
            LanguageManager.LoadLanguageFile(Language.English);
    }
}
