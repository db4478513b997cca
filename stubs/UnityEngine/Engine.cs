// Stand-in for the Unity engine, not Unity itself: the frame loop, coroutines, scene loading,
// time, input and screen. The host registers its scenes, then runs frames and feeds input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// A frame lasts as long as Unity's fixed timestep, so each frame runs one FixedUpdate.
		public const int FrameMilliseconds = 20;

		internal class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public long wakeAt;
			public int frame;
		}

		internal static long now;
		internal static int frameCount;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Routine> routines = new List<Routine> ();
		internal static List<Object> doomed = new List<Object> ();
		internal static int nextScene = -1;
		static (string name, Action build)[] scenes;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		static Collider pressed;
		static bool loading;

		public static string scene;

		// Registers the scenes in build order and loads the first.
		public static void Start (params (string name, Action build)[] buildOrder)
		{
			scenes = buildOrder;
			now = 0;
			frameCount = 0;
			Input.acceleration = Vector3.zero;
			Input.held = Input.wasHeld = false;
			Load (0);
		}

		// The objects of the scene, in the order they were made.
		public static List<GameObject> Objects ()
		{
			return new List<GameObject> (objects);
		}

		// Takes an object tree out of the scene, so that it only serves Instantiate.
		public static void KeepAsPrefab (GameObject prefab)
		{
			objects.Remove (prefab);
			foreach (Transform child in prefab.transform.children)
				KeepAsPrefab (child.gameObject);
		}

		public static void Frame ()
		{
			frameCount++;
			now += FrameMilliseconds;
			foreach (MonoBehaviour b in Active<MonoBehaviour> ())
				if (b.awoken && !b.started)
				{
					b.started = true;
					Send (b, "Start");
				}
			SendAll ("FixedUpdate");
			Triggers ();
			MouseEvents ();
			SendAll ("Update");
			foreach (Routine r in routines.ToArray ())
			{
				if (!routines.Contains (r))
					continue;
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
					routines.Remove (r);
				else if (r.frame != frameCount && now >= r.wakeAt)
					Step (r);
			}
			foreach (Object o in doomed.ToArray ())
				Remove (o);
			doomed.Clear ();
			if (nextScene >= 0)
				Load (nextScene);
			Input.wasHeld = Input.held;
		}

		internal static IEnumerable<T> Active<T> () where T : Component
		{
			foreach (GameObject go in objects.ToArray ())
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components.ToArray ())
						if (c is T && !c.destroyed)
							yield return (T)c;
		}

		// Awake runs once, when an object is first active outside a scene's building.
		internal static void Wake ()
		{
			if (loading)
				return;
			foreach (MonoBehaviour b in Active<MonoBehaviour> ())
				if (!b.awoken)
				{
					b.awoken = true;
					Send (b, "Awake");
				}
		}

		internal static void LoadLevel (string name)
		{
			nextScene = Array.FindIndex (scenes, s => s.name == name);
			if (nextScene < 0)
				Console.WriteLine ("Scene '" + name + "' couldn't be loaded");
		}

		static void Load (int index)
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components)
					c.destroyed = true;
			}
			objects.Clear ();
			routines.Clear ();
			doomed.Clear ();
			touching.Clear ();
			pressed = null;
			nextScene = -1;
			scene = scenes[index].name;
			loading = true;
			scenes[index].build ();
			loading = false;
			Wake ();
		}

		static void Remove (Object o)
		{
			if (o.destroyed)
				return;
			var go = o as GameObject;
			if ((object)go == null)
			{
				var c = (Component)o;
				c.destroyed = true;
				c.gameObject.components.Remove (c);
				return;
			}
			foreach (Transform child in go.transform.children.ToArray ())
				Remove (child.gameObject);
			go.transform.parent = null;
			foreach (Component c in go.components)
				c.destroyed = true;
			go.destroyed = true;
			objects.Remove (go);
		}

		// Sends OnTriggerEnter to both objects when two boxes start to overlap and one is a trigger.
		static void Triggers ()
		{
			Collider[] colliders = Active<Collider> ().ToArray ();
			var current = new HashSet<(Collider, Collider)> ();
			var entered = new List<(Collider, Collider)> ();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Collider a = colliders[i];
					Collider b = colliders[j];
					if ((a.isTrigger || b.isTrigger) && a.Overlaps (b))
					{
						current.Add ((a, b));
						if (!touching.Contains ((a, b)))
							entered.Add ((a, b));
					}
				}
			touching = current;
			foreach (var pair in entered)
			{
				SendTo (pair.Item1.gameObject, "OnTriggerEnter", pair.Item2);
				SendTo (pair.Item2.gameObject, "OnTriggerEnter", pair.Item1);
			}
		}

		// OnMouseDown on a press; OnMouseUpAsButton on a release over the collider that was pressed.
		static void MouseEvents ()
		{
			bool down = Input.GetMouseButtonDown (0);
			bool up = Input.GetMouseButtonUp (0);
			if (!down && !up)
				return;
			Collider hit = null;
			Camera cam = Active<Camera> ().FirstOrDefault ();
			RaycastHit info;
			if (cam != null && Physics.Raycast (cam.ScreenPointToRay (Input.mousePosition), out info, float.MaxValue))
				hit = info.collider;
			if (down)
			{
				pressed = hit;
				if (hit != null)
					SendTo (hit.gameObject, "OnMouseDown");
			}
			if (up)
			{
				if (hit != null && hit == pressed)
					SendTo (hit.gameObject, "OnMouseUpAsButton");
				pressed = null;
			}
		}

		static void SendAll (string message)
		{
			foreach (MonoBehaviour b in Active<MonoBehaviour> ())
				if (b.started)
					Send (b, message);
		}

		static void SendTo (GameObject go, string message, params object[] args)
		{
			foreach (Component c in go.components.ToArray ())
				if (c is MonoBehaviour && !c.destroyed)
					Send ((MonoBehaviour)c, message, args);
		}

		// Calls the script's method of that name, if it has one; an exception is logged, as Unity does.
		static void Send (MonoBehaviour b, string message, params object[] args)
		{
			if (b.destroyed || !b.gameObject.activeInHierarchy)
				return;
			MethodInfo m = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters ().Length != args.Length)
				return;
			try
			{
				m.Invoke (b, args);
			}
			catch (TargetInvocationException e)
			{
				Report (e.InnerException);
			}
		}

		static void Report (Exception e)
		{
			Console.WriteLine (e.GetType ().Name + ": " + e.Message);
		}

		// Runs the coroutine to its first yield; later steps come in the frames' coroutine phase.
		internal static void StartRoutine (MonoBehaviour owner, string name, IEnumerator body)
		{
			var r = new Routine { owner = owner, name = name, body = body };
			routines.Add (r);
			Step (r);
		}

		static void Step (Routine r)
		{
			r.frame = frameCount;
			bool more;
			try
			{
				more = r.body.MoveNext ();
			}
			catch (Exception e)
			{
				Report (e);
				more = false;
			}
			if (!more)
			{
				routines.Remove (r);
				return;
			}
			var wait = r.body.Current as WaitForSeconds;
			r.wakeAt = wait == null ? now : now + (long)Math.Round (wait.seconds * 1000f);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float time
		{
			get { return Engine.now / 1000f; }
		}

		public static float deltaTime
		{
			get { return Engine.FrameMilliseconds / 1000f; }
		}
	}

	// The host sets the pointer, the button and the tilt.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		internal static bool held;
		internal static bool wasHeld;

		public static void SetMouseButton (bool down)
		{
			held = down;
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && held && !wasHeld;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && !held && wasHeld;
		}
	}

	public static class Screen
	{
		public static int width = 640;
		public static int height = 960;

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Application
	{
		// The load happens at the end of the frame.
		public static void LoadLevel (int index)
		{
			Engine.nextScene = index;
		}

		public static void LoadLevel (string name)
		{
			Engine.LoadLevel (name);
		}
	}
}
