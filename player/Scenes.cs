// The start's scene builders: each makes in code the objects that Unity would load from the
// scene file, fills the behaviours' empty public fields with objects named after them, and hides
// what the scene file holds hidden.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Vehicles.Car;

public static class Scenes
{
	public static readonly Vector3 StartingPosition = new Vector3(60, 0, 20);

	// Fields that the scene file points at an object of another name.
	static readonly Dictionary<string, string> aliases = new Dictionary<string, string>
	{
		["CanvasManagerScript.levelCleared"] = "levelPassed",
		["CanvasManagerScript.Pause"] = "pausePage",
		["CanvasManagerScript.GameOver"] = "gameoverPage",
		["CanvasManagerScript.fadeImage"] = "imageFade",
		["LogoChanger.imgFade"] = "imageBlack",
		["NewSplashSceneChanger.imgFade"] = "imageBlack",
		["StartupFadeOut.imageFade"] = "imgFade",
	};

	static readonly Regex hidden = new Regex(@"^(settingsPage|levelFailed|levelPassed|Star0\d|star(Effect)?0\d)$|Num|button\d\dStar|animationButton|TutorialLive");

	static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

	public static void Register()
	{
		Add("Logo", () => { Audio(); Behaviour<LogoChanger>().fadeSpeed = 2; });
		Add("FirstPlay", () => { Audio(); Behaviour<NewSplashSceneChanger>().fadeSpeed = 2; });
		Add("SplashScene", () =>
		{
			Behaviour<ButtonControllerSplash>();
			Behaviour<StartupFadeOut>().fadeSpeed = 2;
			Object("imgFade").GetComponent<Image>().color = Color.black;
		});
		Add("Level", () => Behaviour<ButtonControllerLevels>());
		for (int n = 1; n <= 20; n++)
		{
			int level = n;
			Add($"parking_lot_level{n:00}", () => Parking(level));
		}
	}

	static void Add(string scene, Action build) => Engine.RegisterScene(scene, () =>
	{
		named.Clear();
		build();
	});

	static void Audio()
	{
		GameObject audio = new GameObject("AUDIO") { tag = "AUDIO" };
		audio.AddComponent<AudioSource>().clip = new AudioClip("menuMusic");
		audio.AddComponent<BackgroundAudioManager>();
	}

	static void Parking(int level)
	{
		SceneManagerScript manager = new GameObject("SceneManager").AddComponent<SceneManagerScript>();
		GameObject car = new GameObject("Car") { tag = "Player" };
		car.AddComponent<CarController>();
		car.AddComponent<CarUserControlMobile>();
		car.AddComponent<CarCollisionControllerScript>();
		car.AddComponent<Collider>();
		GameObject[] destinations = new[] { new Vector3(0, 0, 15), new Vector3(8, 0, 32) }.Select((offset, i) =>
		{
			GameObject spot = Object("Destination" + (i + 1));
			spot.tag = "Destination";
			spot.transform.position = StartingPosition + offset;
			Collider trigger = spot.AddComponent<Collider>();
			trigger.isTrigger = true;
			trigger.radius = 3;
			spot.SetActive(false);
			return spot;
		}).ToArray();
		manager.players = new[] { car };
		manager.player = car;
		manager.destinations = destinations;
		manager.destination = destinations[0];
		manager.StartingPosition = StartingPosition;
		manager.LevelTime = level <= 10 ? 1f : 1.5f;
		Fill(manager);

		CanvasManagerScript canvas = Behaviour<CanvasManagerScript>("Canvas");
		canvas.fadeSpeed = 2;
		Fill(canvas.gameObject.AddComponent<UIButtonController>());
		canvas.countdown.text = (manager.LevelTime * 60).ToString();

		GameObject arrow = new GameObject("Arrow");
		arrow.transform.position = StartingPosition;
		arrow.AddComponent<PointAtScript>().lookAt = destinations[0];
		new GameObject("ADS") { tag = "ADS" }.AddComponent<AdManagerScript>();

		canvas.steeringButton.transform.position = new Vector3(1700, 250, 0);
		canvas.steeringButton.AddComponent<SteeringWheel>();
		canvas.controlLeft.transform.position = new Vector3(250, 250, 0);
		canvas.controlLeft.AddComponent<SteeringWheel>();
	}

	static T Behaviour<T>(string name = null) where T : MonoBehaviour, new()
	{
		T behaviour = new GameObject(name ?? typeof(T).Name).AddComponent<T>();
		Fill(behaviour);
		return behaviour;
	}

	/// <summary>The scene's object of that name, made the first time it is asked for.</summary>
	public static GameObject Object(string name)
	{
		if (named.TryGetValue(name, out GameObject found)) return found;
		GameObject made = new GameObject(name);
		if (hidden.IsMatch(name)) made.SetActive(false);
		return named[name] = made;
	}

	static T Part<T>(string name) where T : Component, new() =>
		Object(name).GetComponent<T>() ?? Object(name).AddComponent<T>();

	static Button ButtonWithImage(string name)
	{
		Part<Image>(name);
		return Part<Button>(name);
	}

	static void Fill(MonoBehaviour behaviour)
	{
		Type type = behaviour.GetType();
		foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.GetValue(behaviour) != null) continue;
			string name = aliases.TryGetValue(type.Name + "." + field.Name, out string alias) ? alias : field.Name;
			Type t = field.FieldType;
			object value =
				t == typeof(GameObject) ? Object(name) :
				t == typeof(Image) ? Part<Image>(name) :
				t == typeof(Button) ? ButtonWithImage(name) :
				t == typeof(Text) ? Part<Text>(name) :
				t == typeof(AudioSource) ? Part<AudioSource>(name) :
				t == typeof(AudioClip) ? new AudioClip(name) :
				t == typeof(Sprite) ? new Sprite(name) : (object)null;
			if (value != null) field.SetValue(behaviour, value);
		}
	}
}
