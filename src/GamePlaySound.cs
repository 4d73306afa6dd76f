using UnityEngine;

/// <summary>
/// The gameplay music. The HUD and the end-of-level scripts pause and resume it through
/// audio_Instance.
/// </summary>
public class GamePlaySound : MonoBehaviour {
    public static GamePlaySound audio_Instance;
    public AudioSource Audio;

    void Start()
    {
        audio_Instance = this;
        Audio = GetComponent<AudioSource>();
        Audio.Play();
    }
}
