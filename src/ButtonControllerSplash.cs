/*
 * Runs the splash menu: starting the game, switching between the splash and settings pages, and
 * toggling the sound, music and control-layout preferences. Each preference is an int in
 * PlayerPrefs, written and saved on every click, so other scenes read the same keys. For sound and
 * music, 1 means off and 0 means on, and 0 is also what a missing key reads as. For selection, 0
 * is the left layout and 1 the right.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonControllerSplash : MonoBehaviour {


	//Splash Screens
	public GameObject settingsPage, splashPage;
	public Button sound, music, selectLeft, selectRight;
	public Sprite sound_on, sound_off, music_on, music_off, select_on, select_off;
	private int intSound, intMusic;
	private int intSelection, intSelectLeft, intSelectRight;

	private BackgroundAudioManager audioBackground;

	// Use this for initialization
	public void Start () {
		// Caches the audio manager that clickMusic uses. If no object is tagged AUDIO, FindWithTag
		// returns null and this line throws.
		audioBackground = GameObject.FindWithTag ("AUDIO").GetComponent<BackgroundAudioManager> ();

		intMusic = PlayerPrefs.GetInt ("music");
	}

	public void clickOnPlay()
	{
		SceneManager.LoadScene ("Level");
	}
		
	public void clickOnSettings()
	{
		// Reads every value fresh, so the icons match what any scene last saved rather than this
		// instance's fields.
		intSound = PlayerPrefs.GetInt ("sound");
		intMusic = PlayerPrefs.GetInt ("music");
		intSelection = PlayerPrefs.GetInt ("selection");

		if (intSound == 1) {
			sound.image.sprite = sound_off;
		} else {
			sound.image.sprite = sound_on;
		}

		if (intMusic == 1) {
			music.image.sprite = music_off;
		} else {
			music.image.sprite = music_on;
		}

		// A selection other than 0 or 1 leaves both select icons as they were.
		if (intSelection == 0) {
			selectLeft.image.sprite = select_on;
			selectRight.image.sprite = select_off;
		}
		if (intSelection == 1) {
			selectLeft.image.sprite = select_off;
			selectRight.image.sprite = select_on;
		}

		settingsPage.SetActive (true);
		splashPage.SetActive (false);
	}

		
	public void clickOnSettingsBack()
	{
		settingsPage.SetActive (false);
		splashPage.SetActive (true);
	}

	public void clickOnRateUs()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.mellania.parkingmayhem");
	}

	public void clickSound()
	{
		intSound = PlayerPrefs.GetInt ("sound");
		// Both checks test the value read before the write, so only one branch runs. For example,
		// 0 becomes 1 (off), and the second check still sees 0. Any other stored value changes
		// nothing.
		if (intSound == 0) {
			sound.image.sprite = sound_off;
			PlayerPrefs.SetInt ("sound", 1);
			PlayerPrefs.Save ();
		}

		if (intSound == 1) {
			sound.image.sprite = sound_on;
			PlayerPrefs.SetInt ("sound", 0);
			PlayerPrefs.Save ();
		}
	}

	public void clickMusic()
	{
		intMusic = PlayerPrefs.GetInt ("music");
		// This is the same single-branch toggle as clickSound, and it also stops or restarts the
		// background music.
		if (intMusic == 0) {
			music.image.sprite = music_off;
			audioBackground.StopBack ();
			PlayerPrefs.SetInt ("music", 1);
			PlayerPrefs.Save ();
		}

		if (intMusic == 1) {
			music.image.sprite = music_on;
			audioBackground.PlayBack ();
			PlayerPrefs.SetInt ("music", 0);
			PlayerPrefs.Save ();
		}
	}

	public void clickSelectLeft()
	{
		selectLeft.image.sprite = select_on;
		selectRight.image.sprite = select_off;
		PlayerPrefs.SetInt ("selection", 0);
		PlayerPrefs.Save ();
	}

	public void clickSelectRight()
	{
		selectRight.image.sprite = select_on;
		selectLeft.image.sprite = select_off;
		PlayerPrefs.SetInt ("selection", 1);
		PlayerPrefs.Save ();
	}
}
