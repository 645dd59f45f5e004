/*
 * Handles buying a local level. BuyCheck stores the level name and shows the buy panel unless that
 * level is stored as Buyed, and a later Buy spends money on that same stored name.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalLevelsLevelsManager : MonoBehaviour
{
    private string LevelNameString;
    public GameObject LocalLevelsBuy;
    public Text LocalLevelsTextLabelBuy;
    public Animator Anim;
    int NotEnoughMoneyHash = Animator.StringToHash("NotEnoughMoney");

    public void PlayAnim()
    {
        Anim.SetTrigger(NotEnoughMoneyHash);
    }

    public void BuyCheck(string LevelName)
    {
        LevelNameString = LevelName;

        if (CryptoSecure.Encrypt.GetString(LevelNameString) == "Buyed")
            LocalLevelsBuy.SetActive(false);
        else
            LocalLevelsBuy.SetActive(true);
    }

    public void Buy()
    {
        // Only a level stored as NotBuyed can be bought; any other stored value does nothing.
        if (CryptoSecure.Encrypt.GetString(LevelNameString) == "NotBuyed")
        {
            // Both stored values are divided by CryptoSecure.D before comparing. The new balance
            // is multiplied by D again before it is stored, so Money stays in its stored form.
            if ( CryptoSecure.Encrypt.GetFloat("Money")/CryptoSecure.D >= CryptoSecure.Encrypt.GetFloat(LevelNameString + "Price")/CryptoSecure.D)
            {
                CryptoSecure.Encrypt.SetFloat("Money", 
                    ( ( CryptoSecure.Encrypt.GetFloat("Money") / CryptoSecure.D ) - ( CryptoSecure.Encrypt.GetFloat(LevelNameString + "Price") / CryptoSecure.D) )*(CryptoSecure.D) );

                CryptoSecure.Encrypt.SetString(LevelNameString, "Buyed");

                LocalLevelsTextLabelBuy.text = LanguageManager.GetText("LocalLevelsBuy");
                LocalLevelsBuy.SetActive(false);
            }
            else
            {
                PlayAnim();
            }
        }
    }
}
