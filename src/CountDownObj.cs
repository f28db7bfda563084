/*
 * Plays three step sounds during the countdown clip. Start adds animation events to the "Base"
 * clip, and each event calls PlayStepSound, which plays the clip picked by the last SoundSet
 * index.
 */
using UnityEngine;

[System.Serializable]
public class CountDownObj : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip[] audioClip;

	private int SoundSelect;

	public new virtual void Start()
	{
		InitCountDown();
	}

	public new virtual void Update()
	{
	}

	public virtual void InitCountDown()
	{
		UnityEngine.AnimationEvent evt7 = new UnityEngine.AnimationEvent();
		// Events sit at fixed fractions of the clip, so a 3-second clip fires them at about 0.4,
		// 1.4 and 2.4 seconds. AddEvent changes the clip itself, so a second call would duplicate
		// them.
		evt7.time = animation["Base"].clip.length * 0.133333f;
		evt7.functionName = "PlayStepSound";
		animation["Base"].clip.AddEvent(evt7);

		UnityEngine.AnimationEvent evt6 = new UnityEngine.AnimationEvent();
		evt6.time = animation["Base"].clip.length * 0.466666f;
		evt6.functionName = "PlayStepSound";
		animation["Base"].clip.AddEvent(evt6);

		UnityEngine.AnimationEvent evt8 = new UnityEngine.AnimationEvent();
		evt8.time = animation["Base"].clip.length * 0.799999f;
		evt8.functionName = "PlayStepSound";
		animation["Base"].clip.AddEvent(evt8);
	}

	public virtual void PlayStepSound()
	{
		audio.PlayOneShot(audioClip[SoundSelect]);
	}

	public virtual void SoundSet(int inputValue)
	{
		SoundSelect = inputValue;
	}
}
