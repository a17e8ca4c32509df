// Stand-in for the Unity engine (UnityEngine): colliders, collisions, audio and art assets. A
// collider has a radius for the trigger step in Engine.cs; audio prints its one-shots.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public float radius = 1;
		public bool isTrigger;
	}

	public class Collision { }

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = clip != null;

		public void Stop() => isPlaying = false;

		public void PlayOneShot(AudioClip clip) => Console.WriteLine($"Sound: {clip?.name} ({name})");
	}
}
