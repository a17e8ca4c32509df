// Stand-in for the Unity engine (UnityEngine): objects, components and behaviours, with only the
// members that src/ and player/ call. Engine.cs runs their messages and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.keep = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool awake, keep;
		bool active = true;

		public string tag = "Untagged";
		public Transform transform { get; }
		public bool activeSelf => active;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			if (value == active) return;
			active = value;
			if (!Engine.Running) return;
			if (!value)
			{
				if (awake) Engine.Disable(this);
			}
			else if (!awake) Engine.Awaken(this);
			else Engine.SendAll(this, "OnEnable");
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			if (awake && active && c is MonoBehaviour b)
			{
				Engine.Send(b, "Awake");
				Engine.Send(b, "OnEnable");
			}
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.active && o.name == name);

		public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.active && o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public bool CompareTag(string tag) => gameObject.tag == tag;
	}

	public class Transform : Component
	{
		Vector3 angles;

		public Vector3 position;

		/// <summary>Degrees, each kept in 0..360 as Unity returns them.</summary>
		public Vector3 eulerAngles
		{
			get => angles;
			set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
		}

		static float Wrap(float degrees) => ((degrees % 360f) + 360f) % 360f;

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			if (d.magnitude == 0) return;
			float flat = Mathf.Sqrt(d.x * d.x + d.z * d.z);
			eulerAngles = new Vector3(-Mathf.Atan2(d.y, flat) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeSelf)
			{
				Engine.Error($"Coroutine couldn't be started because the game object '{name}' is inactive!");
				return null;
			}
			return Engine.StartRoutine(this, routine);
		}

		public void StopCoroutine(IEnumerator routine) => Engine.StopRoutine(routine);

		public void StopAllCoroutines() => Engine.StopRoutines(this);
	}

	/// <summary>What StartCoroutine hands back.</summary>
	public class Coroutine { }

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}
}
