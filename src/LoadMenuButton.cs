/*
 * Stores the target scene name under LevelName, then opens the loading scene.
 */
using UnityEngine;

public class LoadMenuButton : MonoBehaviour
{
    public void ChangeToScene(string SceneToChangeTo)
    {
        CryptoSecure.Encrypt.SetString("LevelName", SceneToChangeTo);
        Application.LoadLevel("LevelLoading");
    }
}
