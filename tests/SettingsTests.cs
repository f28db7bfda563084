/*
 * Walks the tempo, sound, animation and reset pages through the config menu. Each test checks that
 * the choices stay in PlayerPrefs and shape the next run.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : GameTest
{
	[Fact]
	public void TempoPageSavesTempoAndAccentForTheNextRun()
	{
		// Types 90 into the tempo field showing 60, and 2 into the accent field showing 5.
		Assert.Contains("SpeedText \"90\" on screen", Run("tap ConfigButton\ntap MainSettingTempo\ntap 60\ntype 90\ntap 5\ntype 2\ntap OK\ntap OK\nshow"));
		string output = Run("tap BtStart\nwait 6\nshow");

		// A tempo of 90 plays at speed 0.75 (90/120), with steps about 0.667 s apart.
		Assert.Matches(@"Wanpopo y 0 playing \w+ speed 0.75\n", output);
		Assert.Equal([3.15, 3.82, 4.48, 5.15, 5.82], Times(output, "sound StepA on Wanpopo"));
		// An accent of 2 marks every second step, which here are the steps at 3.82 and 5.15.
		Assert.Equal([3.82, 5.15], Times(output, "sound AccentA on Wanpopo"));
	}

	[Fact]
	public void AccentZeroGivesNoAccent()
	{
		string output = Run("tap ConfigButton\ntap MainSettingTempo\ntap 5\ntype 0\ntap OK\ntap OK\ntap BtStart\nwait 12");

		// Steps from 3.15 to 11.15 fit in twelve seconds, which makes nine, and none of them is
		// accented.
		Assert.Equal(9, Times(output, "sound StepA on Wanpopo").Length);
		Assert.DoesNotContain("sound Accent", output);
	}

	[Fact]
	public void EmptyTempoFieldKeepsTheSavedTempo()
	{
		string output = Run("tap ConfigButton\ntap MainSettingTempo\ntap 60\ntype 90\ntap OK\ntap MainSettingTempo\ntap 90\ntype \"\"\ntap OK\nshow");

		// After an empty entry, OK returns to the menu, and the saved tempo stays at 90.
		Assert.Contains("button MainSettingTempo at", output);
		Assert.Equal(90, PlayerPrefs.GetInt("Tempo"));
	}

	[Fact]
	public void SoundPagePicksTheSetAndTheVolume()
	{
		// The tap at point 192,700 on the sound page picks the volume that later prints as 0.25
		// for both the count and step sounds.
		string output = Run("tap ConfigButton\ntap MainSettingSound\ntap B\ntap 192 700\ntap OK\ntap OK\ntap BtStart\nwait 4");

		Assert.Contains("sound CountB on CountDown volume 0.25", output);
		Assert.Contains("sound StepB on Wanpopo volume 0.25", output);
	}

	[Fact]
	public void AnimationPagePicksTheDanceAndEShowsTheMeteorAlone()
	{
		Assert.Contains("Wanpopo y 0 playing JumpA ", Run("tap ConfigButton\ntap MainSettingEtc\ntap B\ntap OK\ntap OK\ntap BtStart\nwait 4\nshow"));
		string output = More("tap BtPause\ntap BtStop\ntap ConfigButton\ntap MainSettingEtc\ntap E\ntap OK\ntap OK\ntap BtStart\nwait 5\nshow");

		// Choice E moves Wanpopo to y -10 and plays both the Flick animation and the step sounds
		// on Metero instead.
		Assert.Contains("Metero y 0 playing Flick ", output);
		Assert.Contains("Wanpopo y -10 ", output);
		Assert.Contains("sound StepA on Metero", output);
		Assert.DoesNotContain("on Wanpopo", output);
	}

	[Fact]
	public void ResetWipesEverySettingAndQuits()
	{
		string output = Run("tap ConfigButton\ntap MainSettingTempo\ntap 60\ntype 90\ntap OK\ntap MainSettingEtc\ntap Reset\nshow");

		// Reset ends the log with quit and clears Tempo to 0, so a fresh Run shows the default of
		// 60.
		Assert.EndsWith("] quit\n", output);
		Assert.Equal(0, PlayerPrefs.GetInt("Tempo"));
		Assert.Contains("SpeedText \"60\" on screen", Run("show"));
	}
}
