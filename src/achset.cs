/*
 * Each frame, writes achbox1 to achbox5 as 1 once their tests pass: stored totals reach 1 fish,
 * 100 fish or 5000 money, or the flags on two other classes equal 1. No key is ever cleared here.
 */
using UnityEngine;

public class achset : MonoBehaviour {
	


public static int allmoney = 0;
public static int allfish;

	void Start()
	{
		// Totals are read only in Start, so later catches count after a reload.
		allmoney = PlayerPrefs.GetInt("allmoneybox");
		allfish = PlayerPrefs.GetInt("allfishbox");
	}

	void Update () 
	{

if(allfish >= 1)
		{
			PlayerPrefs.SetInt("achbox1",1);
		}

if(allfish >= 100)
		{
			PlayerPrefs.SetInt("achbox2",1);
		}

		if(allmoney >= 5000)
		{
			PlayerPrefs.SetInt("achbox3",1);
		}



		if(ProBoxController.saveblue == 1 && ProBoxController.savered == 1)
		{
			PlayerPrefs.SetInt("achbox4",1);
		}


		if(FishUnlocks.fish5 == 1)
		{
			PlayerPrefs.SetInt("achbox5",1);
		}

	}
	}
