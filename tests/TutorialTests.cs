/*
 * Walks the first-play tutorial on level one. Each step's image appears after a fixed number of
 * frames, waits for its control, closes after a fixed delay and leads to the next step, and the
 * last step ends with a fade that resets the car and starts the countdown. Skipping at any point
 * sets showTutorial to 1, moves the car to its start and starts a single countdown. The selection
 * pref picks the right or left set of images.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TutorialTests : Play
{
	static Transform Car => Find("Car").transform;

	static string Countdown => Find("countdown").GetComponent<Text>().text;

	/// <summary>Opens level 1 for a first play; one frame of it has run.</summary>
	static void FirstPlay()
	{
		Open("parking_lot_level01");
		// The positions are compared as strings so that float differences below the printed
		// precision do not fail the check.
		Assert.Equal(new Vector3(61, 0, 44.5f).ToString(), Car.position.ToString());
		Assert.True(Shown("skipTutorial"));
	}

	[Fact]
	public void RightLayoutTutorialWalksThroughEachStepThenStartsTheLevel()
	{
		FirstPlay();
		// The gas step appears on the 49th frame.
		Engine.RunFrames(48);
		Assert.False(Shown("gasTutorialLive"));
		Engine.RunFrames(1);
		Assert.True(Shown("gasTutorialLive"));

		Run("tap AccClicked");
		Engine.RunFrames(99);
		Assert.True(Shown("gasTutorialLive"));
		// accTutorialLive stays 0 for 99 frames after the tap and turns to 1 on the 100th, when
		// the gas image closes.
		Assert.Equal(0, PlayerPrefs.GetInt("accTutorialLive"));
		Engine.RunFrames(1);
		Assert.False(Shown("gasTutorialLive"));
		Assert.Equal(1, PlayerPrefs.GetInt("accTutorialLive"));
		Run("wait 1");
		Assert.True(Shown("brakeTutorialLive"));
		// The countdown stays at 60 while the tutorial runs.
		Assert.Equal("60", Countdown);

		Run("tap RevClicked");
		// The brake step closes 75 frames after the tap, and the steering step appears 25 frames
		// after that.
		Engine.RunFrames(74);
		Assert.True(Shown("brakeTutorialLive"));
		Engine.RunFrames(1);
		Assert.False(Shown("brakeTutorialLive"));
		Engine.RunFrames(24);
		Assert.False(Shown("steeringTutorialLive"));
		Engine.RunFrames(1);
		Assert.True(Shown("steeringTutorialLive"));

		Run("steer 30", "release");
		Assert.Equal(0, PlayerPrefs.GetInt("steeringTutorialLive"));
		// The steering step closes 250 frames after the wheel input.
		Engine.RunFrames(249);
		Assert.True(Shown("steeringTutorialLive"));
		Engine.RunFrames(1);
		Assert.False(Shown("steeringTutorialLive"));
		float stopped = Car.position.z;
		Run("wait 2.1");
		// By then the car is at rest and stays put for 2.1 s.
		Assert.Equal(stopped, Car.position.z);
		Assert.True(Shown("arrowTutorialLive"));
		Run("wait 3");
		Assert.False(Shown("arrowTutorialLive"));
		Run("wait 2");
		Assert.True(Shown("timerTutorialLive"));
		Run("wait 3");
		Assert.False(Shown("timerTutorialLive"));
		// showTutorial turns to 1 during the second after the timer step closes, and the fade then
		// covers the reset.
		Assert.Equal(0, PlayerPrefs.GetInt("showTutorial"));
		Run("wait 1");
		Assert.Equal(1, PlayerPrefs.GetInt("showTutorial"));
		Assert.True(Shown("imageFade"));
		Assert.False(Shown("skipTutorial"));
		Run("wait 3");
		Assert.False(Shown("imageFade"));
		Assert.Equal(Scenes.StartingPosition.ToString(), Car.position.ToString());
		// The fade puts the car back at the level's starting position, and the countdown has begun
		// by the time it ends.
		Assert.Equal("57", Countdown);
	}

	[Fact]
	public void SkipEndsTheTutorialAndLaterPlaysStartAtOnce()
	{
		FirstPlay();
		Run("wait 1", "tap SkipTutorial");
		Assert.False(Shown("gasTutorialLive") || Shown("skipTutorial"));
		// Skipping writes showTutorial 1 at once, so the retry below opens with no tutorial.
		Assert.Equal(1, PlayerPrefs.GetInt("showTutorial"));
		Assert.Equal(Scenes.StartingPosition.ToString(), Car.position.ToString());
		Run("wait 1");
		Assert.Equal("59", Countdown);

		Run("tap clickRetry", "wait 1.1");
		Assert.Equal(Scenes.StartingPosition.ToString(), Car.position.ToString());
		Assert.False(Shown("gasTutorialLive") || Shown("skipTutorial"));
		// After the retry, 1.1 s covers the reload plus one second of countdown.
		Assert.Equal("59", Countdown);
	}

	[Fact]
	public void SkipWhileTheArrowStepWaitsStartsOneCountdown()
	{
		FirstPlay();
		Run("wait 1", "tap AccClicked", "wait 3", "tap RevClicked", "wait 2", "steer 30", "release", "wait 5", "tap SkipTutorial", "wait 20");
		// Twenty seconds after a skip made while the arrow step was waiting, the countdown reads
		// 40, so only one countdown is running.
		Assert.Equal("40", Countdown);
		Assert.False(Shown("arrowTutorialLive") || Shown("timerTutorialLive") || Shown("imageFade"));
	}

	[Fact]
	public void ReverseHeldBeforeTheBrakeStepIsNotReleased()
	{
		FirstPlay();
		Run("tap RevClicked", "wait 2.5");
		float z = Car.position.z;
		Run("wait 1");
		// At acceleration 5 the held reverse reaches the top speed of 10 after 2 s, so the next
		// second covers about 10 units, more than the 5 asked.
		Assert.True(Car.position.z < z - 5);
	}

	[Fact]
	public void LeftLayoutShowsTheLeftImagesAndReleasesTheReverse()
	{
		PlayerPrefs.SetInt("selection", 1);
		FirstPlay();
		Assert.True(Shown("controlLeft"));
		Run("wait 1");
		Assert.True(Shown("gasTutorialLiveLeft"));
		Run("tap AccClicked", "wait 2.7");
		Assert.True(Shown("brakeTutorialLiveLeft"));
		Run("tap RevClicked", "wait 1.8");
		Assert.False(Shown("brakeTutorialLiveLeft"));
		Assert.True(Shown("steeringTutorialLiveLeft"));
		Assert.False(Shown("gasTutorialLive") || Shown("brakeTutorialLive") || Shown("steeringTutorialLive"));
		Run("steer -30", "release", "wait 4.2");
		Assert.False(Shown("steeringTutorialLiveLeft"));
		float z = Car.position.z;
		Run("wait 1");
		// After the left-layout steering step closes, the reverse is released and the car stays
		// put.
		Assert.Equal(z, Car.position.z);
	}
}
