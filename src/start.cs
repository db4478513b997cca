/*
 * Title screen: sets the resolution and, when buttonStart is clicked, waits half a second before
 * loading the Main scene.
 */
using UnityEngine;
using System.Collections;

public class start : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		Screen.SetResolution (1200,1920, true);
		UIEventListener.Get (buttonStart).onClick = delegate (GameObject go) 
		{
			StartCoroutine ("DelayStart");
		};
	}
	public GameObject buttonStart;
	
	IEnumerator DelayStart()
	{
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("Main");
	}
}
