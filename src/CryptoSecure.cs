using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// Encrypted saves over PlayerPrefs: both the key and the value are stored as AES ciphertext in
/// Base64, so the save file shows neither.
/// </summary>
public static class CryptoSecure
{
	public const int D = 2; // Множитель, на который умножены деньги, цены и уровни

	public static class Encrypt
	{
		private static readonly byte[] Key = Encoding.ASCII.GetBytes("Tr4ckG4rag3S4v3sK3yF0rAES256bit!");
		private static readonly byte[] IV = Encoding.ASCII.GetBytes("Ga3ag3Sav3sIV16b");

		private static string Code(string text) // Шифрует строку
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = Key;
				return Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(text), IV));
			}
		}

		private static string Decode(string text) // Расшифровывает строку
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = Key;
				return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(text), IV));
			}
		}

		public static bool HasKey(string key)
		{
			return PlayerPrefs.HasKey(Code(key));
		}

		// A missing key reads "" as in PlayerPrefs.
		public static string GetString(string key)
		{
			string Name = Code(key);
			return PlayerPrefs.HasKey(Name) ? Decode(PlayerPrefs.GetString(Name)) : "";
		}

		public static void SetString(string key, string value)
		{
			PlayerPrefs.SetString(Code(key), Code(value));
		}

		// A missing key or one that holds text reads 0, as in PlayerPrefs.
		public static int GetInt(string key)
		{
			int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static float GetFloat(string key)
		{
			float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out float value);
			return value;
		}

		public static void SetFloat(string key, float value)
		{
			SetString(key, value.ToString(CultureInfo.InvariantCulture));
		}
	}
}
