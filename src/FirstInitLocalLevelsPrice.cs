/*
 * Writes both local level prices on every start, scaled by CryptoSecure.D like the car prices.
 */
using System.Security.Cryptography;
using UnityEngine;

public class FirstInitLocalLevelsPrice : MonoBehaviour {

	// Use this for initialization
	void Start () {

		CryptoSecure.Encrypt.SetFloat("ChuSteppePrice", 400 * CryptoSecure.D);

		CryptoSecure.Encrypt.SetFloat("CountrysidePrice", 550 * CryptoSecure.D);

	}

}
