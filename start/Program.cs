// The start: builds the game's scene on the stand-ins in stubs/ and runs the player on the commands
// typed on standard input. Options: --scene main|admob, --android, --japanese, --screen WxH,
// --prefs FILE.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Launch(args);
		Player.Run(Console.In);
	}

	/// <summary>
	/// Applies the options, opens the stored settings and builds the scene, as a launch on the phone;
	/// returns the scene's first object.
	/// </summary>
	public static GameObject Launch(params string[] args)
	{
		Player.Reset();
		string scene = "main", prefs = "PlayerPrefs.txt", screen = "640x1136";
		SystemInfo.operatingSystem = "iPhone OS 17.0";
		Application.systemLanguage = SystemLanguage.English;
		for (int i = 0; i < args.Length; i++)
		{
			switch (args[i])
			{
				case "--scene": scene = args[++i]; break;
				case "--android": SystemInfo.operatingSystem = "Android OS 14 / API-34"; break;
				case "--japanese": Application.systemLanguage = SystemLanguage.Japanese; break;
				case "--screen": screen = args[++i]; break;
				case "--prefs": prefs = args[++i]; break;
				default: throw new ArgumentException("unknown option " + args[i]);
			}
		}
		string[] size = screen.Split('x');
		// MainGUI.Start reads the screen; it is set before the scene is built.
		Screen.width = int.Parse(size[0]);
		Screen.height = int.Parse(size[1]);
		PlayerPrefs.Open(prefs);
		return scene == "main" ? BuildMain() : scene == "admob" ? BuildAdMob() : throw new ArgumentException("unknown scene " + scene);
	}

	/// <summary>
	/// The main scene, its objects named after the fields that hold them.
	/// </summary>
	public static GameObject BuildMain()
	{
		GameObject gameCtr = new GameObject("GameCtr");
		GameObject wanpopo = Dancer("Wanpopo", 0f, gameCtr, "YokoYure", "JumpA", "DanceA", "SMotion", "BasePose");
		wanpopo.animation.AddClip(new AnimationClip { length = 1f }, "Down");
		GameObject surface = new GameObject("WanpopoSurface");
		GameObject countDown = new GameObject("CountDown");
		countDown.AddComponent<CountDownObj>().audioClip = Clips("Count");
		countDown.AddComponent<AudioSource>();
		countDown.AddComponent<Animation>().AddClip(new AnimationClip { length = 3f }, "Base");
		GameObject explode = new GameObject("ExplodeIta");
		explode.transform.localPosition.y = -10f;
		explode.AddComponent<ExploadAnim>();
		explode.AddComponent<Renderer>().material.mainTexture = new Texture2D("Explosion");
		GameObject metero = Dancer("Metero", -10f, gameCtr, "Flick", "MetoroStop");

		MainCtr mainCtr = gameCtr.AddComponent<MainCtr>();
		mainCtr.WanpopoObj = wanpopo;
		mainCtr.WanpopoSurfaceObj = surface;
		mainCtr.CountDownObj = countDown;
		mainCtr.ExplodeItaObj = explode;
		mainCtr.MeteroObj = metero;
		mainCtr.SpeedTextObj = new GameObject("SpeedText").AddComponent<GUIText>();
		mainCtr.TimeTextObj = new GameObject("TimeText").AddComponent<GUIText>();
		mainCtr.WanpopoTex = Enumerable.Range(0, 9).Select(i => new Texture2D("Surface" + i)).ToArray();
		surface.AddComponent<Renderer>().material.mainTexture = mainCtr.WanpopoTex[0];

		MainGUI mainGUI = gameCtr.AddComponent<MainGUI>();
		mainGUI.SpeedTextObj = mainCtr.SpeedTextObj;
		mainGUI.PaperTex = new Texture2D("Paper");
		mainGUI.MaruTex = new Texture2D("Maru");
		mainGUI.MaruTexRed = new Texture2D("MaruRed");
		mainGUI.RandomTex = new Texture2D("Random");
		gameCtr.AddComponent<AppC_iOS>();
		gameCtr.AddComponent<AdMobCtl>().RemoveAddNum = 1;
		return gameCtr;
	}

	public static GameObject BuildAdMob()
	{
		GameObject sample = new GameObject("AdMobSample");
		sample.AddComponent<AdMobSample>();
		return sample;
	}

	/// <summary>
	/// A dancing object: InitialAnim with a step and an accent clip for each sound set, and looping
	/// 1 s clips.
	/// </summary>
	static GameObject Dancer(string name, float y, GameObject gameCtr, params string[] clipNames)
	{
		GameObject dancer = new GameObject(name);
		dancer.transform.localPosition.y = y;
		InitialAnim initialAnim = dancer.AddComponent<InitialAnim>();
		initialAnim.audioClip = Clips("Step");
		initialAnim.audioClipCrick = Clips("Accent");
		initialAnim.GameCtrObj = gameCtr;
		dancer.AddComponent<AudioSource>();
		Animation animation = dancer.AddComponent<Animation>();
		foreach (string clipName in clipNames)
		{
			animation.AddClip(new AnimationClip { length = 1f, loop = true }, clipName);
		}
		return dancer;
	}

	static AudioClip[] Clips(string name)
	{
		return new[] { new AudioClip(name + "A"), new AudioClip(name + "B") };
	}
}
