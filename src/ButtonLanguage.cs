/*
 * Fills this object's Text with the LanguageManager entry keyed by SceneName followed by the
 * object's name, once at Start and again each time Reloade is called.
 */
using System.Security.Cryptography;
using UnityEngine.UI;
using UnityEngine;

public class ButtonLanguage : MonoBehaviour 
{
	private string GameObjectName;
	private Text TextName;
	public string SceneName;


	private void Start() 
	{
		TextName = gameObject.GetComponent<Text>();
		GameObjectName = gameObject.name;
		TextName.text = LanguageManager.GetText(SceneName + GameObjectName);
	
	}

	public void Reloade()
	{
		TextName = gameObject.GetComponent<Text>();
		GameObjectName = gameObject.name;
		TextName.text = LanguageManager.GetText(SceneName + GameObjectName);
	}
}
