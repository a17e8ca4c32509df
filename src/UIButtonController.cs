/*
 * Runs the in-game buttons: the settings, pause and game-over pages, restarting the level or
 * leaving to the Level scene, and the same PlayerPrefs toggles as the splash menu. Opening
 * settings hides the pause or game-over page and records which one in the activatePage preference.
 * The back button reads that preference to restore the page and to reapply the chosen control
 * layout. In levels 11 to 15 a siren follows the music setting.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIButtonController : MonoBehaviour {

	//Game Screens
	public AudioSource sourceSiren;
	public AudioClip clipSiren;
	public GameObject settingsPage, pausePage, gameoverPage;
	public GameObject accButton,revButton,steeringButton, controlLeft;
	public Button sound, music, selectLeft, selectRight;
	public Sprite sound_on, sound_off, music_on, music_off, select_on, select_off;
	private int intSound,intMusic,intSelection;
	private string strPages;

	private BackgroundAudioManager audioBackground;

	// Use this for initialization
	public void Start () {
		intMusic = PlayerPrefs.GetInt ("music");
		// Needs an object tagged AUDIO in the scene. clickMusic calls the manager cached here.
		audioBackground = GameObject.FindWithTag ("AUDIO").GetComponent<BackgroundAudioManager> ();

		// Siren levels are matched by exact scene name. The same five-name check is repeated in
		// clickMusic, so any change must be made in all three places.
		if (SceneManager.GetActiveScene ().name == "parking_lot_level11"
			|| SceneManager.GetActiveScene ().name == "parking_lot_level12"
			|| SceneManager.GetActiveScene ().name == "parking_lot_level13"
			|| SceneManager.GetActiveScene ().name == "parking_lot_level14"
			|| SceneManager.GetActiveScene ().name == "parking_lot_level15") {
			// Starts the siren only when music is on, meaning 0, which includes a key that was
			// never set.
			if (intMusic == 0) {
				sourceSiren.clip = clipSiren;
				sourceSiren.Play ();
			}
		}
	}
		
	public void clickOnRateUs()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.mellania.parkingmayhem");
	}

	public void clickOnGameoverGarage()
	{
		// Time scale carries across scene loads, so it is reset to 1 here. LoadScene completes
		// later, so setting the scale after the call still applies before the new scene runs.
		SceneManager.LoadScene ("Level");
		Time.timeScale = 1f;
	}

	public void clickRetry()
	{
		intSelection = PlayerPrefs.GetInt ("selection");

		// Selection 0 shows the accelerate, reverse and steering objects. Selection 1 shows only
		// controlLeft. Any other value leaves all four as they are.
		if (intSelection == 1) {
			accButton.SetActive (false);
			revButton.SetActive (false);
			steeringButton.SetActive (false);
			controlLeft.SetActive (true);
		} else if (intSelection == 0) {
			accButton.SetActive (true);
			revButton.SetActive (true);
			steeringButton.SetActive (true);
			controlLeft.SetActive (false);
		}

		// Reloads the current scene by name, then restores normal time as clickOnGameoverGarage
		// does.
		SceneManager.LoadScene (SceneManager.GetActiveScene().name);
		Time.timeScale = 1f;
	}


		
	public void clickOnSettings()
	{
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

		if (intSelection == 0) {
			selectLeft.image.sprite = select_on;
			selectRight.image.sprite = select_off;
		}
		if (intSelection == 1) {
			selectLeft.image.sprite = select_off;
			selectRight.image.sprite = select_on;
		}

		// If both pages are active, gameover is written last and wins. If neither is active, the
		// previously saved value stays.
		if (pausePage.activeSelf) {
			pausePage.SetActive (false);
			PlayerPrefs.SetString ("activatePage", "pause");
			PlayerPrefs.Save ();
		}
		if (gameoverPage.activeSelf) {
			gameoverPage.SetActive (false);
			PlayerPrefs.SetString ("activatePage", "gameover");
			PlayerPrefs.Save ();
		}

		settingsPage.SetActive (true);
	}
		
	public void clickOnSettingsBack()
	{
		strPages = PlayerPrefs.GetString ("activatePage");
		intSelection = PlayerPrefs.GetInt ("selection");



		// Reopens the page that clickOnSettings hid. An empty or unknown value reopens neither
		// page.
		if (strPages == "pause") {
			pausePage.SetActive (true);
		} else if (strPages == "gameover") {
			gameoverPage.SetActive (true);
		}

		// Reapplies the control layout, because the player may have changed it on the settings
		// page.
		if (intSelection == 1) {
			accButton.SetActive (false);
			revButton.SetActive (false);
			steeringButton.SetActive (false);
			controlLeft.SetActive (true);
		} else if (intSelection == 0) {
			accButton.SetActive (true);
			revButton.SetActive (true);
			steeringButton.SetActive (true);
			controlLeft.SetActive (false);
		}
			
		settingsPage.SetActive (false);
	}

	public void clickSound()
	{
		intSound = PlayerPrefs.GetInt ("sound");
		// Both checks use the value read before writing, so one press flips 0 to 1 or 1 to 0 and
		// never both.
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
		if (intMusic == 0) {
			music.image.sprite = music_off;
			audioBackground.StopBack ();
			// In siren levels the siren stops with the music, which keeps it consistent with
			// Start, where it only plays while music is on.
			if (SceneManager.GetActiveScene ().name == "parking_lot_level11"
				|| SceneManager.GetActiveScene ().name == "parking_lot_level12"
				|| SceneManager.GetActiveScene ().name == "parking_lot_level13"
				|| SceneManager.GetActiveScene ().name == "parking_lot_level14"
				|| SceneManager.GetActiveScene ().name == "parking_lot_level15") {
				sourceSiren.Stop ();
			}
			PlayerPrefs.SetInt ("music", 1);
			PlayerPrefs.Save ();
		}

		if (intMusic == 1) {
			music.image.sprite = music_on;
			audioBackground.PlayBack ();
			if (SceneManager.GetActiveScene ().name == "parking_lot_level11"
				|| SceneManager.GetActiveScene ().name == "parking_lot_level12"
				|| SceneManager.GetActiveScene ().name == "parking_lot_level13"
				|| SceneManager.GetActiveScene ().name == "parking_lot_level14"
				|| SceneManager.GetActiveScene ().name == "parking_lot_level15") {
				// Resumes the siren together with the background music in the same five levels.
				sourceSiren.Play ();
			}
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
