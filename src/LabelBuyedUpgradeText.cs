/*
 * Shows the current car's level for the upgrade named like this object, written as level /
 * MaxUpgrade.
 */
using System;
using System.Security.Cryptography;
using UnityEngine.UI;
using UnityEngine;

public class LabelBuyedUpgradeText : MonoBehaviour 
{

	private string GameObjectName;
	private Text TextName;

	public void Start()
	{
		TextName = gameObject.GetComponent<Text>();
		GameObjectName = gameObject.name;

		// Каждый раз при запуске левел будет увеличиватся и записятся в текст по формуле 
		if(GameObjectName == "Gas") 
		{
			// Gas stores levels in steps of 10: stored 50 gives Round(0.5, 1) × 10 = 5, shown as 5
			// / 20.
			TextName.text = System.Math.Round(CryptoSecure.Encrypt.GetFloat(CryptoSecure.Encrypt.GetString("CarName") + GameObjectName) / 100, 1) * 10 + " / " + GarageUpgrade.MaxUpgrade;
		}

		else 
		{
			// Other upgrades store levels scaled by CryptoSecure.D.
			TextName.text = CryptoSecure.Encrypt.GetFloat(CryptoSecure.Encrypt.GetString("CarName") + GameObjectName) / CryptoSecure.D + " / " + GarageUpgrade.MaxUpgrade;
		}
	}
}
