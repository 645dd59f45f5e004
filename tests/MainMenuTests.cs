/*
 * Covers the main menu's start-up and the save behind it: seeding on first start, keeping player
 * values while rewriting prices later, encryption of saved keys and values, language choice,
 * labels, button volume, the advert counter and Google Play sign-in states. The last test runs the
 * built example twice as a separate process in one folder, so the second run reads the
 * PlayerPrefs.txt the first one left.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest
{
	[Fact]
	public void FirstStartSeedsTheSave()
	{
		// One Load of MainMenu runs the start-up scripts; cars, levels and upgrades get saved
		// entries, with UAZ452 and ChuSteppe owned and KAMAZ5320 and Countryside not.
		Program.Load("MainMenu");

		Assert.Equal("Buyed", CryptoSecure.Encrypt.GetString("UAZ452"));
		Assert.Equal("NotBuyed", CryptoSecure.Encrypt.GetString("KAMAZ5320"));
		Assert.Equal("Buyed", CryptoSecure.Encrypt.GetString("ChuSteppe"));
		Assert.Equal("NotBuyed", CryptoSecure.Encrypt.GetString("Countryside"));
		Assert.Equal("NotBuyed", CryptoSecure.Encrypt.GetString("GAZ24EngineDial"));
		Assert.True(CryptoSecure.Encrypt.HasKey("KAMAZ5320MotorCapacity"));
		Assert.True(CryptoSecure.Encrypt.HasKey("UAZ452BestPositionCountryside"));
		Assert.Equal(0.7f, CryptoSecure.Encrypt.GetFloat("ButtonsSound"));
		Assert.Equal(2, CryptoSecure.Encrypt.GetInt("AntiAliasing"));
		Assert.Equal("false", CryptoSecure.Encrypt.GetString("GameTraining"));
		Assert.True(CryptoSecure.Encrypt.HasKey("Money"));
		Assert.Equal(800 * D, CryptoSecure.Encrypt.GetFloat("GAZ24Price"));
		Assert.Equal(10 * D, CryptoSecure.Encrypt.GetFloat("GasPrice"));
		Assert.Equal(550 * D, CryptoSecure.Encrypt.GetFloat("CountrysidePrice"));
	}

	[Fact]
	public void LaterStartKeepsWhatThePlayerChangedAndRewritesPrices()
	{
		Program.Load("MainMenu");
		CryptoSecure.Encrypt.SetString("GAZ24", "Buyed");
		CryptoSecure.Encrypt.SetFloat("GAZ24Brake", 3 * D);
		CryptoSecure.Encrypt.SetFloat("Money", 300 * D);
		// Prices are rewritten on each start: GAZ24Price set to 1 comes back as 800 * D, while the
		// owned car, its brake level and the money stay.
		CryptoSecure.Encrypt.SetFloat("GAZ24Price", 1);

		Program.Load("MainMenu");

		Assert.Equal("Buyed", CryptoSecure.Encrypt.GetString("GAZ24"));
		Assert.Equal(3 * D, CryptoSecure.Encrypt.GetFloat("GAZ24Brake"));
		Assert.Equal(300 * D, CryptoSecure.Encrypt.GetFloat("Money"));
		Assert.Equal(800 * D, CryptoSecure.Encrypt.GetFloat("GAZ24Price"));
	}

	[Fact]
	public void SavesAreEncryptedAndReadBack()
	{
		CryptoSecure.Encrypt.SetString("CarName", "KAMAZ5320");
		CryptoSecure.Encrypt.SetInt("AntiAliasing", 4);
		CryptoSecure.Encrypt.SetFloat("EngineSound", 0.35f);

		Assert.Equal("KAMAZ5320", CryptoSecure.Encrypt.GetString("CarName"));
		Assert.Equal(4, CryptoSecure.Encrypt.GetInt("AntiAliasing"));
		Assert.Equal(0.35f, CryptoSecure.Encrypt.GetFloat("EngineSound"));
		// The file holds only ciphertext, so no key name or value appears in it as plain text.
		string file = File.ReadAllText("PlayerPrefs.txt");
		foreach (string plain in new[] { "CarName", "KAMAZ5320", "AntiAliasing", "EngineSound", "0.35" })
			Assert.DoesNotContain(plain, file);

		// Unity's defaults: a missing key, and text read as a number
		Assert.Equal("", CryptoSecure.Encrypt.GetString("Missing"));
		Assert.Equal(0, CryptoSecure.Encrypt.GetInt("Missing"));
		// CarName holds text, which GetFloat reads as 0.
		Assert.Equal(0, CryptoSecure.Encrypt.GetFloat("CarName"));
	}

	[Fact]
	public void RussianMachineGetsRussianUntilAnotherChoiceIsSaved()
	{
		// The stub takes systemLanguage from the UI culture, so ru-RU makes the first start save
		// Russian; a saved Language then wins over the culture.
		CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("ru-RU");
		Program.Load("MainMenu");
		Assert.Equal("Russian", CryptoSecure.Encrypt.GetString("Language"));
		Assert.Equal("0 монет", TextOf("Money"));

		CryptoSecure.Encrypt.SetString("Language", "English");
		Program.Load("MainMenu");
		Assert.Equal("0 coins", TextOf("Money"));
	}

	[Fact]
	public void LabelsAreTranslatedBySceneAndObjectName()
	{
		Program.Load("MainMenu");
		Program.Tap("Garage");
		Assert.Equal("Buy", TextOf("Buy"));

		LanguageManager.LoadLanguageFile(Language.Russian);
		Find<ButtonLanguage>("Buy").GetComponent<ButtonLanguage>().Reloade();
		Assert.Equal("Купить", TextOf("Buy"));

		Description description = new GameObject("Description").AddComponent<Description>();
		description.gameObject.AddComponent<UnityEngine.UI.Text>();
		description.SceneName = "Garage";
		// Description translates the given key within its scene, here Choose in Garage.
		description.DescriptionTranslate("Choose");
		Assert.Equal("Выбрать", TextOf("Description"));
	}

	[Fact]
	public void MoneyLabelShowsMoneyInDisplayUnits()
	{
		Program.Load("MainMenu");
		// The save holds 1234.5 * D, and the label shows 1234.5.
		CryptoSecure.Encrypt.SetFloat("Money", 1234.5f * D);
		Program.Tap("LocalLevels");
		Assert.Equal("1234.5 coins", TextOf("Money"));
	}

	[Fact]
	public void ButtonVolumeIsTheSmallerSavedVolume()
	{
		Program.Load("MainMenu");
		// The seeded button volume is 0.7; saving ButtonSound as 0.3 gives 0.3 on the next start.
		Assert.Equal(0.7f, UnityEngine.Object.FindObjectOfType<AudioSource>().volume);

		CryptoSecure.Encrypt.SetFloat("ButtonSound", 0.3f);
		Program.Load("MainMenu");
		Assert.Equal(0.3f, UnityEngine.Object.FindObjectOfType<AudioSource>().volume);
	}

	[Fact]
	public void MenuButtonsOpenScenesThroughLevelLoading()
	{
		Program.Load("MainMenu");
		Taps("Garage");
		Assert.Equal("Garage", Application.loadedLevelName);
		Taps("MainMenu", "LocalLevels");
		Assert.Equal("LocalLevels", Application.loadedLevelName);

		// ChuSteppe is not a scene Tap loads, so Play leaves the game at LevelLoading with the
		// level saved as LevelName.
		Taps("ChuSteppe", "Play");
		Assert.Equal("LevelLoading", Application.loadedLevelName);
		Assert.Equal("ChuSteppe", CryptoSecure.Encrypt.GetString("LevelName"));
	}

	[Fact]
	public void AdvertIsShownOnceTheCounterReachesTen()
	{
		Program.Load("MainMenu");
		Assert.Equal("true", CryptoSecure.Encrypt.GetString("InterstitialRequest"));

		// A counter of 9 stays 9 through a start, while 10 is reset to 0.
		CryptoSecure.Encrypt.SetInt("IR", 9);
		Program.Load("MainMenu");
		Assert.Equal(9, CryptoSecure.Encrypt.GetInt("IR"));

		CryptoSecure.Encrypt.SetInt("IR", 10);
		Program.Load("MainMenu");
		Assert.Equal(0, CryptoSecure.Encrypt.GetInt("IR"));
	}

	[Fact]
	public void SignInAtStartWaitsForThePlayersAnswer()
	{
		Program.Load("MainMenu");
		// Until the dialog is answered the label is empty; Accept stores state 2 and the label
		// offers Sign out.
		Assert.Equal("", TextOf("GPInfo"));
		Taps("Accept");
		Assert.Equal(2, CryptoSecure.Encrypt.GetInt("GooglePlaySing"));
		Assert.Equal("Sign out", TextOf("GPInfo"));

		// State 2 tries again at the next start; a decline stores 0
		PlayGamesPlatform.Instance.SignOut();
		// The label already reads Sign out before any answer; Decline then stores 0.
		Program.Load("MainMenu");
		Assert.Equal("Sign out", TextOf("GPInfo"));
		Taps("Decline");
		Assert.Equal(0, CryptoSecure.Encrypt.GetInt("GooglePlaySing"));
	}

	[Fact]
	public void SignInButtonSignsOutAndSignsInOnlyOnceAccepted()
	{
		Program.Load("MainMenu");
		// GooglePlay while signed in signs out and stores 1; another GooglePlay keeps 1 until the
		// dialog is answered, Decline then GooglePlay leaves 0, and Accept brings back 2.
		Taps("Accept", "GooglePlay");
		Assert.Equal(1, CryptoSecure.Encrypt.GetInt("GooglePlaySing"));
		Assert.Equal("Sign in", TextOf("GPInfo"));

		Taps("GooglePlay");
		Assert.Equal(1, CryptoSecure.Encrypt.GetInt("GooglePlaySing"));
		Taps("Decline", "GooglePlay");
		Assert.Equal(0, CryptoSecure.Encrypt.GetInt("GooglePlaySing"));
		Taps("Accept");
		Assert.Equal(2, CryptoSecure.Encrypt.GetInt("GooglePlaySing"));
		Assert.Equal("Sign out", TextOf("GPInfo"));
	}

	[Fact]
	public void AchievementsAndRecordsOpenTheirScreens()
	{
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		// The stub's Debug.Log writes to the console, so capturing Console.Out catches the
		// screens' messages; finally restores the console even if a tap throws.
		Console.SetOut(log);
		try
		{
			Program.Load("MainMenu");
			Taps("Accept", "Achievements", "Records");
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.Contains("achievements screen opened", log.ToString());
		Assert.Contains("leaderboard screen opened", log.ToString());
	}

	[Fact]
	public void ExampleRunsTheScenesAndASecondRunGoesOnFromTheSave()
	{
		// A fresh temporary folder as working directory gives the two runs an empty save that only
		// they share.
		string folder = Directory.CreateTempSubdirectory().FullName;

		Assert.Equal(0, RunExample(folder, "Accept Garage UAZ452 Spawn MainMenu LocalLevels ChuSteppe Play", out string first));
		Assert.Contains("GPInfo: Sign out", first);
		Assert.Contains("Buy: Choose", first);
		Assert.Contains("The race on ChuSteppe is not part of this code.", first);

		// The second run opens the dialog at start because the saved state retries sign-in in the
		// new process, shows Sign out from the save, and exits 1 on the unknown tap after listing
		// the menu's buttons.
		Assert.Equal(1, RunExample(folder, "Nowhere", out string second));
		Assert.StartsWith("Google Play: sign-in dialog opened", second);
		Assert.Contains("GPInfo: Sign out", second);
		Assert.Contains("its buttons: GooglePlay Accept Decline", second);
	}

	static int RunExample(string folder, string taps, out string output)
	{
		// Example.dll is expected beside the test assembly.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll") + " " + taps)
		{
			WorkingDirectory = folder,
			RedirectStandardOutput = true
		};
		// On Unix the .NET runtime takes its culture from LC_ALL, so the child gets an English
		// culture and English texts whatever the machine uses.
		start.Environment["LC_ALL"] = "en_US.UTF-8";
		using (Process example = Process.Start(start))
		{
			// Reading all output before WaitForExit keeps a full output pipe from blocking the
			// child.
			output = example.StandardOutput.ReadToEnd();
			example.WaitForExit();
			return example.ExitCode;
		}
	}
}
