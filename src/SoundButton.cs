/*
 * Sets this button's AudioSource volume to the lower of ButtonSound and ButtonsSound, or to 0.7
 * when ButtonSound has never been stored.
 */
using UnityEngine;

public class SoundButton : MonoBehaviour 
{

	public void Start() // Громкость звука кнопки
	{
		if (CryptoSecure.Encrypt.GetFloat("ButtonSound") < CryptoSecure.Encrypt.GetFloat("ButtonsSound"))
		{
			gameObject.GetComponent<AudioSource>().volume = CryptoSecure.Encrypt.GetFloat("ButtonSound");
		}
		else
		{
			gameObject.GetComponent<AudioSource>().volume = CryptoSecure.Encrypt.GetFloat("ButtonsSound");
		}

		// Applied last, so it overrides the comparison above; with the FirstInitialization
		// defaults of 1 and 0.7, the comparison also gives 0.7.
		if (CryptoSecure.Encrypt.HasKey("ButtonSound") == false) // Если громкость еще не записана
		{
			gameObject.GetComponent<AudioSource>().volume = 0.7f;
		}
	}
}
