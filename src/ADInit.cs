/*
 * Seeds an ad-request flag and an ad counter on first run, starts Appodeal, then shows an ad only
 * when the flag reads "true" and the counter has reached 10.
 */
using System.Security.Cryptography;
using UnityEngine;

public class ADInit : MonoBehaviour {

	void Start () {
        if(CryptoSecure.Encrypt.HasKey("InterstitialRequest") == false)
        {
            CryptoSecure.Encrypt.SetString("InterstitialRequest", "true");
        }

        if (CryptoSecure.Encrypt.HasKey("IR") == false)
        {
            CryptoSecure.Encrypt.SetInt("IR", 0);
        }
        string AppID = "YOUR_APPODEAL_APP_KEY";
        AppodealAds.Unity.Api.Appodeal.initialize(AppID, 129);

        if (CryptoSecure.Encrypt.GetString("InterstitialRequest") == "true" && CryptoSecure.Encrypt.GetInt("IR") >= 10)
        {
            // The counter is zeroed before the ad is shown, so the next ad waits until it climbs
            // back to 10.
            CryptoSecure.Encrypt.SetInt("IR", 0);
            AppodealAds.Unity.Api.Appodeal.show(1);
        }
    }

}
