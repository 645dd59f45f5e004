/*
 * Hides this label when the level with its GameObject's name is stored as Buyed. When it is
 * NotBuyed, the label shows the stored price divided by CryptoSecure.D; any other value leaves the
 * text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalLevelsLevelsTextLabel : MonoBehaviour
{
    private string GameObjectName;

    private Text TextName;

    public void Start()
    {
        TextName = gameObject.GetComponent<Text>();
        GameObjectName = gameObject.name;

        if(CryptoSecure.Encrypt.GetString(GameObjectName) == "Buyed")
        {
            gameObject.SetActive(false);
        }
        else if (CryptoSecure.Encrypt.GetString(GameObjectName) == "NotBuyed")
        {
            TextName.text = (CryptoSecure.Encrypt.GetFloat(GameObjectName + "Price")/CryptoSecure.D).ToString();
        }
    }
}
