/*
 * Runs a tempo-paced animation session with an optional time limit or beat limit, keeping its
 * settings in PlayerPrefs. Start seeds defaults on first run, loads the settings and registers
 * sound events on the Wanpopo clips and the Metero "Flick" clip. WanpopoAnimPlay runs a countdown
 * and then starts the chosen animation. After that, Update counts a time limit down, while
 * CountAnimNum, called by beat events, counts a beat limit. Either limit ends in WanpopoAnimStop
 * and a StartButtonON message. Objects are shown or hidden by setting their local y to 0 or -10.
 */
using System.Collections;

using Boo.Lang.Runtime;

using UnityEngine;

using UnityScript.Lang;

[System.Serializable]
public class MainCtr : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject WanpopoObj;

	public UnityEngine.GameObject WanpopoSurfaceObj;

	public UnityEngine.GameObject CountDownObj;

	public UnityEngine.GameObject ExplodeItaObj;

	public UnityEngine.GameObject MeteroObj;

	public UnityEngine.GUIText SpeedTextObj;

	public UnityEngine.GUIText TimeTextObj;

	/// <summary>
	/// Tempo 60 maps to a speed of 0.5, and each tempo step adds 1/120 (0.008333334).
	/// </summary>
	private float WanpopoAnimSpeed;

	private int SpeedTextValue;

	private string TextTmp;

	private float SliderValue;

	private int SoundType;

	private int FlashMode;

	private float Timer;

	private int TimerNum;

	/// <summary>
	/// Stores the beat limit at start so TimeToNum can show beats done out of the total.
	/// </summary>
	private int TimerNumStart;

	private bool TimerON;

	private bool TimerTimeON;

	private bool TimerNumON;

	/// <summary>
	/// Holds the seconds accumulated toward the next step of the texture sequence in Update.
	/// </summary>
	private float TimerTextAnim;

	private string PreTextTimerTime;

	private string AnimType;

	public UnityEngine.Texture2D[] WanpopoTex;

	private int NowTexNum;

	/// <summary>
	/// Counts steps of the texture sequence. Steps below 9 change the texture, reaching 9 triggers
	/// the explosion, and reaching 11 resets.
	/// </summary>
	private int AnimCount;

	private bool AnimStart;

	/// <summary>
	/// Values 1 to 4 pick a fixed animation, 5 shows the Metero object instead, and any other value
	/// picks at random.
	/// </summary>
	private int AnimMode;

	public MainCtr()
	{
		WanpopoAnimSpeed = 0.5f;
		SpeedTextValue = 60;
		SliderValue = 7.5f;
		FlashMode = 1;
		AnimType = "YokoYure";
	}

	public new virtual void Start()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install gets defaults before
		// LoadData reads them.
		if (UnityEngine.PlayerPrefs.GetInt("FirstCheck") != 1)
		{
			initializeSaveData();
		}
		LoadData();

		UnityEngine.Vector3 speedTextPosition = SpeedTextObj.transform.localPosition;
		// GUIText positions are in viewport units: x 0.5 is centred and x 10 lies outside the
		// view. This shows the tempo text and hides the timer text.
		speedTextPosition.x = 0.5f;
		SpeedTextObj.transform.localPosition = speedTextPosition;

		UnityEngine.Vector3 timeTextPosition = TimeTextObj.transform.localPosition;
		timeTextPosition.x = 10.0f;
		TimeTextObj.transform.localPosition = timeTextPosition;

		// Each call adds events to that clip, so registering a clip a second time would double its
		// sounds and beat counts.
		WanpopoObj.SendMessage("WanpopoInitialAnimations", "YokoYure");
		WanpopoObj.SendMessage("WanpopoInitialAnimations", "JumpA");
		WanpopoObj.SendMessage("WanpopoInitialAnimations", "DanceA");
		WanpopoObj.SendMessage("WanpopoInitialAnimations", "SMotion");
		MeteroObj.SendMessage("WanpopoInitialAnimations", "Flick");
	}

	public new virtual void Update()
	{
		if (TimerON && TimerTimeON)
		{
			// Only the time limit counts down here; the beat limit is counted in CountAnimNum.
			Timer -= UnityEngine.Time.deltaTime;
			string stringTimer = TimeToTime(Timer);
			// The text is assigned only when the m:ss string changes, which is about once per
			// second.
			if (PreTextTimerTime != stringTimer)
			{
				TimeTextObj.text = stringTimer;
			}
			PreTextTimerTime = stringTimer;
			// At zero or below, the session stops and the saved limit is reloaded so the next run
			// starts full.
			if (!(Timer > 0))
			{
				TimerON = false;
				WanpopoAnimStop();
				Timer = UnityBuiltins.parseFloat(UnityEngine.PlayerPrefs.GetString("textTimerTime"));
				TimeTextObj.text = TimeToTime(Timer);
				SendMessage("StartButtonON");
			}
		}

		int explodeAnimCount = 9;

		// Sets the step interval, in seconds, for the texture sequence.
		int delayValue = 60;

		if (AnimStart)
		{
			TimerTextAnim += UnityEngine.Time.deltaTime;
			if (!(TimerTextAnim <= delayValue))
			{
				// Steps with AnimCount 0 to 8 advance the textures to 1 through 8.
				// ChangeWanpopoTex clamps the index, so the ninth call stays on 8.
				if (AnimCount <= explodeAnimCount)
				{
					ChangeWanpopoTex();
				}

				TimerTextAnim = 0;
				AnimCount += 1;
				// The step that brings AnimCount to 9 runs the explosion block below in the same
				// frame, which raises the count to 10. The next step makes it 11, and this reset
				// restores texture 0 and the chosen animation. Mode 5 skips both blocks, so its
				// count keeps rising.
				if (AnimCount >= explodeAnimCount + 2 && AnimMode != 5)
				{
					AnimCount = 0;
					NowTexNum = 0;

					UnityEngine.Vector3 meteroPosition = MeteroObj.transform.localPosition;
					meteroPosition.y = -10;
					MeteroObj.transform.localPosition = meteroPosition;

					WanpopoSurfaceObj.renderer.material.mainTexture = WanpopoTex[NowTexNum];
					WanpopoObj.animation[AnimType].speed = WanpopoAnimSpeed;
					WanpopoObj.animation.CrossFade(AnimType, 0.15f);
				}
			}
			if (AnimCount == explodeAnimCount && AnimMode != 5)
			{
				UnityEngine.Vector3 explodePosition = ExplodeItaObj.transform.localPosition;
				explodePosition.y = 0.3f;
				ExplodeItaObj.transform.localPosition = explodePosition;

				ExplodeItaObj.SendMessage("ExplodeAnim");
				string animTypeTmp = "Down";
				NowTexNum = 0;

				UnityEngine.Vector3 meteroPosition = MeteroObj.transform.localPosition;
				meteroPosition.y = 0;
				MeteroObj.transform.localPosition = meteroPosition;

				WanpopoObj.animation[animTypeTmp].speed = WanpopoAnimSpeed;
				WanpopoObj.animation.CrossFade(animTypeTmp, 0.05f);
				UnityEngine.Debug.Log("Hit");
				AnimCount += 1;
			}
		}
	}

	public virtual void SelectAnimType()
	{
		if (AnimMode == 1)
		{
			AnimType = "YokoYure";
		}
		else if (AnimMode == 2)
		{
			AnimType = "JumpA";
		}
		else if (AnimMode == 3)
		{
			AnimType = "DanceA";
		}
		else if (AnimMode == 4)
		{
			AnimType = "SMotion";
		}
		else if (AnimMode == 5)
		{
			AnimType = "Down";
		}
		else
		{
			// With int arguments, Random.Range excludes the upper bound, so RandValue is 1 to 4
			// and the final else handles only 4.
			int RandValue = UnityEngine.Random.Range(1, 5);
			UnityEngine.Debug.Log(RuntimeServices.op_Addition("RandValue ===> ", (object)RandValue));
			if (RandValue == 1)
			{
				AnimType = "YokoYure";
			}
			else if (RandValue == 2)
			{
				AnimType = "JumpA";
			}
			else if (RandValue == 3)
			{
				AnimType = "DanceA";
			}
			else
			{
				AnimType = "SMotion";
			}
		}
		// Mode 5 raises Metero and lowers Wanpopo to y -10, and InitialAnim's y check then mutes
		// Wanpopo's events. Other modes do the reverse.
		if (AnimMode == 5)
		{
			UnityEngine.Vector3 meteroPosition = MeteroObj.transform.localPosition;
			meteroPosition.y = 0;
			MeteroObj.transform.localPosition = meteroPosition;

			UnityEngine.Vector3 wanpopoPosition = WanpopoObj.transform.localPosition;
			wanpopoPosition.y = -10;
			WanpopoObj.transform.localPosition = wanpopoPosition;

			MeteroObj.animation.Play("MetoroStop");
		}
		else
		{
			UnityEngine.Vector3 meteroPosition = MeteroObj.transform.localPosition;
			meteroPosition.y = -10;
			MeteroObj.transform.localPosition = meteroPosition;

			UnityEngine.Vector3 wanpopoPosition = WanpopoObj.transform.localPosition;
			wanpopoPosition.y = 0;
			WanpopoObj.transform.localPosition = wanpopoPosition;
		}
	}

	public virtual System.Collections.IEnumerator WanpopoAnimPlay()
	{
		LoadData();
		// The sound choice is pushed before PlayCountDown so the countdown's step sounds already
		// use it.
		WanpopoObj.SendMessage("SoundSet", SoundType);
		MeteroObj.SendMessage("SoundSet", SoundType);
		this.CountDownObj.SendMessage("SoundSet", SoundType);
		PlayCountDown();
		TempoTexCheck();
		SendMessage("StopButtonON");
		SelectAnimType();
		// Waits out the countdown. TimerON is set only after this wait, so the time limit excludes
		// the countdown.
		yield return new UnityEngine.WaitForSeconds(3.13333f);
		WanpopoObj.animation[AnimType].speed = WanpopoAnimSpeed;
		WanpopoObj.animation.CrossFade(AnimType, 1.0f);
		MeteroObj.animation["Flick"].speed = WanpopoAnimSpeed;
		MeteroObj.animation.Play("Flick");
		SendMessage("StopButtonON");
		TimerON = true;
	}

	public virtual void WanpopoAnimStop()
	{
		// Saving FirstCheck and the current tempo lets LoadData restore this tempo on the next
		// run.
		UnityEngine.PlayerPrefs.SetInt("FirstCheck", 1);
		UnityEngine.PlayerPrefs.SetInt("Tempo", SpeedTextValue);

		AnimCount = 0;

		UnityEngine.Vector3 meteroPosition = MeteroObj.transform.localPosition;

		if (AnimMode != 5)
		{
			meteroPosition.y = -10;
		}
		else
		{
			meteroPosition.y = 0;
		}
		MeteroObj.transform.localPosition = meteroPosition;

		WanpopoObj.animation.CrossFade("BasePose", 0.3f);
		MeteroObj.animation.Play("MetoroStop");
		TimerON = false;
	}

	public virtual void WanpopoAnimPause()
	{
	}

	public virtual void WanpopoAnimPlus()
	{
		// Each call adds one tempo step, so tempo 61 gives a speed of 0.508333. Neither this
		// method nor WanpopoAnimMainus clamps the value.
		WanpopoAnimSpeed += 0.008333334f;
		WanpopoObj.animation[AnimType].speed = WanpopoAnimSpeed;
		MeteroObj.animation["Flick"].speed = WanpopoAnimSpeed;
		SpeedTextValue += 1;
		TextTmp = (string)(RuntimeServices.op_Addition(string.Empty, (object)SpeedTextValue));
		SpeedTextObj.text = TextTmp;
	}

	public virtual void WanpopoAnimMainus()
	{
		WanpopoAnimSpeed -= 0.008333334f;
		WanpopoObj.animation[AnimType].speed = WanpopoAnimSpeed;
		MeteroObj.animation["Flick"].speed = WanpopoAnimSpeed;
		SpeedTextValue -= 1;
		TextTmp = (string)(RuntimeServices.op_Addition(string.Empty, (object)SpeedTextValue));
		SpeedTextObj.text = TextTmp;
	}

	public virtual void PlayCountDown()
	{
		this.CountDownObj.animation.Play("Base");
	}

	public virtual void TempoTexCheck()
	{
		// With neither limit active, shows the tempo text and hides the timer text; otherwise the
		// positions set by TimerTimeSet or TimerNumSet stay.
		if (!TimerTimeON && !TimerNumON)
		{
			UnityEngine.Vector3 speedTextPosition = SpeedTextObj.transform.localPosition;
			speedTextPosition.x = 0.5f;
			SpeedTextObj.transform.localPosition = speedTextPosition;

			UnityEngine.Vector3 timeTextPosition = TimeTextObj.transform.localPosition;
			timeTextPosition.x = 10.0f;
			TimeTextObj.transform.localPosition = timeTextPosition;
		}
	}

	public virtual void TimerTimeSet(int inputTimerTime)
	{
		// Selects the time limit, clears the beat limit and swaps which text is in view.
		TimerTimeON = true;
		TimerNumON = false;
		UnityEngine.Vector3 speedTextPosition = SpeedTextObj.transform.localPosition;
		speedTextPosition.x = 10.0f;
		SpeedTextObj.transform.localPosition = speedTextPosition;

		UnityEngine.Vector3 timeTextPosition = TimeTextObj.transform.localPosition;
		timeTextPosition.x = 0.5f;
		TimeTextObj.transform.localPosition = timeTextPosition;

		Timer = UnityBuiltins.parseFloat(inputTimerTime);
		TimeTextObj.text = TimeToTime(Timer);
	}

	public virtual void TimerNumSet(int inputTimerNum)
	{
		TimerTimeON = false;
		TimerNumON = true;
		UnityEngine.Vector3 speedTextPosition = SpeedTextObj.transform.localPosition;
		speedTextPosition.x = 10.0f;
		SpeedTextObj.transform.localPosition = speedTextPosition;

		UnityEngine.Vector3 timeTextPosition = TimeTextObj.transform.localPosition;
		timeTextPosition.x = 0.5f;
		TimeTextObj.transform.localPosition = timeTextPosition;

		TimerNum = inputTimerNum;
		TimerNumStart = inputTimerNum;
		TimeTextObj.text = TimeToNum(TimerNum);
	}

	public virtual string TimeToNum(int timeNumCount)
	{
		// Shows beats done over the total: with a start of 20 and 15 left, the text is "5/20".
		return (string)(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)((timeNumCount - TimerNumStart) * -1), "/"), (object)TimerNumStart));
	}

	public virtual string TimeToTime(float timeCount)
	{
		string stringSecond = null;
		// Seconds come from the argument and minutes from the Timer field. With both at 125, the
		// result is "2:05".
		int second = UnityBuiltins.parseInt(timeCount) % 60 % 60;
		if (second < 10)
		{
			stringSecond = (string)(RuntimeServices.op_Addition("0", (object)second));
		}
		else
		{
			stringSecond = (string)(RuntimeServices.op_Addition(string.Empty, (object)second));
		}
		int min = UnityBuiltins.parseInt(Timer) / 60 % 60;
		return (string)(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)min, ":"), stringSecond));
	}

	public virtual void CountAnimNum()
	{
		// Called through SendMessage by InitialAnim.CountAnim for each step event on a visible
		// object; ignored unless the beat limit is active.
		if (TimerNumON)
		{
			TimerNum -= 1;
			TimeTextObj.text = TimeToNum(TimerNum);
			if (TimerNum <= 0)
			{
				TimerON = false;
				WanpopoAnimStop();
				TimerNum = UnityBuiltins.parseInt(UnityEngine.PlayerPrefs.GetString("textTimerNum"));
				TimeTextObj.text = TimeToNum(TimerNum);
				SendMessage("StartButtonON");
			}
		}
	}

	public virtual void LoadData()
	{
		// Until FirstCheck is 1, only the volume and AnimMode are read. Start writes FirstCheck
		// before calling this.
		if (UnityEngine.PlayerPrefs.GetInt("FirstCheck") == 1)
		{
			int tempo = UnityEngine.PlayerPrefs.GetInt("Tempo");
			// For example, tempo 72 gives 0.5 + 12 × 0.008333334 = 0.6.
			WanpopoAnimSpeed = 0.5f + (UnityBuiltins.parseFloat(tempo) - 60f) * 0.008333334f;
			SpeedTextValue = tempo;
			TextTmp = (string)(RuntimeServices.op_Addition(string.Empty, (object)SpeedTextValue));
			SpeedTextObj.text = TextTmp;
			int haku = UnityEngine.PlayerPrefs.GetInt("Haku");
			// A saved Haku of 0 becomes 100000000, so the crick sound in InitialAnim practically
			// never plays.
			if (haku != 0)
			{
				WanpopoObj.SendMessage("LoadHaku", haku);
			}
			if (haku == 0)
			{
				WanpopoObj.SendMessage("LoadHaku", 100000000);
			}
			if (haku != 0)
			{
				MeteroObj.SendMessage("LoadHaku", haku);
			}
			if (haku == 0)
			{
				MeteroObj.SendMessage("LoadHaku", 100000000);
			}
			SliderValue = UnityEngine.PlayerPrefs.GetFloat("SoundValue");
			string textTimerTime = UnityEngine.PlayerPrefs.GetString("textTimerTime");
			string textTimerNum = UnityEngine.PlayerPrefs.GetString("textTimerNum");
			// "--" marks an unused limit, and a time limit takes precedence over a beat limit.
			if (textTimerTime != "--")
			{
				TimerTimeSet(UnityBuiltins.parseInt(textTimerTime));
			}
			else if (textTimerNum != "--")
			{
				TimerNumSet(UnityBuiltins.parseInt(textTimerNum));
			}
			else
			{
				TimerTimeON = false;
				TimerNumON = false;
			}
			SendMessage("TimerCheck");
			bool timerONCheckFG;
			if (textTimerTime == "--" && textTimerNum == "--")
			{
				timerONCheckFG = false;
			}
			else
			{
				timerONCheckFG = true;
			}
			SendMessage("TimerONCheckGUI", timerONCheckFG);
			string[] sendStrings = null;
			sendStrings = new string[] { textTimerTime, textTimerNum };
			SendMessage("textTimerSetGUI", sendStrings);
			SoundType = UnityEngine.PlayerPrefs.GetInt("SoundType");
			FlashMode = UnityEngine.PlayerPrefs.GetInt("FlashMode");
		}
		// The default SoundValue of 7.5 gives a volume of 0.75.
		UnityEngine.AudioListener.volume = SliderValue * 0.1f;
		// initializeSaveData never writes AnimMode, so until it is saved GetInt returns 0 and
		// SelectAnimType picks at random.
		AnimMode = UnityEngine.PlayerPrefs.GetInt("AnimMode");
	}

	public virtual void initializeSaveData()
	{
		UnityEngine.PlayerPrefs.SetInt("FirstCheck", 1);
		UnityEngine.PlayerPrefs.SetInt("Tempo", 60);
		UnityEngine.PlayerPrefs.SetInt("Haku", 5);
		UnityEngine.PlayerPrefs.SetString("textTimerTime", "--");
		UnityEngine.PlayerPrefs.SetString("textTimerNum", "--");
		UnityEngine.PlayerPrefs.SetFloat("SoundValue", 7.5f);
		UnityEngine.PlayerPrefs.SetInt("SoundType", 0);
		UnityEngine.PlayerPrefs.SetInt("FlashMode", 1);
	}

	public virtual void ChangeWanpopoTex()
	{
		NowTexNum += 1;
		// Index 8 is read here, so WanpopoTex needs at least nine entries.
		if (NowTexNum > 8)
		{
			NowTexNum = 8;
		}
		WanpopoSurfaceObj.renderer.material.mainTexture = WanpopoTex[NowTexNum];
	}

	public virtual void ChangeWanpopoTexReset()
	{
		// Returns the sequence to texture 0 and halts it until ChangeWanpopoTexStart runs.
		NowTexNum = 0;
		AnimCount = 0;
		WanpopoSurfaceObj.renderer.material.mainTexture = WanpopoTex[NowTexNum];
		AnimStart = false;
	}

	public virtual void ChangeWanpopoTexStart()
	{
		AnimStart = true;
	}

	public virtual void SetAnimMode(int Invalue)
	{
		AnimMode = Invalue;
	}
}
