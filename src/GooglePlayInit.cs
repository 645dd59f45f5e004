/*
 * Activates Google Play Games and signs the player in, recording the outcome in GooglePlaySing: 1
 * on first run, 2 after a successful login, 0 after a failed one. Sign-in is tried only while the
 * value is 1 or 2.
 */
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class GooglePlayInit : MonoBehaviour {

    void Start () {
        
        // Activated first so the Social.localUser call below goes through Play Games.
        PlayGamesPlatform.Activate();
        if (CryptoSecure.Encrypt.HasKey("GooglePlaySing") == false)
        {
            CryptoSecure.Encrypt.SetInt("GooglePlaySing", 1);
        }

        if (CryptoSecure.Encrypt.GetInt("GooglePlaySing") == 1 || CryptoSecure.Encrypt.GetInt("GooglePlaySing") == 2)
        {
            Social.localUser.Authenticate((bool success) => 
            {
                if (success) {
                    Debug.Log("Log in success!");
                    CryptoSecure.Encrypt.SetInt("GooglePlaySing", 2);
                }
                else {
                    Debug.Log("Log in failed!");
                    // Once 0 is stored, later starts skip sign-in until the value becomes 1 or 2
                    // again.
                    CryptoSecure.Encrypt.SetInt("GooglePlaySing", 0);
                }
            });
        }
    }
}
