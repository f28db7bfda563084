/*
 * Checks the pictures an Android launch picks, and that the language button's choice lasts into
 * the next Android launch.
 */
using Xunit;

public class LanguageTests : GameTest
{
	[Fact]
	public void FirstAndroidLaunchKeepsTheSystemLanguage()
	{
		string output = Run("tap ConfigButton\ntap MainSettingTempo\nshow", "--android");

		Assert.Contains("texture ConfigMenuA_En at", output);
	}

	[Fact]
	public void LanguageButtonSwitchesThePicturesAndTheNextAndroidLaunchKeepsIt()
	{
		string output = Run("tap ConfigButton\ntap LanguageButton\nshow\ntap MainSettingSound\ntap LanguageButton\nshow\ntap LanguageButton", "--android");

		Assert.Contains("texture Settings_JP at", output);
		Assert.Contains("texture ConfigMenuC_En at", output);
		// This Run reopens the same settings file, so it checks the stored choice.
		Assert.Contains("texture Settings_JP at", Run("tap ConfigButton\nshow", "--android"));
	}
}
