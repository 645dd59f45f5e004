/*
 * Tracks what a garage repaint costs and charges for it. PaintPrice sets the per-detail cost,
 * ColorWasChanged adds it once per color group to the stored PaintCoastPrice, and Paint applies
 * the colors and deducts Money when funds suffice. The running total and the Choosen markers live
 * in CryptoSecure; Paint, EnterRestart and ExitRestart each clear them so the next session starts
 * from zero. Money and prices are stored multiplied by CryptoSecure.D and divided back for
 * display.
 */
using System;
using System.Security.Cryptography;
using UnityEngine.UI;
using UnityEngine;

public class GaragePaintingCost : MonoBehaviour 
{


	public ColorPicker Picker;// Палитра цветов 

	private Text TextName; // Текст

	public Text MoneyTextLabel; // Строковая переменная для записи суммы денег в тексте
	public Text CoastTextLabel; // Строковая переменная для записи стоимости покраски в тексте
	/// <summary>
	/// Added to PaintCoastPrice unchanged, so it must already be scaled by CryptoSecure.D like the
	/// other stored prices.
	/// </summary>
	private int DetailPaintCoastPrice;// Цена покраски детали
	public Animator Anim; // Аниматор
	public GameObject []ColorGroupBodyArray;

	private string ColorGroupBody = "ColorGroupBody";  
	private string ColorGroupDoor =  "ColorGroupDoor";  

	/// <summary>
	/// Hashed once so each trigger in PlayAnim skips the string lookup.
	/// </summary>
	int NotEnoughMoneyPaintingHash = Animator.StringToHash("NotEnoughMoneyPainting");


	/// <summary>
	/// Must run before ColorWasChanged, which adds whatever value this last stored.
	/// </summary>
	public void PaintPrice(int PaintCoast) 
	{

		DetailPaintCoastPrice = PaintCoast;

	}

	public void ColorWasChanged(bool CarColorChanged, string CarDetailTag) // При изменении цвета
	{
		// Charges a group only once: after its first change the key holds tag plus Choosen, so
		// later changes to the same group add nothing until a reset writes the bare tag back.
		// Example: two body changes and one door change at cost c each total 2c.
		if (CarColorChanged && CryptoSecure.Encrypt.GetString(CarDetailTag) != CarDetailTag + "Choosen") 
		{
				
			CryptoSecure.Encrypt.SetFloat("PaintCoastPrice", CryptoSecure.Encrypt.GetFloat("PaintCoastPrice") + DetailPaintCoastPrice);

			CryptoSecure.Encrypt.SetString(CarDetailTag, CarDetailTag + "Choosen");

			CoastPriceText ();

		}

	}

	public void CoastPriceText() // Полная стоимость 
	{
		TextName = gameObject.GetComponent<Text>();
		// Shows the total unscaled, so a stored 2c appears as 2c divided by CryptoSecure.D.
		TextName.text = LanguageManager.GetText("GarageLabelCoastPriceText") + " " + (CryptoSecure.Encrypt.GetFloat("PaintCoastPrice") / CryptoSecure.D).ToString();

	}

	public void Paint() // Процедура покраски 
	{

		// Both values are stored scaled, so they compare directly.
		if(CryptoSecure.Encrypt.GetFloat("Money") >= CryptoSecure.Encrypt.GetFloat("PaintCoastPrice")) 
		{

			// Every object with these tags needs a GarageColorChoose component, or GetComponent
			// returns null and the SetColor call throws.
			GameObject[] BodyDetails = GameObject.FindGameObjectsWithTag("ColorGroupBody"); // Для цветовой группы кузова

			foreach (GameObject Detail in BodyDetails) 
			{
				GarageColorChoose ColorChoose = Detail.GetComponent<GarageColorChoose>();

				ColorChoose.SetColor();
			}
				
			GameObject[] DoorDetails = GameObject.FindGameObjectsWithTag("ColorGroupDoor"); // Для цветовой группы дверей


			foreach (GameObject Detail in DoorDetails) 
			{

				GarageColorChoose ColorChoose = Detail.GetComponent<GarageColorChoose>();

				ColorChoose.SetColor();
			}

			// Deducts the whole accumulated total; the label then rounds the unscaled balance to
			// two decimals.
			CryptoSecure.Encrypt.SetFloat("Money", CryptoSecure.Encrypt.GetFloat("Money") - CryptoSecure.Encrypt.GetFloat("PaintCoastPrice"));

			MoneyTextLabel.text = System.Math.Round(CryptoSecure.Encrypt.GetFloat("Money") / CryptoSecure.D, 2) + " " + LanguageManager.GetText("GeneralMoney");
			CoastTextLabel.text = LanguageManager.GetText("GarageLabelCoastPriceText");


			// Zeroing the total and writing the bare tags back lets the next change in either
			// group be charged again.
			CryptoSecure.Encrypt.SetFloat("PaintCoastPrice", 0);
						
			// Removes every picker listener, so later color changes reach no handler until
			// listeners are added again.
			Picker.onValueChanged.RemoveAllListeners(); // Удаление слушателя

			CryptoSecure.Encrypt.SetString(ColorGroupBody, "ColorGroupBody");
			CryptoSecure.Encrypt.SetString(ColorGroupDoor, "ColorGroupDoor");
		}
		else
		{
			PlayAnim(); // Играет анимация 
		}

	}

	public void PlayAnim() // Анимация 
	{
		Anim.SetTrigger(NotEnoughMoneyPaintingHash); // Запускает проигрывание анимации 
	}


	// Сброс цветов наикаких действий(Элемент по середине)
	public void EnterRestart() 
	{	
		// Clears the markers and total but leaves the labels and picker listeners alone, unlike
		// ExitRestart.
		CryptoSecure.Encrypt.SetString(ColorGroupBody, "ColorGroupBody");
		CryptoSecure.Encrypt.SetString(ColorGroupDoor, "ColorGroupDoor");
		CryptoSecure.Encrypt.SetFloat("PaintCoastPrice", 0);
	}

	// Сброс цветов наикаких действий(Элемент справо и команда выхода)
	public void ExitRestart()
	{
		// Restores the bare label without the amount that CoastPriceText appends.
		CoastTextLabel.text = LanguageManager.GetText("GarageLabelCoastPriceText"); // Возвращает текст переменной к базовой

		Picker.onValueChanged.RemoveAllListeners(); // Удаление слушателя

		CryptoSecure.Encrypt.SetString(ColorGroupBody, "ColorGroupBody");
		CryptoSecure.Encrypt.SetString(ColorGroupDoor, "ColorGroupDoor");
		CryptoSecure.Encrypt.SetFloat("PaintCoastPrice", 0);
	}


}
