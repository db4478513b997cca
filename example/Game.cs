// Plays the host's part in place of Unity: loads the scenes, feeds taps and tilt from typed
// commands, runs the frames and prints the screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Game
{
	/// <summary>
	/// Each typed line is one command; the loop ends when input runs out.
	/// </summary>
	static void Main ()
	{
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Run (line);
	}

	public static void Start ()
	{
		// Engine.Start loads the first pair, so the game opens on Title; "Main" is the name
		// GameManager passes to Application.LoadLevel after a round.
		Engine.Start (("Title", Scenes.Title), ("Main", Scenes.Menu), ("Stage", Scenes.Stage));
		// The first frame runs before any input, as on the phone.
		Engine.Frame ();
	}

	public static void Run (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// The target name is every word after the command joined by single spaces, so "tap Main
		// Camera" aims at "Main Camera".
		string name = string.Join (" ", words.Skip (1));
		float x, y;
		// A tap takes two frames: the first sees the button held after a frame without it, a
		// press, and the second sees it let go, a release over the same collider.
		if (words[0] == "tap" && Aim (name))
		{
			Frame (true);
			Frame (false);
		}
		else if (words[0] == "press" && Aim (name))
			Frame (true);
		else if (words[0] == "release" && Aim (name))
			Frame (false);
		else if (words[0] == "tilt" && words.Length == 3 && Number (words[1], out x) && Number (words[2], out y))
			Input.acceleration = new Vector3 (x, y, 0f);
		else if (words[0] == "wait" && words.Length == 2 && Number (words[1], out x))
		{
			// Seconds become whole frames of Engine.FrameMilliseconds: wait 1.5 gives 1500 / 20 =
			// 75 frames, and a negative time runs none.
			for (int i = (int)Math.Round (x * 1000f / Engine.FrameMilliseconds); i > 0; i--)
				Engine.Frame ();
		}
		else if (words[0] == "show")
			Show ();
		else if (words[0] != "tap" && words[0] != "press" && words[0] != "release")
			Console.WriteLine ("Commands: tap NAME, press NAME, release NAME, tilt X Y, wait SECONDS, show");
	}

	static bool Number (string text, out float value)
	{
		// The invariant culture makes "0.5" parse whatever the machine's locale.
		return float.TryParse (text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	static void Frame (bool held)
	{
		Input.SetMouseButton (held);
		Engine.Frame ();
	}

	// Points the mouse at the active collider called name, as the scene's camera sees it.
	static bool Aim (string name)
	{
		GameObject target = Find (name);
		// The engine's click test also takes the first active camera in scene order, so both use
		// the same camera.
		GameObject eye = Engine.Objects ().FirstOrDefault (go => go.activeInHierarchy && go.GetComponent<Camera> () != null);
		if (target == null || target.GetComponent<Collider> () == null || eye == null)
		{
			Console.WriteLine ("No active collider called " + name);
			return false;
		}
		Input.mousePosition = eye.GetComponent<Camera> ().WorldToScreenPoint (target.transform.position);
		return true;
	}

	// The first active object of that name.
	public static GameObject Find (string name)
	{
		// Inactive objects, such as those inside a hidden panel, are skipped; null when nothing
		// matches.
		return Engine.Objects ().FirstOrDefault (go => go.activeInHierarchy && go.name == name);
	}

	static void Show ()
	{
		Console.WriteLine ("Scene " + Engine.scene);
		foreach (GameObject go in Engine.Objects ())
		{
			if (!go.activeInHierarchy)
				continue;
			string line = Path (go.transform);
			UILabel label = go.GetComponent<UILabel> ();
			UISprite sprite = go.GetComponent<UISprite> ();
			Transform t = go.transform;
			if (label != null)
				line += " text \"" + label.text + "\"";
			if (sprite != null)
				line += " sprite " + sprite.spriteName;
			// Position is listed only when the local offset is not zero, but the world position is
			// what gets printed.
			if (Set (t.localPosition, Vector3.zero))
				line += " position " + t.position;
			if (Set (t.rotation.eulerAngles, Vector3.zero))
				line += " rotation " + t.rotation.eulerAngles;
			if (Set (t.localScale, Vector3.one))
				line += " scale " + t.localScale;
			Console.WriteLine (line);
		}
	}

	static bool Set (Vector3 v, Vector3 unset)
	{
		return v.x != unset.x || v.y != unset.y || v.z != unset.z;
	}

	static string Path (Transform t)
	{
		// Names from the root down, as "UI Root/Tabs/Map".
		return t.parent == null ? t.name : Path (t.parent) + "/" + t.name;
	}
}
