/*
 * Writes each car's purchase price on every start, multiplied by CryptoSecure.D and overwriting
 * any stored value; readers divide key car name plus Price by D, so GAZ24 shows 800.
 */
using System.Security.Cryptography;
using UnityEngine;

public class FirstInitCarPrice : MonoBehaviour {

	// Use this for initialization
	void Start () {

		CryptoSecure.Encrypt.SetFloat("GAZ53A806Price", 2450 * CryptoSecure.D);

		CryptoSecure.Encrypt.SetFloat("KAMAZ5320Price", 3850 * CryptoSecure.D);

		CryptoSecure.Encrypt.SetFloat("UAZ452Price", 500 * CryptoSecure.D);

		CryptoSecure.Encrypt.SetFloat("UAZ39094Price", 650 * CryptoSecure.D);

		CryptoSecure.Encrypt.SetFloat("GAZ24Price", 800 * CryptoSecure.D);

		CryptoSecure.Encrypt.SetFloat("GAZ2403Price", 1100 * CryptoSecure.D);

		CryptoSecure.Encrypt.SetFloat("GAZ661Price", 3150 * CryptoSecure.D);

	}
}
