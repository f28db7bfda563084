using UnityEngine;
using Xunit;

public class TimerTests : GameTest
{
	[Fact]
	public void TimerFieldsOpenTheKeyboardWithTheirOwnText()
	{
		Run("tap ConfigButton\ntap MainSettingTimer\ntap --\ntype\ntap -- 2\ntype\ntap OK");

		Assert.Equal("--", PlayerPrefs.GetString("textTimerTime"));
		Assert.Equal("--", PlayerPrefs.GetString("textTimerNum"));
	}
}
