// Stand-in for the Unity engine, not Unity itself: the saved game, the console, sounds and
// animators, with only the members that the scripts call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	// The saved game: key=value lines in the file named by PLAYERPREFS, else playerprefs.txt.
	public static class PlayerPrefs
	{
		static string loadedPath;
		static Dictionary<string, int> values = new Dictionary<string, int> ();

		static string Path
		{
			get { return Environment.GetEnvironmentVariable ("PLAYERPREFS") ?? "playerprefs.txt"; }
		}

		static void Load ()
		{
			if (loadedPath == Path)
				return;
			loadedPath = Path;
			values.Clear ();
			if (!File.Exists (loadedPath))
				return;
			foreach (string line in File.ReadAllLines (loadedPath))
			{
				int at = line.IndexOf ('=');
				int value;
				if (at > 0 && int.TryParse (line.Substring (at + 1), out value))
					values[line.Substring (0, at)] = value;
			}
		}

		public static int GetInt (string key)
		{
			return GetInt (key, 0);
		}

		public static int GetInt (string key, int defaultValue)
		{
			Load ();
			int value;
			return values.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Load ();
			values[key] = value;
			var lines = new List<string> ();
			foreach (var pair in values)
				lines.Add (pair.Key + "=" + pair.Value);
			File.WriteAllLines (loadedPath, lines);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogWarning (object message)
		{
			Console.WriteLine ("Warning: " + message);
		}
	}

	// Has no sound to play: prints the name of the object that carries it.
	public class AudioSource : Component
	{
		public void Play ()
		{
			Console.WriteLine ("Sound: " + name);
		}
	}

	// Keeps the state last played and the float parameters that the host sets.
	public class Animator : Component
	{
		Dictionary<string, float> floats = new Dictionary<string, float> ();
		public string state;

		internal override void OnCloned ()
		{
			floats = new Dictionary<string, float> (floats);
		}

		public void Play (string stateName, int layer, float normalizedTime)
		{
			state = stateName;
		}

		public float GetFloat (string name)
		{
			float value;
			floats.TryGetValue (name, out value);
			return value;
		}

		public void SetFloat (string name, float value)
		{
			floats[name] = value;
		}
	}
}
