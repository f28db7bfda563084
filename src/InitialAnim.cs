/*
 * Adds sound and beat events to a named clip on this object and handles them. Each clip gets
 * PlayStepSound and PlayCrickSound at its start and its midpoint, so one pass fires each twice.
 * Step events play a sound and report a beat to GameCtrObj's CountAnimNum. Crick events sound only
 * on every ClickValue-th call. At a local y of -5 or lower, sounds and beat reports are skipped.
 */
using UnityEngine;

[System.Serializable]
public class InitialAnim : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip[] audioClip;

	public UnityEngine.AudioClip[] audioClipCrick;

	private int SoundSelect;

	public UnityEngine.GameObject GameCtrObj;

	private int animCount;

	private int ClickValue;

	private string AnimType;

	public InitialAnim()
	{
		ClickValue = 3;
		AnimType = "YokoYure";
	}

	public new virtual void Start()
	{
	}

	public new virtual void Update()
	{
	}

	public virtual void WanpopoInitialAnimations(string AnimTypeInput)
	{
		AnimType = AnimTypeInput;
		UnityEngine.AnimationEvent evt7 = new UnityEngine.AnimationEvent();
		evt7.time = 0.0f;
		evt7.functionName = "PlayStepSound";
		// AddEvent alters the clip itself, so registering a clip name twice would double all of
		// its events.
		animation[AnimType].clip.AddEvent(evt7);

		UnityEngine.AnimationEvent evt6 = new UnityEngine.AnimationEvent();
		evt6.functionName = "PlayStepSound";
		evt6.time = animation[AnimType].clip.length / 2;
		animation[AnimType].clip.AddEvent(evt6);

		UnityEngine.AnimationEvent evt8 = new UnityEngine.AnimationEvent();
		evt8.functionName = "PlayCrickSound";
		evt8.time = 0.0f;
		animation[AnimType].clip.AddEvent(evt8);

		UnityEngine.AnimationEvent evt4 = new UnityEngine.AnimationEvent();
		evt4.functionName = "PlayCrickSound";
		evt4.time = animation[AnimType].clip.length / 2;
		animation[AnimType].clip.AddEvent(evt4);
	}

	public virtual void PlayStepSound()
	{
		float positionY = transform.localPosition.y;
		if (!(positionY <= -5))
		{
			audio.PlayOneShot(audioClip[SoundSelect]);
		}
		CountAnim();
	}

	public virtual void PlayCrickSound()
	{
		float positionY = transform.localPosition.y;
		// The counter advances even while the object is lowered. With ClickValue 3, the third,
		// sixth, ninth calls sound.
		animCount += 1;
		if (animCount >= ClickValue)
		{
			if (!(positionY <= -5))
			{
				audio.PlayOneShot(audioClipCrick[SoundSelect]);
			}
			animCount = 0;
		}
	}

	public virtual void LoadHaku(int TmpinputValue)
	{
		ClickValue = TmpinputValue;
	}

	public virtual void CountAnim()
	{
		float positionY = transform.localPosition.y;
		if (!(positionY <= -5))
		{
			this.GameCtrObj.SendMessage("CountAnimNum");
		}
	}

	public virtual void SoundSet(int inputValue)
	{
		SoundSelect = inputValue;
	}
}
