using UnityEngine;
using System.Collections;

/// <summary>
/// Runs a round on the stage: holds the catcher's bounds, ends the round after limitTime seconds,
/// banks the round's coins into "moneybox" and goes back to "Main".
/// </summary>
public class GameManager : MonoBehaviour {

	public Transform leftPoint;
	public Transform rightPoint;
	public Transform topPoint;
	public Transform bottomPoint;
	public PlayerControl player;
	public bool isGameOver;

	// The round's length in seconds; the props screen raises it and saves it as "timebox".
	static public int limitTime = 60;

	void Start () {
		limitTime = PlayerPrefs.GetInt ("timebox", 60);
		StartCoroutine ("RoundTimer");
	}

	IEnumerator RoundTimer ()
	{
		yield return new WaitForSeconds (limitTime);
		isGameOver = true;
		PlayerPrefs.SetInt ("moneybox", PlayerPrefs.GetInt ("moneybox") + player.coin);
		// A short pause lets the last score show before the menu comes back.
		yield return new WaitForSeconds (2f);
		Application.LoadLevel ("Main");
	}
}
