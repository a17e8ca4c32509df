/*
 * Drives the parking levels and checks car motion, the order of the spots, the countdown, stars,
 * unlocks, pausing and the end-of-level sequence. Each test starts with PlayerPrefs emptied by
 * Play, and then the constructor marks the tutorial as seen so that levels start without it.
 * Results are read back from PlayerPrefs, from which objects are active, and from the text the
 * commands print.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class DrivingTests : Play
{
	/// <summary>
	/// This runs after Play's constructor has cleared every pref, so the value survives; a test
	/// that wants the tutorial sets it back to 0.
	/// </summary>
	public DrivingTests() => PlayerPrefs.SetInt("showTutorial", 1);

	static Transform Car => Find("Car").transform;

	/// <summary>
	/// Scenes.Object is used instead of Find because a spot is looked up while inactive, and Find
	/// and Shown cannot see inactive objects.
	/// </summary>
	static GameObject Spot(int number) => Scenes.Object("Destination" + number);

	/// <summary>Puts the car on a spot, as if it drove there, and lets the trigger step see it.</summary>
	static void ParkAt(GameObject spot)
	{
		Car.position = spot.transform.position;
		Engine.RunFrames(2);
	}

	static void ReachBothSpots()
	{
		ParkAt(Spot(1));
		ParkAt(Spot(2));
	}

	static string Countdown => Find("countdown").GetComponent<Text>().text;

	[Fact]
	public void PedalsAndWheelDriveTheCar()
	{
		Open("parking_lot_level02");
		Assert.Equal(Scenes.StartingPosition.z, Car.position.z);
		Run("tap AccClicked", "wait 1");
		float ahead = Car.position.z;
		// At the controller's default acceleration of 5, one second at full pedal from rest covers
		// about 2.5 units, so the check for more than 1 unit shows the pedal drove the car.
		Assert.True(ahead > Scenes.StartingPosition.z + 1);
		// With no drive, speed falls by 2 units a second, so a speed of 5 reaches zero after 2.5
		// s, well inside the five-second wait; the extra second after it must not move the car.
		Run("tap AccReleased", "wait 5");
		float stopped = Car.position.z;
		Run("wait 1");
		Assert.Equal(stopped, Car.position.z);

		Run("tap RevClicked", "wait 1", "tap Revreleased", "wait 5");
		Assert.True(Car.position.z < stopped - 1);

		// Holding the pedal for 2 s at acceleration 5 reaches the top speed of 10; the brake must
		// stop the car within 1.5 s, so one more second adds no distance.
		Run("tap AccClicked", "wait 2", "tap AccReleased", "tap BrakeClicked", "wait 1.5");
		float braked = Car.position.z;
		Run("wait 1");
		Assert.Equal(braked, Car.position.z);
		Run("tap BrakeReleased");

		Run("steer 90", "wait 1");
		Assert.Equal(0.5f, SteeringWheel.steeringValue, 3);
		float heading = Car.eulerAngles.y;
		Run("tap AccClicked", "wait 1");
		// If the 0.5 reaches Move as steering, the wheels turn 15 degrees (tan ≈ 0.268), and the
		// 2.5 units covered from rest give 2.5 × 0.268 / 2.5 ≈ 0.27 rad, about 15 degrees, which
		// is above the 10 asked; the 180 bound stops a heading that wrapped past zero to near 360
		// from passing.
		Assert.InRange(Car.eulerAngles.y, heading + 10, 180);
		Run("release", "wait 0.5");
		// Releasing the wheel must bring the value back to exactly zero within half a second.
		Assert.Equal(0, SteeringWheel.steeringValue);
	}

	[Fact]
	public void DrivingThroughTheSpotsPassesTheLevelWithStarsUnlockAndAd()
	{
		// This overrides the constructor's value so the level opens with its tutorial, which the
		// test then skips.
		PlayerPrefs.SetInt("showTutorial", 0);
		Open("parking_lot_level01");
		Run("tap SkipTutorial", "wait 3");
		Assert.Equal(Scenes.StartingPosition.z, Car.position.z);
		PointAtScript arrow = Find("Arrow").GetComponent<PointAtScript>();
		Run("tap AccClicked", "wait 2", "tap AccReleased");
		int frames = 0;
		// Steps one frame at a time, at most 60 frames, until the second spot is switched on once
		// the first is reached; frames keeps the count for the padding below.
		for (; !Spot(2).activeSelf && frames < 60; frames++) Engine.RunFrames(1);
		Assert.False(Spot(1).activeSelf);
		// On that frame the arrow still points at the first spot, and it must point at the second
		// 12 frames later.
		Assert.Same(Spot(1), arrow.lookAt);
		Engine.RunFrames(12);
		Assert.Same(Spot(2), arrow.lookAt);

		// Pads the run so that 48 frames have passed since the pedal was released, whatever the
		// loop took; for example, if the spot appeared after 20 frames, 28 more run here, which
		// keeps the scripted steering on a fixed timeline.
		Engine.RunFrames(48 - frames);
		// The output of every later step is collected in played, so win sounds and the ad message
		// can be counted across all of them.
		string played = Run("steer 45", "wait 1.8", "tap BrakeClicked", "release", "wait 0.5");
		Assert.True(Shown("animationImage"));
		Assert.False(Shown("levelPassed"));
		played += Run("wait 1.5");
		Assert.True(Shown("levelPassed") && Shown("gameoverPage"));
		Assert.False(Shown("levelFailed"));
		// A pass unlocks level 2 and sets its animation flags, stores 3 in the shared Star pref
		// and sets level one's star entry to 1.
		Assert.Equal(new[] { 1, 1, 1, 3, 1 }, new[] { PlayerPrefs.GetInt("level02"), PlayerPrefs.GetInt("anim02"),
			PlayerPrefs.GetInt("stopAnim02"), PlayerPrefs.GetInt("Star"), PlayerPrefs.GetInt("level01Star") });
		Assert.True(GameObject.FindWithTag("AUDIO").GetComponent<AudioSource>().isPlaying);

		played += Run("wait 3.5");
		Assert.True(Shown("star01") && Shown("star02") && Shown("star03"));
		// Splitting on the sound text gives one more piece than there are matches, so the count is
		// three win sounds.
		Assert.Equal(3, played.Split("Sound: clipWin").Length - 1);
		Assert.DoesNotContain("Interstitial", played);
		// The ad message must not appear during the star display, only in the half second after
		// it.
		Assert.Contains("Interstitial ad shown", Run("wait 0.5"));
		Run("wait 0.9");
		// Time keeps running for about 1.1 s after the ad, then stops.
		Assert.Equal(1, Time.timeScale);
		Run("wait 0.2");
		Assert.Equal(0, Time.timeScale);

		Run("tap clickOnGameoverGarage", "wait 2.5");
		Assert.True(Shown("levelTwoNum") && Shown("button01Star03"));
	}

	[Fact]
	public void TimeOverFailsTheLevel()
	{
		Open("parking_lot_level02");
		// The countdown starts at 60, so after 45 s it reads 15 and has turned red.
		Run("wait 45");
		Assert.Equal("15", Countdown);
		Assert.Equal(Color.red, Find("countdown").GetComponent<Text>().color);
		Run("wait 15");
		Assert.Equal("0", Countdown);
		// At 0 the level has not failed yet; the failure pages appear within the next second.
		Assert.False(Shown("levelFailed"));
		Run("wait 1");
		Assert.True(Shown("levelFailed") && Shown("gameoverPage"));
		Assert.False(Shown("levelPassed"));
		Run("wait 3");
		Assert.False(Shown("star01"));
		// A failure unlocks no next level and stores no star for this one.
		Assert.Equal(0, PlayerPrefs.GetInt("level03"));
		Assert.Equal(0, PlayerPrefs.GetInt("level02Star"));
	}

	[Fact]
	public void PauseFreezesTheCountdownUntilPlay()
	{
		Open("parking_lot_level02");
		Run("wait 3", "tap onPause");
		Assert.True(Shown("pausePage"));
		// Pause sets timeScale to 0, so five more seconds leave the countdown as it was.
		Assert.Equal(0, Time.timeScale);
		string left = Countdown;
		Run("wait 5");
		Assert.Equal(left, Countdown);
		Run("tap onPlay", "wait 1");
		Assert.False(Shown("pausePage"));
		// After play, one second takes exactly one off the frozen value, so "57" would become
		// "56".
		Assert.Equal((int.Parse(left) - 1).ToString(), Countdown);
	}

	[Theory]
	[InlineData(10, 3)]
	[InlineData(30, 2)]
	[InlineData(56, 1)]
	public void StarsFollowTheTimeLeft(int waited, int stars)
	{
		Open("parking_lot_level02");
		// From 60, these waits leave 50, 30 and 4 seconds; the car is teleported through both
		// spots, and 5 s covers the two-second hold before the pass.
		Run($"wait {waited}");
		ReachBothSpots();
		Run("wait 5");
		Assert.True(Shown("levelPassed"));
		Assert.Equal(stars, PlayerPrefs.GetInt("Star"));
		// Stars add up: one star shows star01, two stars add star02, and three add star03.
		Assert.Equal(new[] { true, stars >= 2, stars == 3 }, new[] { Shown("star01"), Shown("star02"), Shown("star03") });
	}

	[Fact]
	public void LeavingTheLastSpotWithinTwoSecondsCancelsTheResult()
	{
		Open("parking_lot_level02");
		ReachBothSpots();
		Run("wait 1.5");
		// Moving the car off the last spot within two seconds of reaching it cancels the pass,
		// which then has not come three seconds later.
		Car.position = Scenes.StartingPosition;
		Run("wait 3");
		Assert.False(Shown("levelPassed"));
		// Only the second spot is parked on again, since the first stays reached; the two-second
		// hold restarts from zero, so 1.9 s is not enough and 2.0 s is.
		ParkAt(Spot(2));
		Run("wait 1.9");
		Assert.False(Shown("levelPassed"));
		Run("wait 0.1");
		Assert.True(Shown("levelPassed"));
	}

	[Theory]
	[InlineData(0, 15)]
	[InlineData(1, 0)]
	public void CountdownBeepsInTheLastFifteenSecondsOnlyWithMusic(int music, int beeps)
	{
		PlayerPrefs.SetInt("music", music);
		Open("parking_lot_level02");
		Assert.DoesNotContain("clipBeep", Run("wait 44.9"));
		// With music pref 0 there are 15 beeps in the final 15 s, one a second, and with 1 there
		// are none; the count is the pieces minus one.
		Assert.Equal(beeps, Run("wait 15").Split("Sound: clipBeep").Length - 1);
	}

	[Fact]
	public void LevelTwentyPassesWithoutUnlockingFurther()
	{
		Open("parking_lot_level20");
		ReachBothSpots();
		Run("wait 2");
		Assert.True(Shown("levelPassed"));
		Assert.Equal(1, PlayerPrefs.GetInt("level20Star"));
		// Level 20 stores its star but sets no level21 or anim21 flag, and its own level20 flag
		// stays 0.
		Assert.Equal(0, PlayerPrefs.GetInt("level21") + PlayerPrefs.GetInt("anim21") + PlayerPrefs.GetInt("level20"));
	}
}
