/*
 * Drives the garage scene through the same Load and taps as the example: each test seeds money and
 * an owned, spawned car into the save, then checks saved values, labels and animation triggers
 * after buying cars and upgrades and painting.
 */
using UnityEngine;
using Xunit;

public class GarageTests : SceneTest
{
	// The garage with this money and this car spawned
	static void Garage(float money, string car = "UAZ452")
	{
		// MainMenu loads first so the first start seeds the save; the money and owned car written
		// after it are seen by the garage, and tapping the car and Spawn makes it the current car.
		Program.Load("MainMenu");
		CryptoSecure.Encrypt.SetFloat("Money", money * D);
		CryptoSecure.Encrypt.SetString(car, "Buyed");
		Taps("Garage", car, "Spawn");
	}

	static float Level(string upgrade)
	{
		return CryptoSecure.Encrypt.GetFloat("UAZ452" + upgrade);
	}

	[Fact]
	public void EnoughMoneyBuysACarAndSpawnChoosesIt()
	{
		Garage(1000);
		// UAZ39094 costs 650, so from 1000 the first Spawn buys it and leaves 350; the second
		// Spawn, now on a bought car, picks it and spawns one clone.
		Assert.Equal("650", TextOf("UAZ39094"));
		Taps("UAZ39094");
		Assert.Equal("Buy", TextOf("Buy"));

		Taps("Spawn");
		Assert.Equal("Buyed", CryptoSecure.Encrypt.GetString("UAZ39094"));
		Assert.Equal(350 * D, CryptoSecure.Encrypt.GetFloat("Money"));
		Assert.Equal("Choose", TextOf("Buy"));

		Taps("Spawn");
		Assert.Equal("UAZ39094", CryptoSecure.Encrypt.GetString("CarName"));
		Assert.Equal("UAZ39094(Clone)", Assert.Single(GameObject.FindGameObjectsWithTag("Player")).name);

		Taps("MainMenu", "Garage");
		// After a reload, a bought car's price label is hidden.
		Assert.False(Find<LabelBuyedCarTextPrice>("UAZ39094").activeSelf);
	}

	[Fact]
	public void TooLittleMoneyForACarPlaysTheAnimation()
	{
		Garage(100);
		Taps("GAZ24", "Spawn");
		Assert.Contains("NotEnoughMoney", Triggers());
		Assert.Equal("NotBuyed", CryptoSecure.Encrypt.GetString("GAZ24"));
		Assert.Equal(100 * D, CryptoSecure.Encrypt.GetFloat("Money"));
	}

	[Fact]
	public void UpgradePriceIsBasePlus30PerLevel()
	{
		Garage(1000);
		Taps("Wheel");
		Assert.Equal("Buy", TextOf("Upgrade"));
		// Wheel at level 0 costs 15, then 15 + 30 = 45 at level 1, leaving 940; at level 2 the
		// label shows 15 + 30 × 2 = 75.
		Taps("Upgrade", "Upgrade");
		Assert.Equal(2 * D, Level("Wheel"));
		Assert.Equal((1000 - 15 - 45) * D, CryptoSecure.Encrypt.GetFloat("Money"));

		Taps("MainMenu", "Garage");
		Assert.Equal("2 / 20", Find<LabelBuyedUpgradeText>("Wheel").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal("75", Find<LabelBuyedUpgradeTextPrice>("Wheel").GetComponent<UnityEngine.UI.Text>().text);
	}

	[Fact]
	public void UpgradeStopsAtLevel20()
	{
		Garage(5000);
		// Brake already at 20 is the cap: its price label hides and Upgrade charges nothing.
		CryptoSecure.Encrypt.SetFloat("UAZ452Brake", 20 * D);
		Taps("MainMenu", "Garage");
		Assert.False(Find<LabelBuyedUpgradeTextPrice>("Brake").activeSelf);

		Taps("Brake", "Upgrade");
		Assert.Equal("Bought", TextOf("Upgrade"));
		Assert.Equal(20 * D, Level("Brake"));
		Assert.Equal(5000 * D, CryptoSecure.Encrypt.GetFloat("Money"));
	}

	[Fact]
	public void GasRisesInStepsOf10To200()
	{
		Garage(5000);
		// Gas is saved as plain 180 and rises by 10: 180 to 190 costs 550, 190 to 200 costs 580,
		// and a third tap at 200 buys nothing; 200 shows as 20 / 20.
		CryptoSecure.Encrypt.SetFloat("UAZ452Gas", 180);
		Taps("Gas", "Upgrade", "Upgrade", "Upgrade");
		Assert.Equal(200, Level("Gas"));
		Assert.Equal((5000 - 550 - 580) * D, CryptoSecure.Encrypt.GetFloat("Money"));
		Assert.Equal("Bought", TextOf("Upgrade"));

		Taps("MainMenu", "Garage");
		Assert.Equal("20 / 20", Find<LabelBuyedUpgradeText>("Gas").GetComponent<UnityEngine.UI.Text>().text);
		Assert.False(Find<LabelBuyedUpgradeTextPrice>("Gas").activeSelf);
	}

	[Fact]
	public void EngineDialIsBoughtOnce()
	{
		Garage(1000);
		// The second Upgrade charges nothing: 1000 − 750 is one purchase of 250.
		Taps("EngineDial", "Upgrade", "Upgrade");
		Assert.Equal("Buyed", CryptoSecure.Encrypt.GetString("UAZ452EngineDial"));
		Assert.Equal(750 * D, CryptoSecure.Encrypt.GetFloat("Money"));
		Assert.Equal("Bought", TextOf("Upgrade"));

		Taps("MainMenu", "Garage");
		Assert.False(Find<LabelBuyedUpgradeTextPrice>("EngineDial").activeSelf);
	}

	[Fact]
	public void TooLittleMoneyForAnUpgradePlaysTheAnimation()
	{
		Garage(10);
		Taps("Wheel", "Upgrade");
		Assert.Contains("NotEnoughMoney", Triggers());
		Assert.Equal(0, Level("Wheel"));
	}

	[Fact]
	public void PaintColoursTheChosenGroupAndChargesItOnce()
	{
		// Picking Red then Green colours the body twice, but the cost stays the body's 50 and is
		// charged once; Paint then resets the saved painting cost to 0.
		Garage(100);
		Taps("Painting", "Body", "Red", "Green");
		Assert.Equal("Painting cost: 50", TextOf("PaintCost"));

		Taps("Paint");
		Assert.Equal(Color.green, Find<GarageColorChoose>("Body").GetComponent<SpriteRenderer>().color);
		Assert.Equal(Color.white, Find<GarageColorChoose>("Door").GetComponent<SpriteRenderer>().color);
		Assert.Equal(50 * D, CryptoSecure.Encrypt.GetFloat("Money"));
		Assert.Equal(0, CryptoSecure.Encrypt.GetFloat("PaintCoastPrice"));
		Assert.Equal("50 coins", TextOf("Money"));
	}

	[Fact]
	public void ExitForgetsThePickedColours()
	{
		Garage(100);
		// Exit drops the red picked for Body, so Paint colours only Door and charges its 30: 100 −
		// 30 = 70.
		Taps("Painting", "Body", "Red", "Exit", "Door", "Blue", "Paint");
		Assert.Equal(Color.white, Find<GarageColorChoose>("Body").GetComponent<SpriteRenderer>().color);
		Assert.Equal(Color.blue, Find<GarageColorChoose>("Door").GetComponent<SpriteRenderer>().color);
		Assert.Equal(70 * D, CryptoSecure.Encrypt.GetFloat("Money"));
	}

	[Fact]
	public void TooLittleMoneyForPaintingChangesNothing()
	{
		// 40 is below the body's 50, so Paint plays NotEnoughMoneyPainting and changes neither
		// colour nor money.
		Garage(40);
		Taps("Painting", "Body", "Red", "Paint");
		Assert.Contains("NotEnoughMoneyPainting", Triggers());
		Assert.Equal(Color.white, Find<GarageColorChoose>("Body").GetComponent<SpriteRenderer>().color);
		Assert.Equal(40 * D, CryptoSecure.Encrypt.GetFloat("Money"));
	}

	[Fact]
	public void GAZ2403CannotBePainted()
	{
		Garage(1000, "GAZ2403");
		Taps("Painting");
		Assert.True(Object.FindObjectOfType<GarageRestrictedPaintingCar>().RestrictedPaintingCarWarningPanel.activeSelf);
		// On GAZ2403 the painting buttons stay hidden, so Tap finds no Body; after switching to
		// UAZ452, Painting shows them.
		Assert.False(Program.Tap("Body"));

		Taps("UAZ452", "Spawn", "Painting");
		Assert.False(Object.FindObjectOfType<GarageRestrictedPaintingCar>().RestrictedPaintingCarWarningPanel.activeSelf);
		Assert.True(Program.Tap("Body"));
	}
}
