/*
 * Drives the metronome game with scripted taps and waits, then checks the printed event log. As
 * used here, Run begins a session, More continues it, and Times collects the timestamps of one
 * event line. At the default tempo of 60, a three-beat countdown comes first and then one step
 * plays each second.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests : GameTest
{
	[Fact]
	public void StartCountsDownThenStepsEachBeatWithAnAccentEveryFifth()
	{
		string output = Run("tap BtStart\nwait 9");

		// The countdown beats are one second apart, and the first step follows at 3.15.
		Assert.Equal([0.42, 1.42, 2.42], Times(output, "sound CountA on CountDown"));
		Assert.Equal([3.15, 4.15, 5.15, 6.15, 7.15, 8.15], Times(output, "sound StepA on Wanpopo"));
		// 7.15 is the fifth step (3.15, 4.15, 5.15, 6.15, 7.15), so the accent falls on every
		// fifth beat.
		Assert.Equal([7.15], Times(output, "sound AccentA on Wanpopo"));
		Assert.DoesNotContain("on Metero", output);
	}

	[Fact]
	public void PlusAndMainusChangeTheTempoWhileRunningAndStopSavesIt()
	{
		// Sixty-one taps of Plus and one of Mainus take the tempo from 60 to 120.
		Run("tap BtStart\nwait 4\n" + string.Concat(Enumerable.Repeat("tap Plus\n", 61)) + "tap Mainus");
		string output = More("show\nwait 3");

		Assert.Contains("SpeedText \"120\" on screen", output);
		// A tempo of 120 plays at speed 1, with steps 0.5 s apart, which gives six steps in three
		// seconds.
		Assert.Matches(@"Wanpopo y 0 playing \w+ speed 1\n", output);
		double[] steps = Times(output, "sound StepA on Wanpopo");
		Assert.Equal(6, steps.Length);
		Assert.All(steps.Zip(steps.Skip(1), (a, b) => b - a), gap => Assert.Equal(0.5, gap, 2));
		More("tap BtPause\ntap BtStop");
		Assert.Equal(120, PlayerPrefs.GetInt("Tempo"));
	}

	[Fact]
	public void PauseHoldsTheBeatResumeGoesOnStopResets()
	{
		Run("tap BtStart\nwait 61\ntap BtPause");
		string paused = More("wait 10\nshow");

		// While paused, ten seconds pass with no sound, and the surface keeps Surface1.
		Assert.DoesNotContain("sound", paused);
		Assert.Contains("button BtStop at", paused);
		Assert.Contains("WanpopoSurface y 0 texture Surface1 ", paused);
		Assert.Contains("sound StepA on Wanpopo", More("tap BtStart\nwait 1.5"));
		string stopped = More("tap BtPause\ntap BtStop\nshow");
		// Stopping brings back the base pose, Surface0 and the config button.
		Assert.Contains("Wanpopo y 0 playing BasePose ", stopped);
		Assert.Contains("WanpopoSurface y 0 texture Surface0 ", stopped);
		Assert.Contains("button ConfigButton at", stopped);
	}
}
