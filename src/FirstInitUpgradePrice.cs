/*
 * Writes the base price of each upgrade on every start, scaled by CryptoSecure.D, with no HasKey
 * check.
 */
using System.Security.Cryptography;
using UnityEngine;

public class FirstInitUpgradePrice : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {

		// GarageUpgrade adds UpdatePrice per current level on top of these bases, except
		// EngineDial, which is bought once at its flat price.
		CryptoSecure.Encrypt.SetFloat("MotorCapacityPrice", 200 * CryptoSecure.D);

		CryptoSecure.Encrypt.SetFloat("MotorTorquePrice", 100 * CryptoSecure.D);

		CryptoSecure.Encrypt.SetFloat("BrakePrice", 20 * CryptoSecure.D);

		CryptoSecure.Encrypt.SetFloat("WheelPrice", 15 * CryptoSecure.D);

		CryptoSecure.Encrypt.SetFloat("GasPrice", 10 * CryptoSecure.D);

		CryptoSecure.Encrypt.SetFloat("EngineDialPrice", 250 * CryptoSecure.D);

}
}
