/*
 * Checks buying levels in LocalLevels opened from a seeded main menu: Countryside costs 550, so
 * 600 leaves 50 while 500 is too little, and Buy shows only for an unbought level.
 */
using Xunit;

public class LocalLevelsTests : SceneTest
{
	static void LocalLevels(float money)
	{
		Program.Load("MainMenu");
		CryptoSecure.Encrypt.SetFloat("Money", money * D);
		Taps("LocalLevels");
	}

	[Fact]
	public void EnoughMoneyBuysALevel()
	{
		LocalLevels(600);
		Assert.Equal("550", TextOf("Countryside"));
		Taps("Countryside");
		Assert.True(Find<UnityEngine.UI.Text>("Buy").activeSelf);

		Taps("Buy");
		Assert.Equal("Buyed", CryptoSecure.Encrypt.GetString("Countryside"));
		Assert.Equal(50 * D, CryptoSecure.Encrypt.GetFloat("Money"));
		Assert.False(Find<UnityEngine.UI.Text>("Buy").activeSelf);

		// After a reload, Countryside's price label is gone, and picking the owned ChuSteppe keeps
		// Buy hidden.
		Taps("MainMenu", "LocalLevels", "ChuSteppe");
		Assert.False(Find<LocalLevelsLevelsTextLabel>("Countryside").activeSelf);
		Assert.False(Find<UnityEngine.UI.Text>("Buy").activeSelf);
	}

	[Fact]
	public void TooLittleMoneyForALevelPlaysTheAnimation()
	{
		LocalLevels(500);
		Taps("Countryside", "Buy");
		Assert.Contains("NotEnoughMoney", Triggers());
		Assert.Equal("NotBuyed", CryptoSecure.Encrypt.GetString("Countryside"));
		Assert.Equal(500 * D, CryptoSecure.Encrypt.GetFloat("Money"));
	}
}
