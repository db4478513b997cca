// Stand-in for the Unity engine, not Unity itself: objects, game objects, components and
// transforms, with only the members that the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator == (Object a, Object b)
		{
			bool aGone = (object)a == null || a.destroyed;
			bool bGone = (object)b == null || b.destroyed;
			if (aGone || bGone)
				return aGone && bGone;
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		// Removed at the end of the frame; a game object takes its components and children along.
		public static void Destroy (Object obj)
		{
			Engine.doomed.Add (obj);
		}

		// Clones the whole tree; references that point inside it are pointed at the clones.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			var clones = new Dictionary<Object, Object> ();
			// Only a game object can be passed in this stub; Unity also takes a component and
			// returns the matching component of the cloned tree.
			GameObject copy = ((GameObject)original).CloneTree (null, clones);
			foreach (Object clone in clones.Values)
				if (clone is Component && !(clone is Transform))
					((Component)clone).Remap (clones);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake ();
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		public Transform transform;
		public string tag = "Untagged";
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			// No OnEnable or OnDisable is sent in this stub, unlike Unity.
			active = value;
			if (value)
				Engine.Wake ();
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed)
					return c as T;
			return null;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			Engine.Wake ();
			return c;
		}

		internal GameObject CloneTree (Transform parent, Dictionary<Object, Object> clones)
		{
			var copy = new GameObject (name);
			copy.tag = tag;
			copy.active = active;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.rotation = transform.rotation;
			clones[this] = copy;
			clones[transform] = copy.transform;
			foreach (Component c in components)
				if (!(c is Transform))
					clones[c] = c.CloneTo (copy);
			foreach (Transform child in transform.children)
				child.gameObject.CloneTree (copy.transform, clones);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		// The Camera on the same object (Unity 4's shortcut).
		public Camera camera
		{
			get { return GetComponent<Camera> (); }
		}

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}

		internal Component CloneTo (GameObject owner)
		{
			// The copy is shallow, so a field such as an int array stays shared with the original
			// unless Remap replaces it; Unity gives a clone its own copy of serialized fields.
			var copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			copy.OnCloned ();
			owner.components.Add (copy);
			return copy;
		}

		internal virtual void OnCloned ()
		{
		}

		// Points the copied fields that refer inside the cloned tree at the clones.
		internal void Remap (Dictionary<Object, Object> clones)
		{
			for (Type t = GetType (); t != typeof (Object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue (this);
					Object target;
					if (value is Object && clones.TryGetValue ((Object)value, out target))
						f.SetValue (this, target);
					else if (value is Object[])
					{
						var items = (Array)((Array)value).Clone ();
						for (int i = 0; i < items.Length; i++)
							if (items.GetValue (i) is Object && clones.TryGetValue ((Object)items.GetValue (i), out target))
								items.SetValue (target, i);
						f.SetValue (this, items);
					}
				}
			}
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;

		internal override void OnCloned ()
		{
			awoken = false;
			started = false;
		}

		public void StartCoroutine (string methodName)
		{
			StartCoroutine (methodName, null);
		}

		public void StartCoroutine (string methodName, object value)
		{
			// A method name the script lacks throws NullReferenceException in this stub; Unity
			// logs an error and starts nothing.
			MethodInfo m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			object[] args = value == null ? new object[0] : new object[] { value };
			Engine.StartRoutine (this, methodName, (IEnumerator)m.Invoke (this, args));
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartRoutine (this, null, routine);
		}

		public void StopCoroutine (string methodName)
		{
			Engine.routines.RemoveAll (r => r.owner == this && r.name == methodName);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		// Children move with their parent; the parent's rotation and scale are not applied.
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// Setting the parent keeps the local position.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				// Unity's parent setter keeps the world position instead.
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}

		public void Translate (Vector3 translation, Space relativeTo)
		{
			position = position + (relativeTo == Space.World ? translation : rotation * translation);
		}
	}
}
