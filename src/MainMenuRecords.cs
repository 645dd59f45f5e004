/*
 * Opens the leaderboard screen of the active social platform.
 */
using UnityEngine;

public class MainMenuRecords : MonoBehaviour
{
    public void Records()
    {
        Social.ShowLeaderboardUI();
    }
}
