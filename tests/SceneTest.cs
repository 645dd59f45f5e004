using System.Globalization;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scene, the save and the sign-in are static, as in the engine
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Every test starts from a fresh save on an English machine, with nobody signed in
public abstract class SceneTest
{
	protected const int D = CryptoSecure.D;

	protected SceneTest()
	{
		PlayGamesPlatform.Instance.AnswerSignIn(false);
		PlayerPrefs.DeleteAll();
		CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
	}

	// The scene's object of this name that holds a T
	protected static GameObject Find<T>(string name) where T : Component
	{
		return GameObject.Scene.First(item => item.name == name && item.GetComponent<T>() != null);
	}

	protected static string TextOf(string name)
	{
		return Find<Text>(name).GetComponent<Text>().text;
	}

	protected static void Taps(params string[] names)
	{
		foreach (string name in names)
			Assert.True(Program.Tap(name), name);
	}

	protected static string[] Triggers()
	{
		return Object.FindObjectOfType<Animator>().Triggers.ToArray();
	}
}
