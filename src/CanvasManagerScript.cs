using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives the in-level HUD: the first-level tutorial sequence, the countdown, pause and game-over
/// panels, and the star award. Tutorial steps are handed between scripts through the PlayerPrefs
/// keys gasTutorialLive, accTutorialLive, steeringTutorialLive and showTutorial, so those key names
/// must match the car control script exactly.
/// </summary>
public class CanvasManagerScript : MonoBehaviour {

    //Win and beep sounds
    public AudioSource sourceWin;
    public AudioClip clipWin;
    public AudioSource sourceBeep;
    public AudioClip clipBeep;

    // Create delegate for events 
    public delegate void TimeOver(); //Timer is over
    public delegate void EndOfTutorial(); //Tutorial is over
    public delegate void ReleaseReverse(); //Release to continue to the steering

    //Pause and GameOver panels, needs to be active.
    public GameObject Pause;
    public GameObject GameOver;

    //Assigning the countdown UI Text to change.
    public Text countdown;

    //Check durations of time
    private float levelTime;

    //Scene manager script
    private SceneManagerScript sceneManager;

    //Game and other timers 
    public float startTime;
    private float timeInSec;

    //Cleared level images, needs to be active for the animation to work.
    public GameObject levelCleared;
    public GameObject starEffect01;
    public GameObject starEffect02;
    public GameObject starEffect03;
    public GameObject star01;
    public GameObject star02;
    public GameObject star03;
    private int gameOverTime;
    private int totalTime;

    //Image that will be made active and fade to black at the start of the scene.
    public GameObject imageFade;
    //The fade image for the game start.
    public Image fadeImage;
    //These delays are for the tutorial Timers. The delays were done for safe measure if it malfuncions, it will be able to see a distinct glitch.
    private int delayGasOn;
    private int delayGasOff;
    private int delayAccOn;
    private int delayAccOff;
    private int delaySteeringOff;
    private int delaySteeringOn;
    private int delayArrowOn;
    private int delayArrowOff;
    private int delayTimerOn;
    private int delayTimerOff;
    //Speed of image fade
    public float fadeSpeed;
    private bool fadeTutorial;
    // All of these are tutorial images for each tutorial step. Live shows that these are the images for the right control and Live Left shows these are the tutorial images for the Left control
    public GameObject gasTutorialLive;
    public GameObject brakeTutorialLive;
    public GameObject steeringTutorialLive;
    public GameObject arrowTutorialLive;
    public GameObject timerTutorialLive;
    public GameObject gasTutorialLiveLeft;
    public GameObject brakeTutorialLiveLeft;
    public GameObject steeringTutorialLiveLeft;
    private int gasTutorial;
    private int accTutorial;
    private int steeringTutorial;
    private int arrowTutorial;
    private int timerTutorial;
    //Two arrow and timer variables. StopArrowTimer stops the Corountine. True is that the timer has stopped.
    private int stopArrowTimer;
    private bool arrowTimer;
    // Music values
    private int intSound;
    private int intMusic;
    //Control selection
    private int intSelection;
    //Showtutorial is yet to have been completed.
    private int intShowTutorial;
    //Control ui for the right and the left controls.
    public GameObject accButton;
    public GameObject revButton;
    public GameObject steeringButton;
    public GameObject controlLeft;
    //Skip button for the game.
    public GameObject skipTutorial;
    //Background manager
    private BackgroundAudioManager audioBackground;

    //Fade the image if the tutorial completes on time before the timer.
    private bool stopFade;

    //Game Over delegates
    public static event TimeOver OnTimeOver;
    public static event EndOfTutorial OnEndOfTutorial;
    public static event ReleaseReverse OnTutorialReleaseReverse;

    //Subscribes to OnCallGameOver delegate which notifies the players of game result - scenemanager
    private void OnEnable()
    {
        // Subscribed in OnEnable and removed in OnDisable so a destroyed canvas from a previous
        // scene is never called through the static event.
        SceneManagerScript.OnCallGameOver += this.onGameOver;
    }

    //Unsubscribes to OnCallGameOver delegate which notifies the players of game result - scenemanager
    private void OnDisable()
    {
        SceneManagerScript.OnCallGameOver -= this.onGameOver;
    }
    // Use this for initialization


    void Start () {
        //Assigning and confirming earlier variables
        audioBackground = GameObject.FindWithTag("AUDIO").GetComponent<BackgroundAudioManager>();
        //Preferences are enabled to be used in different scenes.
        intSelection = PlayerPrefs.GetInt("selection");
        intMusic = PlayerPrefs.GetInt("music");

        sourceWin.clip = clipWin;
        //Skip button disabled which is going to enable in the tutorials.
        skipTutorial.SetActive(false);
        //Setting an image fade to be prepared for tutorials if it is the first level
        if (SceneManager.GetActiveScene().name == "parking_lot_level01")
        {
            imageFade.SetActive(true);
            fadeImage.color = Color.clear;
        }
        else
        {
            //Disable the image fade if not first level to be used another level.
            imageFade.SetActive(false);
        }
        //Checks control selection.
        if (intSelection == 1)
        {
            //If the value of intSelection is 1, it will have used the controls on the left. Therefore it disables the controls on the right and enables the aligned controls for the left. 
            accButton.SetActive(false);
            revButton.SetActive(false);
            steeringButton.SetActive(false);
            controlLeft.SetActive(true);
        }
        else if(intSelection == 0) {
            //Otherwise the controls are on the right and the appropriate controls are enabled.
            accButton.SetActive(true);
            revButton.SetActive(true);
            steeringButton.SetActive(true);
            controlLeft.SetActive(false);
        }
        // Get the SceneManager
        sceneManager = GameObject.Find("SceneManager").GetComponent<SceneManagerScript>();

        // set the start time for the level
        levelTime = sceneManager.LevelTime;   // the level's time
        // LevelTime is taken as minutes, so a LevelTime of 1.5 gives 90 seconds on the countdown.
        timeInSec = levelTime * 60;
        // The full starting time is kept so the star thresholds can be measured against it after
        // timeInSec has counted down.
        totalTime = (int)timeInSec;
        // disable the panels
        Pause.SetActive(false);
        GameOver.SetActive(false);

        // Level beep sound audio clip to play.
        sourceBeep.clip = clipBeep;
        //Stars are hidden until the level is cleared.
        star01.SetActive(false);
        star02.SetActive(false);
        star03.SetActive(false);
        starEffect01.SetActive(false);
        starEffect02.SetActive(false);
        starEffect03.SetActive(false);
        //Preferences for tutorial are assigned for all the tutorials. These preferences are only 1 or 0. They can be converted to a yes or no when loading.
        PlayerPrefs.SetInt("gasTutorialLive", 1);
        PlayerPrefs.Save();
        PlayerPrefs.SetInt("accTutorialLive", 0);
        PlayerPrefs.Save();
        PlayerPrefs.SetInt("steeringTutorialLive", 0);
        PlayerPrefs.Save();
        PlayerPrefs.SetInt("arrowTutorialLive", 0);
        PlayerPrefs.Save();
        PlayerPrefs.SetInt("timerTutorialLive", 0);
        PlayerPrefs.Save();
        //Arrow timer is a bool that checks if it is to load a tutorial step after an earlier one has finished.
        arrowTimer = true;
        //Showtutorial  is called here to check if the game continues and to load timer, lose time and if not to stop fade etc.
        intShowTutorial = PlayerPrefs.GetInt("showTutorial");
        // Once the tutorial is done, the countdown starts at once. Otherwise it starts only after
        // ArrowTimer or SkipTutorial, so the clock does not run while the tutorial is on screen.
        if (intShowTutorial == 1)
        {
            //Lose time is instantly called if the tutorial is completed.
            StartCoroutine(LoseTime());
        }

        //If the tutorial isnt completed, stopFade is true so the image fades once it completes, otherwise it is false.
        if (intShowTutorial == 0)
        {
            stopFade = true;
        }
        else {
            stopFade = false;
            //Make the image fade inactive.
            imageFade.SetActive(false);
        }
    }

    void Update () {

        //Values of music and if the tutorial still prevails in updates.
        intSound = PlayerPrefs.GetInt("sound");
        // Read every frame because ArrowTimer and SkipTutorial change this key while the scene is
        // running.
        intShowTutorial = PlayerPrefs.GetInt("showTutorial");

        //IF the tutorial is not completed yet.
        if (intShowTutorial == 0)
        {
            //Disable the imageFade which is covering the screen and the fade tutorial image and enable the skipTutorial image.
            imageFade.SetActive(false);
            skipTutorial.SetActive(true);
                //Get int values that are 1 or 0 for each step for the tutorial.
                if (SceneManager.GetActiveScene().name == "parking_lot_level01")
                {
                    if (intSelection == 0)
                {
                    gasTutorial = PlayerPrefs.GetInt("gasTutorialLive");
                    accTutorial = PlayerPrefs.GetInt("accTutorialLive");
                    steeringTutorial = PlayerPrefs.GetInt("steeringTutorialLive");
                    arrowTutorial = PlayerPrefs.GetInt("arrowTutorialLive");
                    timerTutorial = PlayerPrefs.GetInt("timerTutorialLive");
                    
                    //The values are taken and compared here. If they are to be shown in  the game, they will be made active.

                    //Assigned to enable the tutorials based on when they are enabled.
                    if (gasTutorial == 0)
                    {
                        // Each counter goes up by one per frame while its step is in that state,
                        // so the thresholds below are frame counts, not seconds, and depend on the
                        // frame rate.
                        delayGasOff++;
                    }
                    else if (gasTutorial == 1)
                    {
                        delayGasOn++;
                    }
                    if (accTutorial == 0)
                    {
                        delayAccOff++;
                    }
                    else if (accTutorial == 1)
                    {
                        delayAccOn++;
                        // Resetting the off-counter means the brake image only hides after 75
                        // frames following the release, not after 75 frames counted in total.
                        delayAccOff = 0;
                    }
                    if (steeringTutorial == 0)
                    {
                        delaySteeringOff++;
                    }
                    else if (steeringTutorial == 1)
                    {
                        delaySteeringOn++;
                    delaySteeringOff = 0;
                    }
                    if (arrowTutorial == 0)
                    {
                        delayArrowOff++;
                    }
                    else if(arrowTutorial == 1)
                    {
                        delayArrowOn++;
                    }
                    //The conditions to run the tutorial steps and how it proceeds.
                    if (gasTutorial == 1)
                    {
                        //Shows the gas pedal tutorial after a short delay.
                        if (delayGasOn == 50)
                        {
                            gasTutorialLive.SetActive(true);
                        }
                    }
                    else if (gasTutorial == 0 && delayGasOff == 100)
                    {
                        //Once the gas tutorial disappears 
                        gasTutorialLive.SetActive(false);

                        //Tutorial Value is assigned for the accTutorialLive to run the tutorial to show 

                        PlayerPrefs.SetInt("accTutorialLive", 1);
                        PlayerPrefs.Save();
                    }
                    if (accTutorial == 1)
                    {
                        //Showing the brake tutorial
                        if (delayAccOn > 50)
                        {
                            brakeTutorialLive.SetActive(true);
                        }
                    }
                    else if (accTutorial == 0 && delayAccOn > 0 && delayAccOff == 75)
                    {
                        //Disables the brake tutorial image.
                        brakeTutorialLive.SetActive(false);
                        //accTutorialLive is triggered. This invokes the delegate OnTutorialReleaseReverse which releases the reverse in the car user control.
                        if (OnTutorialReleaseReverse != null)
                        {
                            OnTutorialReleaseReverse();
                        }
                    }
                    if (steeringTutorial == 1)
                    {
                        //Shows the steering tutorial.
                        if (delaySteeringOn == 100)
                        {
                            steeringTutorialLive.SetActive(true);
                            //Stops the timer for the next tutorial steps.
                            arrowTimer = false;
                        }
                    }
                    else if (steeringTutorial == 0 && delaySteeringOff == 250)
                    {
                        //Disables the steering tutorial image
                        steeringTutorialLive.SetActive(false);
                        if (arrowTimer == false && intShowTutorial == 0)
                        {
                            //Runs the timer (ArrowTimer's limited sections - delay) to prevent the player being confused by having too many images at once.
                            //This method is run to show the arrow image, timer and to lose time after the tutorial. 
                            //Also this method sets tutorial completed int to 1.
                            StartCoroutine(ArrowTimer());
                        }
                    }
                }
                else
                {
                    gasTutorial = PlayerPrefs.GetInt("gasTutorialLive");
                    accTutorial = PlayerPrefs.GetInt("accTutorialLive");
                    steeringTutorial = PlayerPrefs.GetInt("steeringTutorialLive");
                    arrowTutorial = PlayerPrefs.GetInt("arrowTutorialLive");
                    timerTutorial = PlayerPrefs.GetInt("timerTutorialLive");
                    if (gasTutorial == 0)
                    {
                        delayGasOff++;
                    }
                    else if (gasTutorial == 1)
                    {
                        delayGasOn++;
                    }
                    if (accTutorial == 0)
                    {
                        delayAccOff++;
                    }
                    else if (accTutorial == 1)
                    {
                        delayAccOn++;
                        delayAccOff = 0;
                    }
                    if (steeringTutorial == 0)
                    {
                        delaySteeringOff++;
                    }
                    else if (steeringTutorial == 1)
                    {
                        delaySteeringOn++;
                        delaySteeringOff = 0;
                    }
                    if (arrowTutorial == 0)
                    {
                        delayArrowOff++;
                    }
                    else if (arrowTutorial == 1)
                    {
                        delayArrowOn++;
                    }
                    if (gasTutorial == 1)
                    {
                        if (delayGasOn == 50)
                        {
                            gasTutorialLiveLeft.SetActive(true);
                        }
                    }
                    else if (gasTutorial == 0 && delayGasOff == 100)
                    {
                        gasTutorialLiveLeft.SetActive(false);
                        PlayerPrefs.SetInt("accTutorialLive", 1);
                        PlayerPrefs.Save();
                    }
                    if (accTutorial == 1)
                    {
                        if (delayAccOn > 50)
                        {
                            brakeTutorialLiveLeft.SetActive(true);
                        }
                    }
                    else if (accTutorial == 0 && delayAccOn > 0 && delayAccOff == 75)
                    {
                        brakeTutorialLiveLeft.SetActive(false);
                        if (OnTutorialReleaseReverse != null)
                        {
                            OnTutorialReleaseReverse();
                        }
                    }
                    if (steeringTutorial == 1)
                    {
                        if (delaySteeringOn == 100)
                        {
                            steeringTutorialLiveLeft.SetActive(true);

                            arrowTimer = false;
                        }
                    }
                    else if (steeringTutorial == 0 && delaySteeringOff == 250)
                    {


                        steeringTutorialLiveLeft.SetActive(false);
                        if (arrowTimer == false && intShowTutorial == 0)
                        {
                            StartCoroutine(ArrowTimer());
                        }
                    }
                }
            }
        }

        //If the tutorial is completed in the first level, the fade image is to be faded.
        if (SceneManager.GetActiveScene().name == "parking_lot_level01" && stopFade == true && intShowTutorial == 1)
        {
            //Image will be fading into complete black until the image isnt there anymore which is on .99
            fadeImage.color = Color.Lerp(fadeImage.color, Color.black, fadeSpeed * Time.deltaTime);
            if (fadeImage.color.a >= 0.99f)
            {
                //The image, which is the fade image is to be inactive and the stopFade to be false.
                imageFade.SetActive(false);
                // Cleared so the event below is raised only once, on the frame the fade finishes.
                stopFade = false;
                //Invoke the delegate, which SceneManagerScript uses to put the car at its starting position.
                if (OnEndOfTutorial != null)
                {
                    OnEndOfTutorial();
                }
            }
        }
	}

    //Method in case the player doesnt want to run the tutorial and skips the tutorial
    public void SkipTutorial()
    {
        //Firstly, enable the image and fade it from clear to black.
        imageFade.SetActive(true);
        fadeImage.color = Color.clear;
        //Enable tutorial is 1, so it doesnt recognise tutorial activity.
        PlayerPrefs.SetInt("showTutorial", 1);
        // Save is called at once so that Update, which reads this key every frame, sees the change
        // on the next frame.
        PlayerPrefs.Save();
        //Disable all of the tutorial steps.
        gasTutorialLive.SetActive(false);
        brakeTutorialLive.SetActive(false);
        steeringTutorialLive.SetActive(false);
        arrowTutorialLive.SetActive(false);
        timerTutorialLive.SetActive(false);
        gasTutorialLiveLeft.SetActive(false);
        brakeTutorialLiveLeft.SetActive(false);
        steeringTutorialLiveLeft.SetActive(false);
        //Disable the skip Tutorial since if the tutorial is skipped, it cannot be enabled.
        skipTutorial.SetActive(false);
        //If the skip tutorial is successful, then it invokes the end of the tutorial, whereby SceneManagerScript puts the car at its starting position.
        if (OnEndOfTutorial != null)
        {
            OnEndOfTutorial();
        }
        // Stops ArrowTimer if it is running, as it would start a second countdown, then starts the
        // countdown that was held back in Start while the tutorial was running.
        StopAllCoroutines();
        StartCoroutine(LoseTime());
    }

    //Arrow timers and loses the time at the end of the tutorial
    IEnumerator ArrowTimer()
    {
        //Timer set 2 seconds until the pointer and timer is shown
        yield return new WaitForSeconds(2f);
        //Arrow is displayed
        arrowTutorialLive.SetActive(true);
        //After 3 seconds it will disappear.
        yield return new WaitForSeconds(3f);
        //Arrow disappers
        arrowTutorialLive.SetActive(false);
        //2 seconds until the timer is shown
        yield return new WaitForSeconds(2f);
        //Timer tutorial shown
        timerTutorialLive.SetActive(true);
        //Timer tutorial leaves
        yield return new WaitForSeconds(3f);
        timerTutorialLive.SetActive(false);
        //One second delay later, the Lose Time is called. (Actual timer to parking is which makes time subtract in game.
        yield return new WaitForSeconds(1f);
        // LoseTime is started before showTutorial is set to 1, so the countdown begins even though
        // the fade logic in Update has not yet seen the change.
        StartCoroutine(LoseTime());
        //The fade is called since the tutorial is done.
        imageFade.SetActive(true);
        fadeImage.color = Color.clear;
        //Skip tutorial disappears since the tutorial is ended.
        skipTutorial.SetActive(false);

        //The int value for the tutorial is done, which shows 1.
        PlayerPrefs.SetInt("showTutorial", 1);
        PlayerPrefs.Save();
        //arrowTimer will be true so that other tutorials arent run.
        arrowTimer = true;

    }

    //- This section is purely for looping the tutorial steps. Although this didn't work out since the tutorial is designed to runned once. 
    IEnumerator Tutorial()
    {
        yield return new WaitForSeconds(1);
        if (gasTutorial == 1)
        {
            gasTutorialLive.SetActive(true);
        }
        else if (gasTutorial == 0)
        {
            yield return new WaitForSeconds(2);
            gasTutorialLive.SetActive(false);
        }
    }

    //Pause game
    public void onPause()
    {
        // With timeScale at 0, WaitForSeconds in LoseTime stops advancing, so the countdown also
        // stops while paused.
        Time.timeScale = 0;
        Pause.SetActive(true);
    }

    //Continue Game
    public void onPlay()
    {
        Time.timeScale = 1;
        Pause.SetActive(false);
    }

    //Gameover panels      
    public void onGameOver()
    {
        //Plays the background at the end of the game before the animation.
        intMusic = PlayerPrefs.GetInt("music");
        if (intMusic == 0)
        {
            audioBackground.PlayBack();
        }
        // Get gameover time until consideration of stars, and stop the countdown there.
        gameOverTime = (int)timeInSec;
        StopAllCoroutines();

        // activate the gameOver panel.
        GameOver.SetActive(true);
        //if the player hasnt crashed and parked successfully then:
            if (levelCleared.activeSelf == true)
            {
                //All levels run the star method below.
                if (SceneManager.GetActiveScene().name == "parking_lot_level01" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level02" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level03" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level04" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level05" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level06" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level07" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level08" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level09" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level10" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level11" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level12" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level13" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level14" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level15" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level16" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level17" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level18" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level19" ||
                   SceneManager.GetActiveScene().name == "parking_lot_level20"
                       )
                    {
                        StartCoroutine(animateStars());

                    }
                //When one level ends successfully, it will set the 1 to that level for the level select's button.
                    if (SceneManager.GetActiveScene().name == "parking_lot_level01")
                    {
                        PlayerPrefs.SetInt("level01Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level02")
                    {
                        PlayerPrefs.SetInt("level02Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level03")
                    {
                        PlayerPrefs.SetInt("level03Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level04")
                    {
                        PlayerPrefs.SetInt("level04Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level05")
                    {
                        PlayerPrefs.SetInt("level05Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level06")
                    {
                        PlayerPrefs.SetInt("level06Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level07")
                    {
                        PlayerPrefs.SetInt("level07Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level08")
                    {
                        PlayerPrefs.SetInt("level08Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level09")
                    {
                        PlayerPrefs.SetInt("level09Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level10")
                    {
                        PlayerPrefs.SetInt("level10Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level11")
                    {
                        PlayerPrefs.SetInt("level11Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level12")
                    {
                        PlayerPrefs.SetInt("level12Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level13")
                    {
                        PlayerPrefs.SetInt("level13Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level14")
                    {
                        PlayerPrefs.SetInt("level14Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level15")
                    {
                        PlayerPrefs.SetInt("level15Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level16")
                    {
                        PlayerPrefs.SetInt("level16Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level17")
                    {
                        PlayerPrefs.SetInt("level17Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level18")
                    {
                        PlayerPrefs.SetInt("level18Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level19")
                    {
                        PlayerPrefs.SetInt("level19Star", 1);
                        PlayerPrefs.Save();
                    }
                    else if (SceneManager.GetActiveScene().name == "parking_lot_level20")
                    {
                        PlayerPrefs.SetInt("level20Star", 1);
                        PlayerPrefs.Save();
                    }
            }
    }
    //Loses a second of the level time each second until it runs out.
        IEnumerator LoseTime()
    {//Music preference (acts as a  boolean)
        intMusic = PlayerPrefs.GetInt("music");
        //Time value in the countdown text. It is acting as a timer.

            yield return new WaitForSeconds(1);
            if (timeInSec > 0)
            {   //lose time and if it reaches 0 the remaining game is over.
                timeInSec--;
                // The text shows the raw number of seconds.
                countdown.text = timeInSec.ToString();
                StartCoroutine(LoseTime());

                // At 15 seconds or fewer, the text turns red and a beep plays once per second,
                // unless music is turned off.
                if (timeInSec <= 15)
                {
                    countdown.color = Color.red;
                    if (intMusic == 0)
                    {
                        sourceBeep.PlayOneShot(clipBeep);
                    }
                }
            }
            else
            {//otherwise when the timer is at the 0 level, it is on 0 but not negative numbers. 
            //When the time is over this will not only call time over delegate but also will set leveltime of the scene it resides in to 0 so that the game doesnt
             //occur over and over again i.e. level00 is the first level and won't reset if it is replayed. Also this is required for all the stars implemented.
                sceneManager.LevelTime = 0;
                if (OnTimeOver != null)
                {
                    OnTimeOver();
                }
            }
    }

        

    //Star animation for the parking level.
    IEnumerator animateStars()
    {
        // Time is resumed here in case the game was paused, because WaitForSeconds would never
        // finish with timeScale at 0.
        Time.timeScale = 1;
        intMusic = PlayerPrefs.GetInt("music");
        if (gameOverTime > (totalTime / 2))
        {

            PlayerPrefs.SetInt("Star", 3);
            PlayerPrefs.Save();
            yield return new WaitForSeconds(2);

            starEffect01.SetActive(true);
            if (intMusic == 0)
            {
                sourceWin.PlayOneShot(clipWin);
            }
            star01.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            starEffect01.SetActive(false);

            starEffect02.SetActive(true);
            if (intMusic == 0)
            {
                sourceWin.PlayOneShot(clipWin);
            }
            star02.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            starEffect02.SetActive(false);

            starEffect03.SetActive(true);
            if (intMusic == 0)
            {
                sourceWin.PlayOneShot(clipWin);
            }
            star03.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            starEffect03.SetActive(false);
        }
        else if (gameOverTime > (totalTime / 3) && gameOverTime <= (totalTime / 2))
        {

            PlayerPrefs.SetInt("Star", 2);
            PlayerPrefs.Save();
            yield return new WaitForSeconds(2);
            starEffect01.SetActive(true);
            if (intMusic == 0)
            {
                sourceWin.PlayOneShot(clipWin);
            }
            star01.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            starEffect01.SetActive(false);

            starEffect02.SetActive(true);
            if (intMusic == 0)
            {
                sourceWin.PlayOneShot(clipWin);
            }
            star02.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            starEffect02.SetActive(false);

        }
        else if (gameOverTime <= (totalTime / 3))
        {

            PlayerPrefs.SetInt("Star", 1);
            PlayerPrefs.Save();

            yield return new WaitForSeconds(2);
            starEffect01.SetActive(true);
            if (intMusic == 0)
            {
                sourceWin.PlayOneShot(clipWin);
            }
            star01.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            starEffect01.SetActive(false);


        }
        // Waits 6 seconds so the animation can finish, then freezes the game behind the game-over
        // panel.
        yield return new WaitForSeconds(6);
        Time.timeScale = 0;
    }

}
