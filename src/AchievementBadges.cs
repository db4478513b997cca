/*
 * Shows five achievement badges as locked or unlocked. Awake copies the PlayerPrefs keys achbox1
 * to achbox5 into public static ints. Each frame, every flag equal to 1 turns off black and QMark
 * and turns on ranbow and UnlockedIcons at the index one below the flag's number.
 */
using UnityEngine;

public class AchievementBadges : MonoBehaviour {
	

	/// <summary>
	/// Each of the four arrays needs at least five entries, indexed 0 to 4 for flags 1 to 5.
	/// </summary>
	public GameObject[] black;
	public GameObject[] ranbow;
	public GameObject[] QMark;
	public GameObject[] UnlockedIcons;

//화면에 표시될 그림들



	public static int Achieved2;
	public static int Achieved3;
	public static int Achieved4;
	public static int Achieved5;


	public static int Achieved1 = 0;



	void Awake()
	{
		// A missing key reads as 0, so a fresh install shows every badge locked.
		Achieved1 = PlayerPrefs.GetInt("achbox1");
		Achieved2 = PlayerPrefs.GetInt("achbox2");
		Achieved3 = PlayerPrefs.GetInt("achbox3");
		Achieved4 = PlayerPrefs.GetInt("achbox4");
		Achieved5 = PlayerPrefs.GetInt("achbox5");
		
	}



	void Update () 
	{

		// No branch relocks a badge; a flag other than 1 leaves the objects as the scene set them.
		if(Achieved1 == 1)

			{
					black[0].SetActive(false);
					ranbow[0].SetActive(true);
					QMark[0].SetActive(false);
					UnlockedIcons[0].SetActive(true);
			}

		if(Achieved2 == 1)

			{
				black[1].SetActive(false);
				ranbow[1].SetActive(true);
				QMark[1].SetActive(false);
				UnlockedIcons[1].SetActive(true);
				
			}	
		if(Achieved3 == 1)

			{
				black[2].SetActive(false);
				ranbow[2].SetActive(true);
				QMark[2].SetActive(false);
				UnlockedIcons[2].SetActive(true);
			}	


		if(Achieved4 == 1)

			{
				black[3].SetActive(false);
				ranbow[3].SetActive(true);
				QMark[3].SetActive(false);
				UnlockedIcons[3].SetActive(true);
			}

		if(Achieved5 == 1)

			{
				black[4].SetActive(false);
				ranbow[4].SetActive(true);
				QMark[4].SetActive(false);
				UnlockedIcons[4].SetActive(true);
			}



			
		}
	}
