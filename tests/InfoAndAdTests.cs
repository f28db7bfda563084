/*
 * Checks, through device commands, the info page's app links and Japanese cut-in, and that a
 * stored purchase flag hides the ad, then drives the AdMob sample scene's buttons.
 */
using UnityEngine;
using Xunit;

public class InfoAndAdTests : GameTest
{
	[Fact]
	public void InfoPageOpensTheAppLinksAndInJapaneseTheCutIn()
	{
		string output = Run("tap Info\ntap IconWanpopo\ntap IconObterio\ntap IconPink\ntap OK\nshow", "--japanese");

		Assert.Contains("] appC cut-in shown", output);
		Assert.Contains("] open https://store.example/apps/reversi-ios", output);
		Assert.Contains("] open https://store.example/apps/calendar-ios", output);
		Assert.Contains("] open https://store.example/apps/soft-ios", output);
		Assert.Contains("button BtStart at", output);
		// This Run relaunches as Android on the same settings file, where no IconPink and no
		// cut-in are expected.
		output = Run("tap Info\ntap IconWanpopo\nshow", "--android");
		Assert.Contains("] open https://store.example/apps/reversi-android", output);
		Assert.DoesNotContain("IconPink", output);
		Assert.DoesNotContain("cut-in", output);
	}

	[Fact]
	public void StoredPurchaseHidesTheAdAndTheSampleButtonsReachAdMob()
	{
		Run("");
		// The first launch has created the file; the next Run reopens it, so the flag is read at
		// launch.
		PlayerPrefs.SetInt("iAdCheck", 1);

		Assert.Contains("] ad hidden", Run(""));
		string output = Run("tap Hide Ad\ntap Show Ad\ntap Refresh Ad", "--scene", "admob");
		Assert.Matches(@"\] ad hidden\n.*\] ad shown\n.*\] ad refreshed\n", output);
	}
}
