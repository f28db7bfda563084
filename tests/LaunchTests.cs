/*
 * Checks the defaults that a first launch stores, the main screen's controls and texts, the ads
 * shown, and the settings picture in English and Japanese.
 */
using UnityEngine;
using Xunit;

public class LaunchTests : GameTest
{
	[Fact]
	public void FirstLaunchWritesDefaultsShowsTheMainScreenAndTheAds()
	{
		string output = Run("show\ntap ConfigButton\nshow");

		Assert.Equal(60, PlayerPrefs.GetInt("Tempo"));
		Assert.Equal(5, PlayerPrefs.GetInt("Haku"));
		Assert.Equal("--", PlayerPrefs.GetString("textTimerTime"));
		Assert.Equal("--", PlayerPrefs.GetString("textTimerNum"));
		Assert.Equal(7.5f, PlayerPrefs.GetFloat("SoundValue"));
		Assert.Contains("] appC banner at Bottom", output);
		Assert.Contains("] ad shown", output);
		Assert.Contains("button BtStart at", output);
		Assert.Contains("button ConfigButton at", output);
		Assert.Contains("button Info at", output);
		Assert.Contains("SpeedText \"60\" on screen", output);
		// Show prints "off screen" because TimeText's x lies outside 0 to 1 before a start.
		Assert.Contains("TimeText \"\" off screen", output);
		Assert.Contains("texture Settings at", output);
		Assert.Contains("texture Settings_JP at", Run("tap ConfigButton\nshow", "--japanese"));
	}
}
