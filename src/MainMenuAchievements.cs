/*
 * Opens the achievements screen of the active social platform.
 */
using UnityEngine;

public class MainMenuAchievements : MonoBehaviour
{
    public void Achievements()
    {
        Social.ShowAchievementsUI();
    }
}
