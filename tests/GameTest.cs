using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The scene, the player and the stored settings are static, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Launches the game as the start does, on a settings file of the test's own, and drives it with the
/// device's commands; returns what the player printed.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly string prefs = Path.GetTempFileName();
	protected GameObject GameCtr;

	protected string Run(string commands, params string[] options)
	{
		Console.SetError(TextWriter.Null);
		GameCtr = Program.Launch(["--prefs", prefs, .. options]);
		return More(commands);
	}

	/// <summary>
	/// Goes on with the game already launched.
	/// </summary>
	protected static string More(string commands)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Player.Run(new StringReader(commands));
		return output.ToString();
	}

	/// <summary>
	/// The times printed on the lines that hold this text.
	/// </summary>
	protected static double[] Times(string output, string text)
	{
		return Regex.Matches(output, @"\[([\d.]+)\] " + Regex.Escape(text)).Select(m => double.Parse(m.Groups[1].Value)).ToArray();
	}

	public void Dispose()
	{
		File.Delete(prefs);
	}
}
