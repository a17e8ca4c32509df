/*
 * Checks the start-up scenes. The logo and first-play scenes each start fading to black on a fixed
 * frame and then load the splash scene, whose overlay fades out and deactivates itself. The music
 * pref decides whether the AUDIO source is still playing on the splash scene, and a tap nothing
 * answers or a load of an unknown level leaves the splash scene as it was.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class IntroTests : Play
{
	[Theory]
	[InlineData(0, true)]
	[InlineData(1, false)]
	public void LogoFadesThenSplashLoadsWithTheMusicKept(int music, bool playing)
	{
		PlayerPrefs.SetInt("music", music);
		Engine.StartScene("Logo");
		// The black image is still clear after 299 frames and starts to darken on the 300th.
		Engine.RunFrames(299);
		Image black = Find("imageBlack").GetComponent<Image>();
		Assert.True(Find("img").GetComponent<Image>().color.a < 10);
		Assert.Equal(0, black.color.a);
		Engine.RunFrames(1);
		Assert.True(black.color.a > 0);
		Run("wait 5");
		Assert.Equal("SplashScene", Scene);
		Assert.Equal(playing, GameObject.FindWithTag("AUDIO").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void FirstPlayLoadsSplashAfter120FramesAndTheFade()
	{
		Engine.StartScene("FirstPlay");
		Engine.RunFrames(119);
		Assert.Equal(0, Find("imageBlack").GetComponent<Image>().color.a);
		Engine.RunFrames(1);
		Assert.True(Find("imageBlack").GetComponent<Image>().color.a > 0);
		Run("wait 3");
		Assert.Equal("SplashScene", Scene);
	}

	[Fact]
	public void SplashOverlayFadesAndHidesItself()
	{
		Open("SplashScene");
		Image overlay = Find("imgFade").GetComponent<Image>();
		Assert.True(overlay.color.a < 1);
		Run("wait 2");
		Assert.False(overlay.gameObject.activeSelf);
		Assert.True(overlay.color.a <= 0.1f);
	}

	[Fact]
	public void UnansweredTapAndUnknownSceneLeaveTheSceneAsItWas()
	{
		Open("SplashScene");
		Assert.Contains("Nothing on screen answers playLevelTwo", Run("tap playLevelTwo"));
		UnityEngine.SceneManagement.SceneManager.LoadScene("parking_lot_level21");
		// Loading the unknown level prints nothing and leaves the active scene unchanged.
		Assert.Equal("", Run("wait 0.1"));
		Assert.Equal("SplashScene", Scene);
		Assert.True(Shown("splashPage"));
	}
}
