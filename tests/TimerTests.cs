/*
 * Covers the two run limits on the timer page: a time limit in seconds and a beat count. Both are
 * kept as strings under textTimerTime and textTimerNum, where "--" means off. Reaching either
 * limit stops the run and brings back the start button.
 */
using UnityEngine;
using Xunit;

public class TimerTests : GameTest
{
	[Fact]
	public void TimeLimitCountsDownAfterTheCountdownAndStopsTheRunAtZero()
	{
		// Time1 sets one minute, and 125 typed afterwards shows as 2:05.
		Assert.Contains("TimeText \"1:00\" on screen", Run("tap ConfigButton\ntap MainSettingTimer\ntap Time1\ntap OK\ntap OK\nshow"));
		string output = More("tap ConfigButton\ntap MainSettingTimer\ntap 60\ntype 125\ntap OK\ntap OK\ntap BtStart\nwait 3\nshow\nwait 30\nshow");

		Assert.Contains("SpeedText \"60\" off screen", output);
		// Once the three-second countdown ends, the clock still reads 2:05 and the tempo text
		// leaves the screen. Thirty seconds later it reads 1:35.
		Assert.Contains("TimeText \"2:05\" on screen", output);
		Assert.Contains("TimeText \"1:35\" on screen", output);
		// Another 98 s runs past the 125 s limit, so the run has stopped, the clock is back at
		// 2:05 and no sound follows.
		output = More("wait 98\nshow");
		Assert.Contains("TimeText \"2:05\" on screen", output);
		Assert.Contains("button BtStart at", output);
		Assert.DoesNotContain("sound", More("wait 3"));
	}

	[Fact]
	public void BeatCountShowsDoneOverTotalAndStopsTheRunWhenUsedUp()
	{
		// "-- 2" taps the second "--" field, the beat count. By 5.5 s, steps at 3.15, 4.15 and
		// 5.15 make 3/10.
		string output = Run("tap ConfigButton\ntap MainSettingTimer\ntap -- 2\ntype 10\ntap OK\ntap OK\ntap BtStart\nwait 5.5\nshow");

		Assert.Contains("TimeText \"3/10\" on screen", output);
		output = More("wait 8\nshow");
		// By 13.5 s, seven more steps use up all ten, so the run stops and the display reads 0/10.
		Assert.Equal(7, Times(output, "sound StepA on Wanpopo").Length);
		Assert.Contains("TimeText \"0/10\" on screen", output);
		Assert.Contains("button BtStart at", output);
	}

	[Fact]
	public void TimerFieldsOpenTheKeyboardWithTheirOwnText()
	{
		// A bare type leaves each field's text unchanged, so both stored strings stay "--".
		Run("tap ConfigButton\ntap MainSettingTimer\ntap --\ntype\ntap -- 2\ntype\ntap OK");

		Assert.Equal("--", PlayerPrefs.GetString("textTimerTime"));
		Assert.Equal("--", PlayerPrefs.GetString("textTimerNum"));
	}

	[Fact]
	public void ZeroOrNothingTypedTurnsThatLimitOff()
	{
		// Typing zero into either field, or nothing into the time field, stores "--" and turns
		// that limit off.
		Run("tap ConfigButton\ntap MainSettingTimer\ntap -- 2\ntype 4\ntap 4\ntype 0\ntap Time1\ntap 60\ntype 0\ntap Time1\ntap 60\ntype \"\"\ntap OK");

		Assert.Equal("--", PlayerPrefs.GetString("textTimerTime"));
		Assert.Equal("--", PlayerPrefs.GetString("textTimerNum"));
	}

	[Fact]
	public void StoredTimeLimitWinsOverAStoredCount()
	{
		Run("");
		PlayerPrefs.SetString("textTimerTime", "30");
		PlayerPrefs.SetString("textTimerNum", "10");

		// With both strings stored, the display shows the 30 s time rather than the count.
		Assert.Contains("TimeText \"0:30\" on screen", Run("tap BtStart\nwait 1\nshow"));
	}
}
