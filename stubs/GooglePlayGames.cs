// Stand-in for the Google Play Games sign-in service: no server is reached.
// Sign-in opens a dialog that the host or a test answers with AnswerSignIn, as the player would.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();

		readonly LocalUser User = new LocalUser();

		public ILocalUser localUser { get { return User; } }

		public static void Activate()
		{
			Social.Active = Instance;
		}

		public void SignOut()
		{
			User.SignedIn = false;
			Debug.Log("Google Play: signed out");
		}

		// Ответ игрока в открытом окне входа
		public void AnswerSignIn(bool accept)
		{
			User.Answer(accept);
		}

		public void ShowAchievementsUI()
		{
			Debug.Log(User.SignedIn ? "Google Play: achievements screen opened" : "Google Play: nobody is signed in");
		}

		public void ShowLeaderboardUI()
		{
			Debug.Log(User.SignedIn ? "Google Play: leaderboard screen opened" : "Google Play: nobody is signed in");
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	public class LocalUser : ILocalUser
	{
		public bool SignedIn;
		Action<bool> Waiting; // Ждут ответа в окне входа

		public void Authenticate(Action<bool> callback)
		{
			if (SignedIn)
			{
				callback(true);
				return;
			}
			Debug.Log("Google Play: sign-in dialog opened");
			Waiting += callback;
		}

		public void Answer(bool accept)
		{
			SignedIn = accept;
			Action<bool> answered = Waiting;
			Waiting = null;
			answered?.Invoke(accept);
		}
	}
}
