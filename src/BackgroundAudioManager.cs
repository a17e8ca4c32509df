using UnityEngine;

/// <summary>
/// The menu music on the object tagged "AUDIO". It is kept across scenes, and "music" uses 0 for on
/// and 1 for off, as on the splash screen.
/// </summary>
public class BackgroundAudioManager : MonoBehaviour {

	private AudioSource audioBackground;

	void Awake () {
		DontDestroyOnLoad (gameObject);
		audioBackground = GetComponent<AudioSource> ();
	}

	void Start () {
		if (PlayerPrefs.GetInt ("music") == 0) {
			audioBackground.Play ();
		}
	}

	public void PlayBack()
	{
		if (!audioBackground.isPlaying) {
			audioBackground.Play ();
		}
	}

	public void StopBack()
	{
		audioBackground.Stop ();
	}
}
