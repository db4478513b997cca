/*
 * Moves the object each physics step from device tilt and clamps it inside a box built from
 * GameManager's four edge points. On trigger contact while the game is not over, it awards coins
 * by the other collider's tag. Each award updates persistent PlayerPrefs totals and a per-species
 * flag, then the score label and a one-second "+N" pop label, and finally destroys the touched
 * object's parent. doublemoney, read from "doublebox" in Awake, doubles every award when it is 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayerControl : MonoBehaviour
{
	/// <summary>
	/// Shows the running coin total for this session.
	/// </summary>
	public UILabel score;
	public Vector2 resolution;
	/// <summary>
	/// Hidden in Awake and shown only by DelayPopScore.
	/// </summary>
	public UILabel popScore;
	public GameManager gameManager;
	Animator anim;

	/// <summary>
	/// No script reads it.
	/// </summary>
	public Vector2 screenRate = new Vector2(0.255f, 0.971f);

	/// <summary>
	/// Scales the acceleration reading into world units moved per FixedUpdate.
	/// </summary>
	public float playerMoveDegree = 1f;

	/// <summary>
	/// Session total only; the persisted lifetime sum is the allmoneybox key.
	/// </summary>
	public int coin;
	
	void Awake ()
	{
		anim = GetComponent<Animator> ();
	
		// Kept hidden until the first catch.
		popScore.gameObject.SetActive (false);

		// Read once per Awake; a missing key gives 0, the normal rates. Any value other than 0 or
		// 1 matches neither branch below, so a known tag then awards 0 and writes nothing.
		doublemoney = PlayerPrefs.GetInt("doublebox");

		Debug.Log(doublemoney);

	}

	static Dictionary<string, int> av;

	////이것이 돈을 얼만큼 흭득할지

	public static int doublemoney = 0;


	void FixedUpdate ()
	{
		

		// Tilt x drives horizontal and tilt y drives vertical movement, in world space.
		float h = Input.acceleration.x * playerMoveDegree;
		float v = Input.acceleration.y * playerMoveDegree;
		
		// Downward movement is cut to a quarter. For example, with playerMoveDegree 1 and tilt y
		// of -0.4, the object moves down 0.1 per step; tilt y of 0.4 moves it up the full 0.4.
		if(v <= 0)
		{
			transform.Translate (new Vector3 (h, v*0.25f, 0f), Space.World);
		}
		
		else
		{
			transform.Translate (new Vector3 (h, v, 0f), Space.World);
		}
		
		// Horizontal limits are the left point plus 0.8 and the right point plus 1; both offsets
		// push right.
		if (transform.position.x <= gameManager.leftPoint.position.x + 0.8f
		    || transform.position.x >= gameManager.rightPoint.position.x + 1f)
		{
			
			float x = Mathf.Clamp (transform.position.x, gameManager.leftPoint.position.x + 0.8f
			                       , gameManager.rightPoint.position.x + 1f);
			// z is forced to 5 only when a clamp happens; Translate alone never changes z, since
			// its z component is 0.
			transform.position = new Vector3 (x, transform.position.y, 5f);
		}
		
		// Vertical limits are the bottom point minus 0.8 and the top point plus 5.
		if (transform.position.y <= gameManager.bottomPoint.position.y - 0.8f
		    || transform.position.y >= gameManager.topPoint.position.y + 5f)
		{
			
			float y = Mathf.Clamp (transform.position.y, gameManager.bottomPoint.position.y - 0.8f
			                       , gameManager.topPoint.position.y + 5f);
			transform.position = new Vector3 (transform.position.x, y, 5f);
		}
				
	}

	void OnTriggerEnter (Collider other)
	{
		// After game over, contacts are ignored: no animation, no score and no destroy.
		if (!gameManager.isGameOver)
		{


			// Restarts the Touch state from its beginning on every contact, even mid-play.
			anim.Play ("Touch", 0, 0f);
			// This local hides the score label field, which is reached below as this.score.
			int score = 0;

			// Each known tag sets its fishbox flag to 1, adds one to allfishbox and adds the award
			// to allmoneybox. Base awards are FishA 3, FishC 4, FishB 5, FishD 10, FishB_3 12,
			// FishB_4 15, FishF 20 and Mermaid_China 30, each doubled when doublemoney is 1.
			switch (other.tag)
			{
			case "FishA":
				if(doublemoney == 0)
			{
					PlayerPrefs.SetInt("fishbox1",1);
				score = 3;
				// Read, add, write back. For example, a stored 41 becomes 42.
				int allfish = PlayerPrefs.GetInt("allfishbox");
				allfish += 1;
				PlayerPrefs.SetInt("allfishbox",allfish);


				
				int allmoney = PlayerPrefs.GetInt("allmoneybox");
				allmoney += 3;
				PlayerPrefs.SetInt("allmoneybox",allmoney);
				}

				if(doublemoney == 1)
			{
					PlayerPrefs.SetInt("fishbox1",1);
				score = 6;
				int allfish = PlayerPrefs.GetInt("allfishbox");
				allfish += 1;
				PlayerPrefs.SetInt("allfishbox",allfish);


				
				int allmoney = PlayerPrefs.GetInt("allmoneybox");
				allmoney += 6;
				PlayerPrefs.SetInt("allmoneybox",allmoney);
				}
				break;

			case "FishB":

				if(doublemoney == 0)
			{
				PlayerPrefs.SetInt("fishbox4",1);
				score = 5;
				int allfish = PlayerPrefs.GetInt("allfishbox");
				allfish += 1;
				PlayerPrefs.SetInt("allfishbox",allfish);


				
				int allmoney = PlayerPrefs.GetInt("allmoneybox");
				allmoney += 5;
				PlayerPrefs.SetInt("allmoneybox",allmoney);
				}

				if(doublemoney == 1)
			{
				PlayerPrefs.SetInt("fishbox4",1);
				score = 10;
				int allfish = PlayerPrefs.GetInt("allfishbox");
				allfish += 1;
				PlayerPrefs.SetInt("allfishbox",allfish);


				
				int allmoney = PlayerPrefs.GetInt("allmoneybox");
				allmoney += 10;
				PlayerPrefs.SetInt("allmoneybox",allmoney);
				}
				break;

			case "FishC":
				if(doublemoney == 0)
			{
				PlayerPrefs.SetInt("fishbox2",1);
				score = 4;
				int allfish = PlayerPrefs.GetInt("allfishbox");
				allfish += 1;
				PlayerPrefs.SetInt("allfishbox",allfish);



				
				int allmoney = PlayerPrefs.GetInt("allmoneybox");
				allmoney += 4;
				PlayerPrefs.SetInt("allmoneybox",allmoney);
				}

				if(doublemoney == 1)
			{
				PlayerPrefs.SetInt("fishbox2",1);
				score = 8;
				int allfish = PlayerPrefs.GetInt("allfishbox");
				allfish += 1;
				PlayerPrefs.SetInt("allfishbox",allfish);


				
				int allmoney = PlayerPrefs.GetInt("allmoneybox");
				allmoney += 8;
				PlayerPrefs.SetInt("allmoneybox",allmoney);
				}
				break;

			case "FishD":
				if(doublemoney == 0)
			{
				PlayerPrefs.SetInt("fishbox3",1);
				score = 10;
				int allfish = PlayerPrefs.GetInt("allfishbox");
				allfish += 1;
				PlayerPrefs.SetInt("allfishbox",allfish);


				
				int allmoney = PlayerPrefs.GetInt("allmoneybox");
				allmoney += 10;
				PlayerPrefs.SetInt("allmoneybox",allmoney);
				}

				if(doublemoney == 1)
			{
				PlayerPrefs.SetInt("fishbox3",1);
				score = 20;
				int allfish = PlayerPrefs.GetInt("allfishbox");
				allfish += 1;
				PlayerPrefs.SetInt("allfishbox",allfish);


				
				int allmoney = PlayerPrefs.GetInt("allmoneybox");
				allmoney += 20;
				PlayerPrefs.SetInt("allmoneybox",allmoney);
				}
				break;

			case "FishB_3":

				if(doublemoney == 0)
			{
				PlayerPrefs.SetInt("fishbox8",1);
				score = 12;
				int allfish = PlayerPrefs.GetInt("allfishbox");
				allfish += 1;
				PlayerPrefs.SetInt("allfishbox",allfish);


				
				int allmoney = PlayerPrefs.GetInt("allmoneybox");
				allmoney += 12;
				PlayerPrefs.SetInt("allmoneybox",allmoney);
				}

				if(doublemoney == 1)
			{
				PlayerPrefs.SetInt("fishbox8",1);
				score = 24;
				int allfish = PlayerPrefs.GetInt("allfishbox");
				allfish += 1;
				PlayerPrefs.SetInt("allfishbox",allfish);


				
				int allmoney = PlayerPrefs.GetInt("allmoneybox");
				allmoney += 24;
				PlayerPrefs.SetInt("allmoneybox",allmoney);
				}
				break;

			case "FishB_4":

				if(doublemoney == 0)
			{
				PlayerPrefs.SetInt("fishbox7",1);
				score = 15;
				int allfish = PlayerPrefs.GetInt("allfishbox");
				allfish += 1;
				PlayerPrefs.SetInt("allfishbox",allfish);


				
				int allmoney = PlayerPrefs.GetInt("allmoneybox");
				allmoney += 15;
				PlayerPrefs.SetInt("allmoneybox",allmoney);
				}

				if(doublemoney == 1)
			{
				PlayerPrefs.SetInt("fishbox7",1);
				score = 30;
				int allfish = PlayerPrefs.GetInt("allfishbox");
				allfish += 1;
				PlayerPrefs.SetInt("allfishbox",allfish);


				
				int allmoney = PlayerPrefs.GetInt("allmoneybox");
				allmoney += 30;
				PlayerPrefs.SetInt("allmoneybox",allmoney);
				}
				break;


			case "FishF":
				
				if(doublemoney == 0)
			{
				PlayerPrefs.SetInt("fishbox6",1);
				score = 20;
				int allfish = PlayerPrefs.GetInt("allfishbox");
				allfish += 1;
				PlayerPrefs.SetInt("allfishbox",allfish);


				
				int allmoney = PlayerPrefs.GetInt("allmoneybox");
				allmoney += 20;
				PlayerPrefs.SetInt("allmoneybox",allmoney);
				}

				if(doublemoney == 1)
			{
				PlayerPrefs.SetInt("fishbox6",1);
				score = 40;
				int allfish = PlayerPrefs.GetInt("allfishbox");
				allfish += 1;
				PlayerPrefs.SetInt("allfishbox",allfish);


				
				int allmoney = PlayerPrefs.GetInt("allmoneybox");
				allmoney += 40;
				PlayerPrefs.SetInt("allmoneybox",allmoney);
				}
				break;

			case "Mermaid_China":

				if(doublemoney == 0)

				{
					
				// Mermaid_China also marks map5passbox; chmap resets that key to 0 in its Awake.
				PlayerPrefs.SetInt("map5passbox",1);
				score = 30;
				PlayerPrefs.SetInt("fishbox5",1);
				int allfish = PlayerPrefs.GetInt("allfishbox");
				allfish += 1;
				PlayerPrefs.SetInt("allfishbox",allfish);


				
				int allmoney = PlayerPrefs.GetInt("allmoneybox");
				allmoney += 30;
				PlayerPrefs.SetInt("allmoneybox",allmoney);
				}

				if(doublemoney == 1)
				{
					PlayerPrefs.SetInt("map5passbox",1);
				score = 60;
				PlayerPrefs.SetInt("fishbox5",1);
				int allfish = PlayerPrefs.GetInt("allfishbox");
				allfish += 1;
				PlayerPrefs.SetInt("allfishbox",allfish);


				
				int allmoney = PlayerPrefs.GetInt("allmoneybox");
				allmoney += 60;
				PlayerPrefs.SetInt("allmoneybox",allmoney);
				}

				break;

			// An unknown tag still plays the animation, shows "+0" and destroys the parent.
			default:
				Debug.LogWarning ("The Fish's tag '"+other.tag+"' is unknown.");
				score = 0;
				break;
			}
			
			coin += score;
			this.score.text = coin.ToString ();

			// Stopping by name first means a catch within the last second restarts the one-second
			// timer with the new value, so an older run can't hide the label early.
			StopCoroutine ("DelayPopScore");
			StartCoroutine ("DelayPopScore", score);

			// The tagged collider must sit under a parent, which is the object removed.
			Destroy (other.transform.parent.gameObject);

		}
	}

	/// <summary>
	/// Places the label 3 units above the player once, so it does not follow later movement, and
	/// hides it after one second.
	/// </summary>
	IEnumerator DelayPopScore (float score)
	{
		popScore.gameObject.SetActive (true);
		popScore.text = "+" + score.ToString ();
		popScore.transform.position = this.transform.position + new Vector3 (0f, 3f, 0f);
		yield return new WaitForSeconds (1f);
		popScore.gameObject.SetActive (false);
	}
}
