using Xunit;

public class LanguageTests : GameTest
{
	[Fact]
	public void FirstAndroidLaunchKeepsTheSystemLanguage()
	{
		string output = Run("tap ConfigButton\ntap MainSettingTempo\nshow", "--android");

		Assert.Contains("texture ConfigMenuA_En at", output);
	}
}
