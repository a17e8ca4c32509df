// The start: builds the first scene, runs the engine stand-in's frames and passes the commands
// typed on standard input to the game as a touch screen would. Progress lives in playerprefs.txt.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Vehicles.Car;

public static class Program
{
	const float WheelRadius = 100;
	static GameObject wheel;
	static float pointerAngle;

	public static void Main(string[] args)
	{
		PlayerPrefs.Load("playerprefs.txt");
		Scenes.Register();
		Engine.StartScene(args.Length > 0 ? args[0] : "Logo");
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	/// <summary>One command: wait S, tap NAME, steer DEG, release or show.</summary>
	public static void Run(string line)
	{
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string arg = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "wait" when double.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds):
				Engine.RunSeconds(seconds);
				break;
			case "tap" when arg != "":
				Tap(arg);
				break;
			case "steer" when float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float degrees):
				Steer(degrees);
				break;
			case "release":
				Release();
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine("Commands: wait SECONDS, tap METHOD, steer DEGREES, release, show");
				break;
		}
	}

	/// <summary>Calls the public method on the first active object that has it, as a wired button would.</summary>
	static void Tap(string method)
	{
		foreach (MonoBehaviour b in Engine.Objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()))
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
			if (m == null) continue;
			try { m.Invoke(b, null); }
			catch (TargetInvocationException e) { Engine.Error(e.InnerException, $"{b.GetType().Name}.{method}"); }
			return;
		}
		Console.WriteLine($"Nothing on screen answers {method}");
	}

	/// <summary>Presses the active wheel at its top, if not held yet, and drags it round by degrees.</summary>
	static void Steer(float degrees)
	{
		GameObject active = Engine.Objects.FirstOrDefault(o => o.activeSelf && o.GetComponent<SteeringWheel>() != null);
		if (active == null)
		{
			Console.WriteLine("No steering wheel on screen");
			return;
		}
		if (wheel != active || !Engine.Objects.Contains(wheel))
		{
			wheel = active;
			pointerAngle = 0;
			wheel.GetComponent<SteeringWheel>().OnPointerDown(Pointer());
		}
		for (int step = 1, steps = (int)Math.Ceiling(Math.Abs(degrees) / 10); step <= steps; step++)
		{
			pointerAngle += degrees / steps;
			wheel.GetComponent<SteeringWheel>().OnDrag(Pointer());
		}
	}

	static void Release()
	{
		if (wheel != null) wheel.GetComponent<SteeringWheel>().OnPointerUp(Pointer());
		wheel = null;
	}

	static PointerEventData Pointer()
	{
		float rad = pointerAngle * Mathf.Deg2Rad;
		Vector3 centre = wheel.transform.position;
		return new PointerEventData { position = new Vector2(centre.x + WheelRadius * Mathf.Sin(rad), centre.y + WheelRadius * Mathf.Cos(rad)) };
	}

	/// <summary>The scene, then each active object with what it shows and the taps it answers.</summary>
	static void Show()
	{
		Console.WriteLine($"Scene {UnityEngine.SceneManagement.SceneManager.GetActiveScene().name}, time scale {Time.timeScale.ToString(CultureInfo.InvariantCulture)}");
		foreach (GameObject o in Engine.Objects.Where(o => o.activeSelf))
		{
			string shows = "";
			if (o.GetComponent<Text>() is Text text) shows += $" text \"{text.text}\" {Name(text.color)};";
			if (o.GetComponent<Image>() is Image image) shows += $" sprite {image.sprite?.name ?? "none"} alpha {Number(image.color.a)};";
			if (o.GetComponent<AudioSource>() is AudioSource audio && audio.isPlaying) shows += $" playing {audio.clip.name};";
			if (o.GetComponent<CarController>() != null || o.GetComponent<PointAtScript>() != null)
				shows += $" at {o.transform.position} heading {Number(o.transform.eulerAngles.y)};";
			if (o.GetComponent<SteeringWheel>() != null) shows += $" steering {Number(SteeringWheel.steeringValue)};";
			string[] taps = o.GetComponents<MonoBehaviour>().SelectMany(b => b.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				.Where(m => m.GetParameters().Length == 0 && m.ReturnType == typeof(void) && !m.IsSpecialName && m.Name != "Start" && m.Name != "Update")
				.Select(m => m.Name).ToArray();
			if (taps.Length > 0) shows += " taps " + string.Join(", ", taps) + ";";
			Console.WriteLine(o.name + (shows == "" ? "" : ":" + shows.TrimEnd(';')));
		}
	}

	static string Number(float value) => value.ToString("0.##", CultureInfo.InvariantCulture);

	static string Name(Color c) =>
		c.r == 1 && c.g == 0 && c.b == 0 ? "red" : c.r == 1 && c.g == 1 && c.b == 1 ? "white" : c.r == 0 && c.g == 0 && c.b == 0 ? "black" :
		$"colour ({Number(c.r)}, {Number(c.g)}, {Number(c.b)})";
}
