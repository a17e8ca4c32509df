/*
 * Drives the splash, settings, level-select and in-level pages through taps, and checks the prefs
 * each tap writes, the button sprites that reflect them, and the music. Prefs carry state between
 * scenes: sound and music use 1 for off, and selection 1 switches the in-level controls to the
 * left layout. levelNN and animNN unlock a level and flag its unlock animation, levelNNStar and
 * the shared Star pass a result to level select, and activatePage records which page opened
 * settings.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	/// <summary>
	/// Reads the sprite name on the button's image, which the settings page swaps to show the state
	/// of each setting.
	/// </summary>
	static string Icon(string button) => Find(button).GetComponent<Button>().image.sprite.name;

	static bool MusicPlaying => GameObject.FindWithTag("AUDIO").GetComponent<AudioSource>().isPlaying;

	[Fact]
	public void SplashMenuSettingsFlipPrefsIconsAndMusic()
	{
		PlayerPrefs.SetInt("sound", 1);
		Open("SplashScene");
		// Rate Us prints the store address it would open.
		Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=", Run("tap clickOnRateUs"));

		Run("tap clickOnSettings");
		Assert.True(Shown("settingsPage"));
		Assert.False(Shown("splashPage"));
		// With sound at 1 the sound icon shows off, the default music of 0 shows on, and the
		// default selection of 0 lights the left selector.
		Assert.Equal(new[] { "sound_off", "music_on", "select_on", "select_off" },
			new[] { Icon("sound"), Icon("music"), Icon("selectLeft"), Icon("selectRight") });

		// Each tap flips its pref between 0 and 1 and swaps the icon; turning music off stops the
		// AUDIO source, and turning it on again restarts it.
		Run("tap clickSound", "tap clickMusic");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal("sound_on", Icon("sound"));
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.Equal("music_off", Icon("music"));
		Assert.False(MusicPlaying);
		Run("tap clickMusic");
		Assert.True(MusicPlaying);

		Run("tap clickSelectRight");
		Assert.Equal(1, PlayerPrefs.GetInt("selection"));
		Assert.Equal("select_off", Icon("selectLeft"));
		Assert.Equal("select_on", Icon("selectRight"));
		Run("tap clickSelectLeft");
		Assert.Equal(0, PlayerPrefs.GetInt("selection"));

		Run("tap clickOnSettingsBack");
		Assert.True(Shown("splashPage"));
		Assert.False(Shown("settingsPage"));
		Run("tap clickOnPlay", "wait 0.1");
		Assert.Equal("Level", Scene);
	}

	[Fact]
	public void FreshLevelSelectOpensOnlyLevelOne()
	{
		Open("Level");
		// With no prefs set only level one is open, and the other levels show their lock with no
		// number or stars.
		Assert.True(Shown("levelTwoLock") && Shown("levelTwentyLock"));
		Assert.False(Shown("levelTwoNum") || Shown("levelTwentyNum01") || Shown("button01Star01"));
		// Tapping a locked level keeps the level-select scene.
		Run("tap playLevelTwo", "wait 0.1");
		Assert.Equal("Level", Scene);
		Run("tap loadSplash", "wait 0.1");
		Assert.Equal("SplashScene", Scene);
		Run("tap clickOnPlay", "wait 0.1", "tap playLevelOne", "wait 0.1");
		Assert.Equal("parking_lot_level01", Scene);
		// The menu music is not playing once level one has loaded.
		Assert.False(MusicPlaying);
	}

	[Fact]
	public void UnlockedButtonsShowTheirNumberAndANewUnlockAnimatesOnce()
	{
		// level03 with anim03 at 1 marks a fresh unlock whose animation has not played yet;
		// level02 and level10 are plain unlocks.
		PlayerPrefs.SetInt("level02", 1);
		PlayerPrefs.SetInt("level03", 1);
		PlayerPrefs.SetInt("anim03", 1);
		PlayerPrefs.SetInt("level10", 1);
		Open("Level");
		Assert.True(Shown("levelTwoNum") && Shown("levelTenNum01") && Shown("levelTenNum02"));
		Assert.False(Shown("levelTwoLock") || Shown("levelTenLock"));
		Assert.True(Shown("levelThreeLock"));
		// Opening level select changes anim03 from 1 to 3, so the animation plays only this once.
		Assert.Equal(3, PlayerPrefs.GetInt("anim03"));
		// The button shows its lock for the first second, the animation button for the next
		// second, then its number.
		Run("wait 1");
		Assert.False(Shown("levelThreeLock"));
		Assert.True(Shown("animationButton03"));
		Run("wait 1");
		Assert.False(Shown("animationButton03"));
		Assert.True(Shown("levelThreeNum"));

		// On the second visit anim03 is 3, so the number shows at once, with no lock or animation.
		Run("tap loadSplash", "wait 0.1", "tap clickOnPlay", "wait 0.1");
		Assert.True(Shown("levelThreeNum"));
		Assert.False(Shown("levelThreeLock"));
		Run("tap playLevelThree", "wait 0.1");
		Assert.Equal("parking_lot_level03", Scene);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void NewResultTakesTheSharedStarCountAndKeepsIt(int stars)
	{
		// A level05Star of 1 marks a fresh result; level select copies the shared Star into
		// button05Star, shows that many stars and sets level05Star to 2.
		PlayerPrefs.SetInt("level05Star", 1);
		PlayerPrefs.SetInt("Star", stars);
		Open("Level");
		Assert.Equal(new[] { true, stars >= 2, stars == 3 }, new[] { Shown("button05Star01"), Shown("button05Star02"), Shown("button05Star03") });
		Assert.Equal(stars, PlayerPrefs.GetInt("button05Star"));
		Assert.Equal(2, PlayerPrefs.GetInt("level05Star"));

		// A later Star value, such as 3 after a one-star result, must not change level five's
		// stars, because button05Star now holds them.
		PlayerPrefs.SetInt("Star", 4 - stars);
		Run("tap loadSplash", "wait 0.1", "tap clickOnPlay", "wait 0.1");
		Assert.Equal(new[] { true, stars >= 2, stars == 3 }, new[] { Shown("button05Star01"), Shown("button05Star02"), Shown("button05Star03") });
	}

	[Fact]
	public void LevelPagesSettingsOverPauseAppliesTheLayout()
	{
		PlayerPrefs.SetInt("showTutorial", 1);
		Open("parking_lot_level03");
		// With selection 0 the right-layout controls show and the left layout is hidden.
		Assert.True(Shown("accButton") && Shown("revButton") && Shown("steeringButton"));
		Assert.False(Shown("controlLeft"));

		Run("tap onPause", "tap clickOnSettings");
		Assert.True(Shown("settingsPage"));
		Assert.False(Shown("pausePage"));
		// Settings opened over pause hides the pause page and stores "pause" in activatePage; the
		// back button returns to that page.
		Assert.Equal("pause", PlayerPrefs.GetString("activatePage"));
		// Sound goes from 0 to 1, and selectRight switches to the left control layout, which
		// applies as soon as settings close.
		Run("tap clickSound", "tap clickSelectRight", "tap clickOnSettingsBack");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(Shown("pausePage") && Shown("controlLeft"));
		Assert.False(Shown("settingsPage") || Shown("accButton") || Shown("steeringButton"));

		// Retry reloads the level with time running again and the chosen layout kept.
		Run("tap clickRetry", "wait 0.1");
		Assert.Equal("parking_lot_level03", Scene);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("controlLeft"));
		Assert.False(Shown("pausePage"));
		Assert.Contains("Open URL", Run("tap clickOnRateUs"));
		Run("tap clickOnGameoverGarage", "wait 0.1");
		Assert.Equal("Level", Scene);
	}

	[Fact]
	public void SettingsOverGameOverGoesBackToGameOver()
	{
		PlayerPrefs.SetInt("showTutorial", 1);
		Open("parking_lot_level03");
		Run("tap onGameOver");
		Assert.True(Shown("gameoverPage"));
		Run("tap clickOnSettings");
		Assert.False(Shown("gameoverPage"));
		Assert.Equal("gameover", PlayerPrefs.GetString("activatePage"));
		Run("tap clickOnSettingsBack");
		Assert.True(Shown("gameoverPage"));
		Assert.False(Shown("pausePage"));
	}

	[Theory]
	[InlineData("parking_lot_level11", true)]
	[InlineData("parking_lot_level10", false)]
	public void SirenPlaysOnLevelsElevenToFifteenAndFollowsMusic(string level, bool siren)
	{
		PlayerPrefs.SetInt("showTutorial", 1);
		Open(level);
		AudioSource source = Find("sourceSiren").GetComponent<AudioSource>();
		// The siren plays on level 11 but not on level 10; turning music off stops it, and turning
		// it back on restarts it only where it was playing.
		Assert.Equal(siren, source.isPlaying);
		Run("tap clickMusic");
		Assert.False(source.isPlaying);
		Run("tap clickMusic");
		Assert.Equal(siren, source.isPlaying);
		Assert.True(MusicPlaying);
	}
}
