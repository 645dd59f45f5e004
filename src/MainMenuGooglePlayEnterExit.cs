/*
 * Toggles Google Play sign-in from a button. States 0 and 1 request authentication, whose callback
 * stores 2 after success and 0 after failure and sets the label to match. State 2 signs out
 * through PlayGamesPlatform, so Social.Active must be that type or the cast throws.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class MainMenuGooglePlayEnterExit : MonoBehaviour
{
    public Text GPInfoText;

    public void GooglePlayEnterExit()
    {
        // The branches form one else-if chain, unlike the startup checks in GPEnterExit, so a tap
        // takes at most one action.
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
                

        else if (CryptoSecure.Encrypt.GetInt("GooglePlaySing") == 1)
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

        // Only a state that was 2 before the tap signs out, so a callback that runs at once does
        // not sign in and then straight back out.
        else if (CryptoSecure.Encrypt.GetInt("GooglePlaySing") == 2)
        {
            ((PlayGamesPlatform)Social.Active).SignOut();
            GPInfoText.text = LanguageManager.GetText("MainMenuGPEnter");
            // Storing 1 keeps a sign-out apart from a failed sign-in (0), though both still
            // request authentication on the next tap or at startup.
            CryptoSecure.Encrypt.SetInt("GooglePlaySing", 1);
        }
    }
}
