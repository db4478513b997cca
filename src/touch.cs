using UnityEngine;

/// <summary>
/// Removes this object when something tagged "Player" enters its trigger.
/// </summary>
public class touch : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider player)
	{
		// The collider needs the trigger flag set, or OnTriggerEnter is never called.
		if(player.gameObject.tag == "Player")
		{
			Destroy(gameObject);
		}
	}
}
