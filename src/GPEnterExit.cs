/*
 * Sets the sign-in label at startup from the stored GooglePlaySing state. For 0 or 1 it requests
 * authentication, and the callback then rewrites the label and the state; for 2 it shows the exit
 * text directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class GPEnterExit : MonoBehaviour
{
    private Text GPInfoText;
	// Use this for initialization
	void Start ()
    {
        GPInfoText = gameObject.GetComponent<Text>();

        // The three checks are separate ifs and each one rereads the stored value, so a callback
        // that has already run is seen by the later checks.
        if (CryptoSecure.Encrypt.GetInt("GooglePlaySing") == 0)
        {
            Social.localUser.Authenticate((bool success) => {
                if (success)
                {
                    Debug.Log("Log in success!");
                    GPInfoText.text = LanguageManager.GetText("MainMenuGPExit");
                    CryptoSecure.Encrypt.SetInt("GooglePlaySing", 2);
                }
                else {
                    Debug.Log("Log in failed!");
                    CryptoSecure.Encrypt.SetInt("GooglePlaySing", 0);
                    GPInfoText.text = LanguageManager.GetText("MainMenuGPEnter");
                }
            });
        }

        if (CryptoSecure.Encrypt.GetInt("GooglePlaySing") == 1)
        {
            Social.localUser.Authenticate((bool success) => {
                if (success)
                {
                    Debug.Log("Log in success!");
                    GPInfoText.text = LanguageManager.GetText("MainMenuGPExit");
                    CryptoSecure.Encrypt.SetInt("GooglePlaySing", 2);
                }
                else
                {
                    Debug.Log("Log in failed!");
                    CryptoSecure.Encrypt.SetInt("GooglePlaySing", 0);
                    GPInfoText.text = LanguageManager.GetText("MainMenuGPEnter");
                }
            });
        }

        // State 2 is written only after a successful authentication, so it shows the exit label
        // without asking again.
        if (CryptoSecure.Encrypt.GetInt("GooglePlaySing") == 2)
            GPInfoText.text = LanguageManager.GetText("MainMenuGPExit");
	}
}
