using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//This script handles the splash screen timing: the logo fades, then the screen fades to black and the splash scene is loaded.
public class LogoChanger : MonoBehaviour {
    public Image img; //for the image display

    public GameObject imageBlack;
    public Image imgFade;

    private bool fadeToBlack;
    private bool startLoading;
    public float fadeSpeed;

    private int delay;

    // Use this for initialization
    public void Start()
    {
        imageBlack.SetActive(false);
        StartCoroutine(FadeImage(true));
    }

    // Update is called once per frame
    //Action after x amount of frames.
    public void Update()
    {
        delay++;
        // The delay counts frames, so the wait before the fade to black depends on the frame rate.
        if (delay >= 300)
        {
            if (fadeToBlack)
            {
                imgFade.color = Color.Lerp(imgFade.color, Color.black, fadeSpeed * Time.deltaTime);
                if (imgFade.color.a >= 0.99f)
                {
                    if (startLoading == false)
                    {
                        startLoading = true;
                        StartCoroutine(SceneChange());

                    }
                }

            }
        }
    }

    //These will take in the colours of the image for the logo to fade in.
    //Fade image which it will be use in the future for two or more logos.
    IEnumerator FadeImage(bool fadeAway)
    {
        imageBlack.SetActive(true);
        fadeToBlack = true;
        startLoading = false;
        imgFade.color = Color.clear;
        // If it is false, that means it is to fade in.
        if (fadeAway == true)
        {
         // fade from opaque to transparent
         // loop over 10 seconds
            for (float i = 10.0f; i >= 0; i -= Time.deltaTime)
            {
                // set color with i as alpha
                img.color = new Color(1, 1, 1, i);
                yield return null;
            }
        }
        else
        {
            // fade from transparent to opaque
            // loop 10 seconds
            for (float i = 0.0f; i <= 10.0f; i += Time.deltaTime)
            {
                // set color with i as alpha
                img.color = new Color(1, 1, 1, i);
                yield return null;
            }
        }
    }


    IEnumerator SceneChange()
    {
        yield return new WaitForSeconds(0);
        SceneManager.LoadScene("SplashScene");
    }
}
