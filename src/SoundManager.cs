/*
 * Holds one global SoundManager for button clicks and effect clips, each played by setting a clip
 * on an AudioSource and restarting it.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	public static SoundManager instance;
	public AudioSource soundManagerAudioSource;
	public AudioSource generalButtonAudioSource;

	public AudioClip generalButtonClip;
	public AudioClip typewriter;
	public AudioClip humanHit;
	public AudioClip humanDeath;
	public AudioClip pickUp;

	void Start () {
		// instance is set in Start, so calls made before then find null, which is why callers
		// check for it. If several managers exist, the last Start wins.
		instance = this;
	}
	void Update () {

	}
	public void playGenralButtonSound()
	{
		// Clicks use their own source, so a click does not cut off an effect clip playing on
		// soundManagerAudioSource.
		generalButtonAudioSource.clip = generalButtonClip;
		generalButtonAudioSource.Play ();
	}
	public void playHumanHitButtonSound()
	{
		soundManagerAudioSource.volume = 1.0f;
		soundManagerAudioSource.clip = humanHit;
		soundManagerAudioSource.Play ();
	}
	public void playHumenDeath()
	{
		soundManagerAudioSource.volume = 1.0f;
		soundManagerAudioSource.clip = humanDeath;
		soundManagerAudioSource.Play ();
	}
	public void playTypeWriter()
	{
		// Typewriter plays at half volume, which is why the other effects set volume back to 1
		// each time.
		soundManagerAudioSource.volume = 0.5f;
		soundManagerAudioSource.clip = typewriter;
		soundManagerAudioSource.Play ();
	}
	public void pickUpItem()
	{
		soundManagerAudioSource.volume = 1.0f;
		soundManagerAudioSource.clip = pickUp;
		soundManagerAudioSource.Play ();
	}
}
