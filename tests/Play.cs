using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads scenes through the start's builders and drives them as the player does.</summary>
public abstract class Play
{
	protected Play()
	{
		PlayerPrefs.DeleteAll();
		Scenes.Register();
	}

	/// <summary>Starts the first-play scene, which makes the AUDIO object, then loads the scene.</summary>
	protected static void Open(string scene)
	{
		Engine.StartScene("FirstPlay");
		Engine.RunFrames(1);
		SceneManager.LoadScene(scene);
		Engine.RunFrames(2);
		Assert.Equal(scene, Scene);
	}

	protected static string Scene => SceneManager.GetActiveScene().name;

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static bool Shown(string name) => Find(name) != null;

	/// <summary>Runs the commands through the start and returns what they print.</summary>
	protected static string Run(params string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			foreach (string command in commands) Program.Run(command);
		}
		finally { Console.SetOut(console); }
		return output.ToString();
	}
}
