/*
 * Sets the garage upgrade button's label and carries out purchases for the car named by the stored
 * CarName. GetButtonUpgradeName must run first, since it stores the upgrade name that BuyUpdate
 * reads. Ordinary upgrades keep a per-car level scaled by CryptoSecure.D and capped at MaxUpgrade,
 * Gas keeps its level in steps of 10 capped at a stored 200, and EngineDial is a one-time Buyed or
 * NotBuyed flag. Levelled prices are the base price plus UpdatePrice per current level, and money
 * is compared and deducted in scaled units.
 */
using System.Security.Cryptography;
using UnityEngine.UI;
using UnityEngine;

public class GarageUpgrade : MonoBehaviour 
{
	private string UpgradeName; // Имя апгрейда
	/// <summary>
	/// Unscaled price, worked out from the level before the purchase and multiplied by
	/// CryptoSecure.D when deducted.
	/// </summary>
	private float UpgradePriceFormul; // Параматр для обработки цены апргрейда 
	public Text GarageUpgradeLabelBuy; // Переменная для записи в текст 
	public Animator Anim; // Аниматор
	/// <summary>
	/// Cap for ordinary upgrades; Gas stops at a stored 200, which the labels show as 20.
	/// </summary>
	public static int MaxUpgrade = 20; // Максимальный левел 
	/// <summary>
	/// Charged once per current level; as integers, dividing by CryptoSecure.D gives back exactly
	/// 30.
	/// </summary>
	public static int UpdatePrice = 30 * CryptoSecure.D; // Цена за левел 

	int NotEnoughMoneyHash = Animator.StringToHash("NotEnoughMoney");

	public void PlayAnim() // Запускает анимацию  
	{
		Anim.SetTrigger(NotEnoughMoneyHash); // Триггер 
	}


	/// <summary>
	/// Label rules: affordable and below the cap shows GarageBuy, affordable at the cap shows
	/// GarageBuyed, and unaffordable also shows GarageBuy, so a press ends in the animation inside
	/// BuyUpdate.
	/// </summary>
	public void GetButtonUpgradeName(string ButtonUpgradeName)
	{
		UpgradeName = ButtonUpgradeName;
		if(UpgradeName != "EngineDial") // При всех кроме доп. скоростей
		{
			if (UpgradeName != "Gas")
			{
				// Required money is base plus UpdatePrice times level, all scaled. Example:
				// MotorTorque with base 100 at level 3 needs 100 + 30 × 3 = 190, held as 190 × D.
				if(CryptoSecure.Encrypt.GetFloat("Money") >= CryptoSecure.Encrypt.GetFloat(UpgradeName + "Price") + UpdatePrice * CryptoSecure.Encrypt.GetFloat(CryptoSecure.Encrypt.GetString("CarName") + UpgradeName) / CryptoSecure.D && CryptoSecure.Encrypt.GetFloat(CryptoSecure.Encrypt.GetString("CarName") + UpgradeName) / CryptoSecure.D < MaxUpgrade) // Проверка на хватание денег и не превышоного максимального левела 
				{	
					GarageUpgradeLabelBuy.text = LanguageManager.GetText("GarageBuy"); // Запись в текст 
				}
				else if(CryptoSecure.Encrypt.GetFloat("Money") >= CryptoSecure.Encrypt.GetFloat(UpgradeName + "Price") + UpdatePrice * CryptoSecure.Encrypt.GetFloat(CryptoSecure.Encrypt.GetString("CarName") + UpgradeName) / CryptoSecure.D )
				{	
					// Reached only when money suffices but the level is already at or above
					// MaxUpgrade.
					GarageUpgradeLabelBuy.text = LanguageManager.GetText("GarageBuyed"); // Запись в текст
				}
				else
				{
					// Both a failed affordability check and an unaffordable capped level end here.
					GarageUpgradeLabelBuy.text = LanguageManager.GetText("GarageBuy"); // Денег не хватает: нажатие запустит анимацию
				}
			}
			else
			{
				// Gas divides its stored level by 10 instead of D. Example: stored 50 means five
				// purchases, so the next costs 10 + 30 × 5 = 160 in display units; a stored 200
				// allows no more.
				if(CryptoSecure.Encrypt.GetFloat("Money") >= CryptoSecure.Encrypt.GetFloat(UpgradeName + "Price") + UpdatePrice * CryptoSecure.Encrypt.GetFloat(CryptoSecure.Encrypt.GetString("CarName") + UpgradeName) / 10 && CryptoSecure.Encrypt.GetFloat(CryptoSecure.Encrypt.GetString("CarName") + UpgradeName) < 200) // Проверка на хватание денег и не превышоного максимального левела 
				{	
					GarageUpgradeLabelBuy.text = LanguageManager.GetText("GarageBuy"); // Запись в текст 
				}
				else if(CryptoSecure.Encrypt.GetFloat("Money") >= CryptoSecure.Encrypt.GetFloat(UpgradeName + "Price") + UpdatePrice * CryptoSecure.Encrypt.GetFloat(CryptoSecure.Encrypt.GetString("CarName") + UpgradeName) / 10)
				{	
					// Money suffices but the Gas level has reached 200.
					GarageUpgradeLabelBuy.text = LanguageManager.GetText("GarageBuyed"); // Запись в текст
				}
				else
				{
					GarageUpgradeLabelBuy.text = LanguageManager.GetText("GarageBuy"); // Денег не хватает: нажатие запустит анимацию
				}
			}

		}


		else
		{
			// EngineDial has a flat price and no level; its per-car key holds NotBuyed until it is
			// bought.
			if(CryptoSecure.Encrypt.GetFloat("Money") >= CryptoSecure.Encrypt.GetFloat(UpgradeName + "Price") && CryptoSecure.Encrypt.GetString(CryptoSecure.Encrypt.GetString("CarName") + UpgradeName) == "NotBuyed") 
			{	
				GarageUpgradeLabelBuy.text = LanguageManager.GetText("GarageBuy"); // Запись в текст 
			}
			else if(CryptoSecure.Encrypt.GetFloat("Money") >= CryptoSecure.Encrypt.GetFloat(UpgradeName + "Price") )
			{	
				// Money suffices but the flag no longer reads NotBuyed, which covers a dial
				// already bought.
				GarageUpgradeLabelBuy.text = LanguageManager.GetText("GarageBuyed"); // Запись в текст
			}
			else
			{
				GarageUpgradeLabelBuy.text = LanguageManager.GetText("GarageBuy"); // Денег не хватает: нажатие запустит анимацию
			}
		}
	}

	// Логика покупки апгрейда
	public void BuyUpdate()
	{
		// Reads the UpgradeName set by the last GetButtonUpgradeName call; each branch repeats
		// that method's conditions so label and purchase agree.
		if(UpgradeName != "EngineDial") 
		{	
			

			if (UpgradeName != "Gas") 
			{
				// Priced from the level before incrementing: MotorTorque at level 0 costs 100, the
				// next purchase 130.
				UpgradePriceFormul = CryptoSecure.Encrypt.GetFloat (UpgradeName + "Price") / CryptoSecure.D + UpdatePrice / CryptoSecure.D * (CryptoSecure.Encrypt.GetFloat (CryptoSecure.Encrypt.GetString ("CarName") + UpgradeName) / CryptoSecure.D);

					


				if (CryptoSecure.Encrypt.GetFloat ("Money") >= CryptoSecure.Encrypt.GetFloat (UpgradeName + "Price") + UpdatePrice * CryptoSecure.Encrypt.GetFloat (CryptoSecure.Encrypt.GetString ("CarName") + UpgradeName) / CryptoSecure.D && CryptoSecure.Encrypt.GetFloat (CryptoSecure.Encrypt.GetString ("CarName") + UpgradeName) / CryptoSecure.D < MaxUpgrade) 
				{

					// One level is one CryptoSecure.D in storage, so the shown level rises by 1.
					CryptoSecure.Encrypt.SetFloat (CryptoSecure.Encrypt.GetString ("CarName") + UpgradeName, CryptoSecure.Encrypt.GetFloat (CryptoSecure.Encrypt.GetString ("CarName") + UpgradeName) + 1 * CryptoSecure.D); // Замена и проверка 

					// Deducts the amount the condition above checked, rescaled by CryptoSecure.D.
					CryptoSecure.Encrypt.SetFloat ("Money", CryptoSecure.Encrypt.GetFloat ("Money") - UpgradePriceFormul * CryptoSecure.D); // Редактирование денег
				}

				else if (CryptoSecure.Encrypt.GetFloat ("Money") >= CryptoSecure.Encrypt.GetFloat (UpgradeName + "Price") + UpdatePrice * CryptoSecure.Encrypt.GetFloat (CryptoSecure.Encrypt.GetString ("CarName") + UpgradeName) / CryptoSecure.D) 
				{
					// At the cap nothing is bought; only the label changes.
					GarageUpgradeLabelBuy.text = LanguageManager.GetText("GarageBuyed"); // Запись в текст
				}
				else 
				{
					PlayAnim();
				}
			} 
			else 
			{
				// Same formula, with the Gas level divided by 10 instead of D.
				UpgradePriceFormul = CryptoSecure.Encrypt.GetFloat(UpgradeName + "Price") / CryptoSecure.D + UpdatePrice / CryptoSecure.D * (CryptoSecure.Encrypt.GetFloat(CryptoSecure.Encrypt.GetString("CarName") + UpgradeName) / 10);

				if(CryptoSecure.Encrypt.GetFloat("Money") >= CryptoSecure.Encrypt.GetFloat(UpgradeName + "Price") + UpdatePrice * CryptoSecure.Encrypt.GetFloat(CryptoSecure.Encrypt.GetString("CarName") + UpgradeName) / 10 && CryptoSecure.Encrypt.GetFloat(CryptoSecure.Encrypt.GetString("CarName") + UpgradeName) < 200) // Проверка на хватание денег и не превышоного максимального левела 
				{
					// Gas steps by an unscaled 10, matching the /10 and /100 used by the label
					// scripts.
					CryptoSecure.Encrypt.SetFloat(CryptoSecure.Encrypt.GetString("CarName") + UpgradeName, CryptoSecure.Encrypt.GetFloat(CryptoSecure.Encrypt.GetString("CarName") + UpgradeName) + 10); // Замена и проверка 

					CryptoSecure.Encrypt.SetFloat("Money", CryptoSecure.Encrypt.GetFloat("Money") - UpgradePriceFormul * CryptoSecure.D); // Редактирование денег
				}

				else if(CryptoSecure.Encrypt.GetFloat("Money") >= CryptoSecure.Encrypt.GetFloat(UpgradeName + "Price") + UpdatePrice * CryptoSecure.Encrypt.GetFloat(CryptoSecure.Encrypt.GetString("CarName") + UpgradeName) / 10)
				{
					GarageUpgradeLabelBuy.text = LanguageManager.GetText("GarageBuyed"); // Запись в текст
				}
				else
				{
					PlayAnim();
				}

			}
		}



		else
		{
			// Flat price with no level term.
			UpgradePriceFormul = CryptoSecure.Encrypt.GetFloat(UpgradeName + "Price")  / CryptoSecure.D;
			 
			if(CryptoSecure.Encrypt.GetFloat("Money") >= CryptoSecure.Encrypt.GetFloat(UpgradeName + "Price") && CryptoSecure.Encrypt.GetString(CryptoSecure.Encrypt.GetString("CarName") + UpgradeName) == "NotBuyed") 
			{	
				// The key includes CarName, so the dial counts as bought for this car only.
				CryptoSecure.Encrypt.SetString(CryptoSecure.Encrypt.GetString("CarName") + UpgradeName, "Buyed"); // Замена и проверка 

				CryptoSecure.Encrypt.SetFloat("Money", CryptoSecure.Encrypt.GetFloat("Money") - UpgradePriceFormul * CryptoSecure.D); // Редактирование денег  
			}
			else if(CryptoSecure.Encrypt.GetFloat("Money") >= CryptoSecure.Encrypt.GetFloat(UpgradeName + "Price") ) 
			{	
				GarageUpgradeLabelBuy.text = LanguageManager.GetText("GarageBuyed"); // Запись в текст
			}
			else
			{
				PlayAnim();
			}
		}
	}
}
