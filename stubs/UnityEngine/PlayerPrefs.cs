// Stand-in for the Unity engine (UnityEngine): PlayerPrefs. Values live in memory; Save writes them
// to the prefs file when the host has set one with Load.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;

		public static void SetInt(string key, int value) => values[key] = value;

		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";

		public static void SetString(string key, string value) => values[key] = value;

		public static void DeleteAll() => values.Clear();

		/// <summary>One line a key: name, a tab, then i:number or s:text.</summary>
		public static void Save()
		{
			if (file != null)
				File.WriteAllLines(file, values.Select(p => p.Key + "\t" + (p.Value is int i ? "i:" + i : "s:" + p.Value)));
		}

		/// <summary>Host side: sets the prefs file and reads what it holds, if it exists.</summary>
		public static void Load(string path)
		{
			file = path;
			values.Clear();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] parts = line.Split('\t', 2);
				if (parts.Length < 2 || parts[1].Length < 2) continue;
				string text = parts[1].Substring(2);
				if (parts[1].StartsWith("i:") && int.TryParse(text, out int i)) values[parts[0]] = i;
				else values[parts[0]] = text;
			}
		}
	}
}
