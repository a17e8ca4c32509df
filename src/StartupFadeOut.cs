/*
 * Activates a fade image at start, then each frame moves its colour a fadeSpeed-scaled step toward
 * clear and hides the image once alpha drops to 0.1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartupFadeOut : MonoBehaviour
{
	public GameObject imgFade;

	public Image imageFade;
	public float fadeSpeed;

	public void Start()
	{
		imgFade.SetActive(true);
	}

	public void Update()
	{
		imageFade.color = Color.Lerp(imageFade.color, Color.clear, fadeSpeed * Time.deltaTime);
		if(imageFade.color.a <= 0.1f)
		{
			imgFade.SetActive(false); 
		}
	}
}
