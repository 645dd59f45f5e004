using System.Security.Cryptography;
using UnityEngine.UI;
using UnityEngine;

public class GarageSpawn : MonoBehaviour 
{
	public GameObject PanelToClose;

	private GameObject Car; // Оюъект Car
	private string CarNameString; // Строковый параметр CarName

	public GameObject ExistCar; // Существующая машина 
	public Text GarageLabelBuy; // Переменная для записи в текст
	public Animator Anim; // Аниматор

	int NotEnoughMoneyHash = Animator.StringToHash("NotEnoughMoney");

	public void PlayAnim() // Запускает анимацию  
	{
		Anim.SetTrigger(NotEnoughMoneyHash); // Триггер 
	}


	/// <summary>
	/// Sets the buy/choose label from the car's stored state. Any state other than "Buyed" or
	/// "NotBuyed" leaves the label unchanged.
	/// </summary>
	public void NamePrefabCar (GameObject PrefabCar) // Определяет имя 
	{
		Car = PrefabCar; // Запись машины 
		CarNameString = Car.name;
		if (CryptoSecure.Encrypt.GetString(CarNameString) == "Buyed") // Если купленно
		{
			GarageLabelBuy.text = LanguageManager.GetText("GarageChoose"); // Запись в текст 
		}
		else if(CryptoSecure.Encrypt.GetString(CarNameString) == "NotBuyed") // Если не купленно
		{
			GarageLabelBuy.text = LanguageManager.GetText("GarageBuy"); // Запись в текст
		}
	}

	public void SpawnCar() // Функция инцилизации машины
	{
		// Only one object tagged "Player" is looked up and removed before a new car is spawned.
		ExistCar = GameObject.FindGameObjectWithTag("Player");
		if (ExistCar != null) // Проверка на существование такого обекта 
		{
			Destroy(ExistCar); // Уничтожение 
		}

		// An owned car is spawned and remembered as the selected "CarName". The purchase branch
		// below fails its "NotBuyed" test for such a car.
		if (CryptoSecure.Encrypt.GetString(CarNameString) == "Buyed") // Если купленно 
		{
			Instantiate (Car, new Vector2(307.138f, 250.663f), Quaternion.identity); // Инцилизация Car
			CryptoSecure.Encrypt.SetString("CarName", Car.name); // Запоминает выбранную машину

			PanelToClose.SetActive (false);
		}

		// Если строчка в тексте равно КУПИТЬ и Огромаднеее или Равно того чтобы мы приобрели машину и видемость машины равон НЕКУПЛЕННО 
		if(GarageLabelBuy.text == LanguageManager.GetText("GarageBuy") && CryptoSecure.Encrypt.GetFloat("Money") / CryptoSecure.D >= CryptoSecure.Encrypt.GetFloat(CarNameString + "Price") / CryptoSecure.D && CryptoSecure.Encrypt.GetString(CarNameString) == "NotBuyed") 
		{	

			// Dividing by D and multiplying back gives the same scaled difference. For example,
			// money 1000·D minus price 500·D leaves 500·D.
			CryptoSecure.Encrypt.SetFloat("Money", (CryptoSecure.Encrypt.GetFloat("Money") / CryptoSecure.D - CryptoSecure.Encrypt.GetFloat(CarNameString + "Price") / CryptoSecure.D) * CryptoSecure.D);
			CryptoSecure.Encrypt.SetString(CarNameString, "Buyed"); // Машина купленна



			// After buying, the car is not spawned until SpawnCar is called again, now on the
			// "Buyed" path.
			GarageLabelBuy.text = LanguageManager.GetText("GarageChoose"); // Запись в текст 
		
		}
		 
		// Если денег меньше чем цена машины на нее и видемость машины равон НЕКУПЛЕННО
		else if(CryptoSecure.Encrypt.GetFloat("Money") / CryptoSecure.D < CryptoSecure.Encrypt.GetFloat(CarNameString + "Price") / CryptoSecure.D && CryptoSecure.Encrypt.GetString(CarNameString) == "NotBuyed") 
		{
			PlayAnim(); // Анимация  
		}
	} 
}
