using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//Otherwise known as first play script
//This fades the screen to black and then loads the splash scene.
public class NewSplashSceneChanger : MonoBehaviour
{
    //Music on 0 or 1 - Being true or false.
    private int intMusic;
    //Fading to black until the next scene is loaded.
    public GameObject imageBlack;
    /// <summary>
    /// Fades the screen to black after 120 frames, then loads the SplashScene.
    /// </summary>
    public Image imgFade;

    private bool fadeToBlack;
    private bool startLoading;
    public float fadeSpeed;

    private int delay;

    // Use this for initialization
    void Start()
    {
        imageBlack.SetActive(true);
        imgFade.color = Color.clear;
        fadeToBlack = true;
        startLoading = false;
    }
    public void Update()
    {
        delay++;
        if (delay >= 120)
        {
            if (fadeToBlack)
            {
                // The fade approaches black without reaching it exactly, so the check below treats
                // 0.99 as fully faded.
                imgFade.color = Color.Lerp(imgFade.color, Color.black, fadeSpeed * Time.deltaTime);
                if (imgFade.color.a >= 0.99f)
                {
                    if (startLoading == false)
                    {
                        startLoading = true;
                        StartCoroutine(ChangeScene());

                    }
                }
            }
        }
    }
    //Change to the splash screen scene.
    IEnumerator ChangeScene()
    {
        yield return new WaitForSeconds(0);
        SceneManager.LoadScene("SplashScene");
    }
}
