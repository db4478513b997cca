using UnityEngine;

/// <summary>
/// Reads which fish have been caught; fish5 is the mermaid ("fishbox5").
/// </summary>
public class FishUnlocks : MonoBehaviour {

	public static int fish5;

	void Start () {
		fish5 = PlayerPrefs.GetInt ("fishbox5");
	}
}
