/*
 * Sets this Text to the LanguageManager entry keyed by SceneName plus the name passed in.
 */
using UnityEngine;
using UnityEngine.UI;

public class Description : MonoBehaviour 
{
	Text TextName;
	public string SceneName;

	public void DescriptionTranslate(string NameInLM) {

		TextName = GetComponent<Text>();

		TextName.text = LanguageManager.GetText(SceneName + NameInLM);
	
	}
					
}
