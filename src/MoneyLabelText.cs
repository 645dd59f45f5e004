using System;
using System.Security.Cryptography;
using UnityEngine.UI;
using UnityEngine;

public class MoneyLabelText : MonoBehaviour 
{

	private Text LabelText;

	public void Start() // Отображаем текст с количеством денег 
	{
		LabelText = gameObject.GetComponent<Text>();// Получить компонент в текст 

		// Money is shown rounded to two decimals after removing the D scaling.
		LabelText.text = System.Math.Round(CryptoSecure.Encrypt.GetFloat("Money") / CryptoSecure.D, 2) + " " + LanguageManager.GetText("GeneralMoney");
	}
}
