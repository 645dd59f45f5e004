/*
 * Shows the next purchase price of the upgrade named like this object for the car in CarName, or
 * hides the label once nothing is left to buy. Gas is tested first with its step-of-10 level;
 * other upgrades hide at MaxUpgrade or when their key reads Buyed. Prices follow the same formulas
 * as GarageUpgrade.BuyUpdate.
 */
using System;
using System.Security.Cryptography;
using UnityEngine.UI;
using UnityEngine;

public class LabelBuyedUpgradeTextPrice : MonoBehaviour 
{
	private string GameObjectName;
	private Text TextName;

	public void Start()
	{

		TextName = gameObject.GetComponent<Text>();
		GameObjectName = gameObject.name;
			
		// Stored 200 gives 20, equal to MaxUpgrade, so the label hides.
		if(GameObjectName == "Gas" && System.Math.Round(CryptoSecure.Encrypt.GetFloat(CryptoSecure.Encrypt.GetString("CarName") + GameObjectName) / 100, 1) * 10 >= GarageUpgrade.MaxUpgrade)			
		{
			gameObject.SetActive(false);
		}
		else if(GameObjectName == "Gas" && System.Math.Round(CryptoSecure.Encrypt.GetFloat(CryptoSecure.Encrypt.GetString("CarName") + GameObjectName) / 100, 1) * 10 < GarageUpgrade.MaxUpgrade)
		{
			// Example: stored 50 shows 10 + 30 × 5 = 160.
			TextName.text = (CryptoSecure.Encrypt.GetFloat(GameObjectName + "Price") / CryptoSecure.D + GarageUpgrade.UpdatePrice / CryptoSecure.D * (CryptoSecure.Encrypt.GetFloat(CryptoSecure.Encrypt.GetString("CarName") + GameObjectName) / 10)).ToString();

		}		
		else if(CryptoSecure.Encrypt.GetFloat(CryptoSecure.Encrypt.GetString("CarName") + GameObjectName) / CryptoSecure.D >= GarageUpgrade.MaxUpgrade || CryptoSecure.Encrypt.GetString(CryptoSecure.Encrypt.GetString("CarName") + GameObjectName) ==  "Buyed") // Проверка видимости если левел равенн максимальному
		{	
			if(GameObjectName != "Gas")
			{
					gameObject.SetActive(false);// Выключаем
			}

		}
				
		else
		{
			// EngineDial shows its flat price; the other upgrades add 30 per current level.
			if(GameObjectName != "EngineDial")
			{
				if(GameObjectName != "Gas")
				{
					// Example: MotorTorque at level 3 shows 100 + 30 × 3 = 190.
					TextName.text = (CryptoSecure.Encrypt.GetFloat(GameObjectName + "Price") / CryptoSecure.D + GarageUpgrade.UpdatePrice / CryptoSecure.D * (CryptoSecure.Encrypt.GetFloat(CryptoSecure.Encrypt.GetString("CarName") + GameObjectName) / CryptoSecure.D)).ToString();
				}
			}
			else 
			{
				
				TextName.text = (CryptoSecure.Encrypt.GetFloat(GameObjectName + "Price")/ CryptoSecure.D).ToString();

			}
		}
	}
}
