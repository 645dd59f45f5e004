using UnityEngine;

public class LoadMenuButton : MonoBehaviour
{
    public void ChangeToScene(string SceneToChageTo)
    {
        // The chosen scene name is saved under LevelName before switching to the shared
        // LevelLoading scene.
        CryptoSecure.Encrypt.SetString("LevelName", SceneToChageTo);
        Application.LoadLevel("LevelLoading");
    }
}
