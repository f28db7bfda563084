// Stand-in for Unity's player and the phone, not Unity's code: it runs the frames (Awake and Start on
// the first, then Update, coroutines, animations and OnGUI on each) at 60 a second, and reads the
// device's commands, one a line: tap NAME [N], tap X Y, type [TEXT|""], wait S, show, quit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Player
	{
		class Routine
		{
			public IEnumerator steps;
			public int frame;
			public double until;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static int frameCount;
		internal static bool quit;

		/// <summary>
		/// Empties the scene and sets time back to 0, for a new launch.
		/// </summary>
		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			frameCount = 0;
			Time.now = 0;
			Time.timeScale = 1f;
			quit = false;
			GUI.NewFrame();
			GUI.tap = null;
			iPhoneKeyboard.open = null;
		}

		internal static void Print(string text)
		{
			Console.WriteLine("[" + Time.time.ToString("0.00") + "] " + text);
		}

		internal static void StartCoroutine(IEnumerator steps)
		{
			Routine routine = new Routine { steps = steps };
			routines.Add(routine);
			Resume(routine);
		}

		/// <summary>
		/// Runs the coroutine to its next yield: WaitForSeconds waits that much scaled time, anything
		/// else a frame.
		/// </summary>
		static void Resume(Routine routine)
		{
			try
			{
				if (routine.steps.MoveNext())
				{
					routine.frame = frameCount;
					routine.until = routine.steps.Current is WaitForSeconds wait ? Time.now + wait.seconds : 0;
					return;
				}
			}
			catch (Exception e)
			{
				Debug.Log(e);
			}
			routines.Remove(routine);
		}

		static void Send(string methodName)
		{
			foreach (MonoBehaviour script in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
			{
				GameObject.Call(script, methodName, null);
			}
		}

		public static void Frame()
		{
			Time.deltaTime = Time.timeScale / 60f;
			if (frameCount == 0)
			{
				Send("Awake");
				Send("Start");
			}
			else
			{
				Time.now += Time.deltaTime;
			}
			Send("Update");
			foreach (Routine routine in routines.ToList())
			{
				if (routine.frame < frameCount && Time.now >= routine.until)
				{
					Resume(routine);
				}
			}
			foreach (GameObject o in objects.ToList())
			{
				o.animation?.Step();
			}
			// As in Unity, a tap is an event of its own: one OnGUI pass takes it, the next draws.
			if (GUI.tap != null)
			{
				GUI.NewFrame();
				Send("OnGUI");
				GUI.tap = null;
			}
			GUI.NewFrame();
			Send("OnGUI");
			frameCount++;
		}

		/// <summary>
		/// Runs the first frame, then one command a line until quit, the end of input, or
		/// Application.Quit.
		/// </summary>
		public static void Run(TextReader input)
		{
			Frame();
			string line;
			while (!quit && (line = input.ReadLine()) != null)
			{
				string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				string rest = string.Join(" ", words.Skip(1));
				switch (words.FirstOrDefault())
				{
					case null:
						break;
					case "tap":
						if (Tap(words.Skip(1).ToArray()))
						{
							Frame();
						}
						break;
					case "type":
						if (iPhoneKeyboard.open == null || iPhoneKeyboard.open.done)
						{
							Console.WriteLine("no keyboard is open");
							break;
						}
						// Left out, the text stays as it opened; "" empties it.
						iPhoneKeyboard.open.text = rest == "" ? iPhoneKeyboard.open.text : rest == "\"\"" ? "" : rest;
						iPhoneKeyboard.open.done = true;
						Frame();
						break;
					case "wait" when double.TryParse(rest, out double seconds):
						for (long i = (long)Math.Round(seconds * 60); i > 0 && !quit; i--)
						{
							Frame();
						}
						break;
					case "show":
						Show();
						break;
					case "quit":
						return;
					default:
						Console.WriteLine("unknown command: " + line.Trim());
						break;
				}
			}
		}

		/// <summary>
		/// Sets a tap at X Y, or at the middle of the Nth control with that label in the last frame.
		/// </summary>
		static bool Tap(string[] words)
		{
			if (words.Length == 2 && float.TryParse(words[0], out float x) && float.TryParse(words[1], out float y))
			{
				GUI.tap = new Vector2(x, y);
				return true;
			}
			int n = 1;
			if (words.Length > 1 && int.TryParse(words[words.Length - 1], out int nth))
			{
				n = nth;
				words = words.Take(words.Length - 1).ToArray();
			}
			string label = string.Join(" ", words);
			Drawn control = GUI.drawn.Where(d => d.kind != "texture" && d.label == label).Skip(n - 1).FirstOrDefault();
			if (control == null)
			{
				Console.WriteLine("no " + label + (n > 1 ? " " + n : "") + " on screen");
				return false;
			}
			GUI.tap = new Vector2(control.rect.x + control.rect.width / 2, control.rect.y + control.rect.height / 2);
			return true;
		}

		static void Show()
		{
			Console.WriteLine("screen " + Screen.width + "x" + Screen.height + " at " + Time.time.ToString("0.00"));
			foreach (Drawn d in GUI.drawn)
			{
				Console.WriteLine("  " + d.kind + " " + d.label + " at " + d.rect.x.ToString("0") + "," + d.rect.y.ToString("0") + " " + d.rect.width.ToString("0") + "x" + d.rect.height.ToString("0"));
			}
			foreach (GameObject o in objects)
			{
				GUIText text = o.GetComponent<GUIText>();
				Vector3 position = o.transform.localPosition;
				string line = "  " + o.name + (text == null ? " y " + position.y : " \"" + text.text + "\" " + (position.x >= 0 && position.x <= 1 ? "on screen" : "off screen"));
				if (o.animation != null)
				{
					AnimationState state = o.animation.playing;
					line += state == null ? " still" : " playing " + state.name + " speed " + state.speed.ToString("0.###");
				}
				if (o.renderer != null)
				{
					Material m = o.renderer.material;
					line += " texture " + (m.mainTexture == null ? "(none)" : m.mainTexture.name) + " offset " + m.mainTextureOffset.x.ToString("0.##") + "," + m.mainTextureOffset.y.ToString("0.##");
				}
				Console.WriteLine(line);
			}
		}
	}
}
