using System.Security.Cryptography;
using UnityEngine.UI;
using UnityEngine;

public class LabelBuyedCarTextPrice : MonoBehaviour 
{
	
	private Text TextName;

	/// <summary>
	/// Runs once on load, so the label does not change after a purchase until the object is
	/// reloaded.
	/// </summary>
	public void Start() // При загрузки 
	{
		TextName = gameObject.GetComponent<Text>();
		if(CryptoSecure.Encrypt.GetString(gameObject.name) == "Buyed")  // Проверяем если объект купленно 
		{
			gameObject.SetActive (false); // Выключаем
		}
		else if(CryptoSecure.Encrypt.GetString(gameObject.name) == "NotBuyed") // Если объект не куплен 
		{
			// The object name must equal the car or level key so that name + "Price" finds its
			// price.
			TextName.text = (CryptoSecure.Encrypt.GetFloat(gameObject.name + "Price") / CryptoSecure.D).ToString(); // Записываем цену в текст
		}
	}
}
