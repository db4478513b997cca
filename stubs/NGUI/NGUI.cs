// Stand-in for the NGUI interface kit, not NGUI itself: a label's text, a sprite's name and the
// click listener, with only the members that the scripts call.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate (GameObject go);
	public VoidDelegate onClick;

	// The object's listener, added when it has none.
	public static UIEventListener Get (GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener> ();
		if (listener == null)
			listener = go.AddComponent<UIEventListener> ();
		return listener;
	}

	// A click is a press and release on the object's collider.
	void OnMouseUpAsButton ()
	{
		if (onClick != null)
			onClick (gameObject);
	}
}
