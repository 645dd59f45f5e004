using System.Security.Cryptography;
using UnityEngine;

// Для предварительной инцилизации 
public class FirstInitialization : MonoBehaviour {


	public string[] LevelsNameArray; // Массив уровней
	public string[] AdditionalLevelsNameArray; // Массив доп. уровней
	public string[] CarsNameArray; // Массив машин
	public string[] CarsUpgradeArray; // Массив апгрейдов

	// Use this for initialization
	void Start () 
	{
		// Проверялка что вы нажали по кнопке туториала игры
		if (CryptoSecure.Encrypt.HasKey("GameTraining") == false)
		{
			CryptoSecure.Encrypt.SetString("GameTraining", "false");
			
		}

		// Для уровней
		// Первый уровень покупается бесплатно остальные после
		if (CryptoSecure.Encrypt.HasKey(LevelsNameArray[1]) == false)
		{
			CryptoSecure.Encrypt.SetString(LevelsNameArray[1], "Buyed");
		}
		// Index 0 is skipped throughout. Index 1 is free and owned, and indices from 2 upwards
		// start unowned. Existing keys are never overwritten.
		for (int i = 2; i < LevelsNameArray.Length; i++)
		{
			if (CryptoSecure.Encrypt.HasKey(LevelsNameArray[i]) == false)
			{
				CryptoSecure.Encrypt.SetString(LevelsNameArray[i], "NotBuyed");
			}
		}

		// Для машин
		// Первая машина покупается бесплатно остальные после
		if (CryptoSecure.Encrypt.HasKey(CarsNameArray[1]) == false)
		{
			CryptoSecure.Encrypt.SetString(CarsNameArray[1], "Buyed");
		}
		for (int i = 2; i < CarsNameArray.Length; i++)
		{
			if (CryptoSecure.Encrypt.HasKey(CarsNameArray[i]) == false)
			{
				CryptoSecure.Encrypt.SetString(CarsNameArray[i], "NotBuyed");
			}
		}

		// Для апгрейдов
		// Для левела улучшений 

		for (int i = 0; i < CarsUpgradeArray.Length; i++)
		{
			// The upgrade at index 5 is stored as a string state, not a numeric level. It must
			// stay aligned with the upgrade named "EngineDial".
			if (i == 5) // Для двигателя
			{

				for (int j = 1; j < CarsNameArray.Length; j++)
				{
					if (CryptoSecure.Encrypt.HasKey(CarsNameArray[j] + CarsUpgradeArray[i]) == false) // Это на случай когда не купленно 
					{
						CryptoSecure.Encrypt.SetString(CarsNameArray[j] + CarsUpgradeArray[i], "NotBuyed");// Записывает нулевой апргрейд у всех машин 
					}
				}
			}
			else 
			{
				for (int j = 1; j < CarsNameArray.Length; j++)
				{
					if (CryptoSecure.Encrypt.HasKey(CarsNameArray[j] + CarsUpgradeArray[i]) == false) // Это на случай когда не купленно 
					{
						// Every other upgrade starts at level 0 for every car.
						CryptoSecure.Encrypt.SetFloat(CarsNameArray[j] + CarsUpgradeArray[i], 0 * CryptoSecure.D);// Записывает нулевой апргрейд у всех машин 
					}
				}
			}
		}

		// Для прогресса уровней(Чтобы предвариетльно записать лучшее позицию игрока на таблицу выйгриша дабы не было ошибки 
		// И у отсавшигося не была ошибка обнуления 
		for (int j = 1; j < CarsNameArray.Length; j++)
		{

			for (int i = 1; i < LevelsNameArray.Length; i++)
			{
				if(CryptoSecure.Encrypt.HasKey(CarsNameArray[j] + "BestPosition" + LevelsNameArray[i]) == false) // Если позиция еще не записана 
				{
					CryptoSecure.Encrypt.SetFloat(CarsNameArray[j] + "BestPosition" + LevelsNameArray[i], 0 * CryptoSecure.D); // Для каждой машины с каждым уровнем создает свою переменню
				}
			}
			for (int i = 1; i < AdditionalLevelsNameArray.Length; i++)
			{
				if(CryptoSecure.Encrypt.HasKey(CarsNameArray[j] + "BestPosition" + AdditionalLevelsNameArray[i]) == false) // Если позиция еще не записана 
				{
					CryptoSecure.Encrypt.SetFloat(CarsNameArray[j] + "BestPosition" + AdditionalLevelsNameArray[i], 0 * CryptoSecure.D); // Для каждой машины с каждым доп. уровнем создает свою переменню
				}
			}
		}

		// Для громкости музыки и звуков 
		if (CryptoSecure.Encrypt.HasKey("ButtonSound") == false)
		{
			CryptoSecure.Encrypt.SetFloat("ButtonSound", 1); // Клик
		}

		if (CryptoSecure.Encrypt.HasKey("EngineSound") == false)
		{
			CryptoSecure.Encrypt.SetFloat("EngineSound", 0.35f); // Двигатель
		}

		if (CryptoSecure.Encrypt.HasKey("ButtonsSound") == false)
		{
			CryptoSecure.Encrypt.SetFloat("ButtonsSound", 0.7f); // Все звуки кнопок
		}

		if (CryptoSecure.Encrypt.HasKey("GameMoneySound") == false)
		{
			CryptoSecure.Encrypt.SetFloat("GameMoneySound", 0.6f); // Звук денег 
		}


		// Типа чтоб первый клик не был громким
		if (CryptoSecure.Encrypt.HasKey("SoundButton") == false)
		{
			// Seeded only when absent; none of these scripts reads it.
			CryptoSecure.Encrypt.SetInt("SoundButton", 2);
		}

		// Деньги если вдруг не було инициализации
		if (CryptoSecure.Encrypt.HasKey("Money") == false)
		{
			CryptoSecure.Encrypt.SetFloat("Money", 0);
		}

		// В настройках 
		if (CryptoSecure.Encrypt.HasKey("AntiAliasing") == false)
		{
			CryptoSecure.Encrypt.SetInt("AntiAliasing", 2);
		}

	}
}
