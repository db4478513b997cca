/*
 * Map-select screen. Awake clears map5passbox and loads ten stage unlock flags and five map-pass
 * flags from PlayerPrefs into public statics. Each frame it shows unlocked stage objects, marks
 * passed maps with the "mappass" sprite and handles the collider clicked on mouse release. Stages
 * 1 to 5 open a confirm panel first: blueN shows it, cmapN loads scene 2 with levelCnt N, and
 * forkmapN closes it. Stages 6 to 10 load straight away.
 */
using UnityEngine;

public class chmap : MonoBehaviour {
	
	public AudioSource button;
	/// <summary>
	/// Ten objects, one per stage, at the index one below the stage number.
	/// </summary>
	public GameObject[] blue;


	/// <summary>
	/// Five confirm panels for stages 1 to 5; at most one is opened at a time.
	/// </summary>
	public GameObject[] checkmap;

public static int blue2;
public static int blue3;
public static int blue4;
public static int blue5;
public static int blue6;
public static int blue7;
public static int blue8;
public static int blue9;
public static int blue10;

/// <summary>
/// Loaded from the keys m1bbox1 to m5bbox1; a value of 1 switches that map's icon.
/// </summary>
public static int Map1PassFlag;
public static int Map2PassFlag;
public static int Map3PassFlag;
public static int Map4PassFlag;
public static int Map5PassFlag;

public UISprite mapicon1;
public UISprite mapicon2;
public UISprite mapicon3;
public UISprite mapicon4;
public UISprite mapicon5;


	public static int blue1 = 0;



	void Awake()
	{

		// Cleared on every wake of this screen; PlayerControl sets it to 1 on a Mermaid_China
		// catch.
		PlayerPrefs.SetInt("map5passbox",0);
		// Missing keys read as 0, so only stages whose key holds 1 appear.
		blue1 = PlayerPrefs.GetInt("bluebox1");
		blue2 = PlayerPrefs.GetInt("bluebox2");
		blue3 = PlayerPrefs.GetInt("bluebox3");
		blue4 = PlayerPrefs.GetInt("bluebox4");
		blue5 = PlayerPrefs.GetInt("bluebox5");
		blue6 = PlayerPrefs.GetInt("bluebox6");
		blue7 = PlayerPrefs.GetInt("bluebox7");
		blue8 = PlayerPrefs.GetInt("bluebox8");
		blue9 = PlayerPrefs.GetInt("bluebox9");
		blue10 = PlayerPrefs.GetInt("bluebox10");

		Map1PassFlag = PlayerPrefs.GetInt("m1bbox1");
		Map2PassFlag = PlayerPrefs.GetInt("m2bbox1");
		Map3PassFlag = PlayerPrefs.GetInt("m3bbox1");
		Map4PassFlag = PlayerPrefs.GetInt("m4bbox1");
		Map5PassFlag = PlayerPrefs.GetInt("m5bbox1");



		
	}



	/// <summary>
	/// passbox is rewritten every frame, so any other value set elsewhere lasts at most until the
	/// next frame here.
	/// </summary>
	void Update () 
	{
			//passbox의 값이 0이여야 물고기 리패치가 되니 0을 유지해준다

		PlayerPrefs.SetInt("passbox",0);




		// These objects are only ever switched on; a flag that is not 1 leaves the object in its
		// scene state.
		if(blue1 == 1)

			{
				blue[0].SetActive(true);
			}

		if(blue2 == 1)

			{
				blue[1].SetActive(true);
				
			}	
		if(blue3 == 1)

			{
				blue[2].SetActive(true);
			}	


		if(blue4 == 1)

			{
				blue[3].SetActive(true);
			}
		if(blue5 == 1)

			{
				blue[4].SetActive(true);
			}


		if(blue6 == 1)

			{
				blue[5].SetActive(true);
			}
		if(blue7 == 1)

			{
				blue[6].SetActive(true);
			}
		if(blue8 == 1)

			{
				blue[7].SetActive(true);
			}
		if(blue9 == 1)

			{
				blue[8].SetActive(true);
			}
		if(blue10 == 1)

			{
				blue[9].SetActive(true);
			}



// Icons are only ever switched to "mappass", never back.
if(Map1PassFlag == 1)

			{
				mapicon1.spriteName = "mappass";
			}


			if(Map2PassFlag == 1)

			{
				mapicon2.spriteName = "mappass";
			}

			if(Map3PassFlag == 1)

			{
				mapicon3.spriteName = "mappass";
			}

			if(Map4PassFlag == 1)

			{
				mapicon4.spriteName = "mappass";
			}

			if(Map5PassFlag == 1)

			{
				mapicon5.spriteName = "mappass";
			}



///////////////////////////클릭하면 실행//////////////////////
			
		if(Input.GetMouseButtonUp(0))
	{
		//마우스 포지션의 수치 받아옴
		Ray ray = camera.ScreenPointToRay(Input.mousePosition);
		
		// Uses only the first collider within 10000 units of the release point; each name matches
		// at most one branch below.
		RaycastHit hit;
		
		if(Physics.Raycast(ray, out hit, 10000f))
		{


			if(hit.collider.name == "cmap1") 

			{
				
				// levelCnt receives the stage number, from 1 to 10, right after the load request
				// in the same Update.
				Application.LoadLevel(2);
				Level.Instance.levelCnt = 1;
				button.Play ();
				// Closes the stage 1 panel once its stage is launched.
				checkmap[0].SetActive(false);


			}
	
			if(hit.collider.name == "cmap2") 
			
			{
				Application.LoadLevel(2);
				Level.Instance.levelCnt = 2;
				button.Play ();
				checkmap[1].SetActive(false);
			}

			if(hit.collider.name == "cmap3") 
			
			{
				Application.LoadLevel(2);
				Level.Instance.levelCnt = 3;
				button.Play ();
				checkmap[2].SetActive(false);
			}
			if(hit.collider.name == "cmap4") 
			
			{
			Application.LoadLevel(2);
			Level.Instance.levelCnt = 4;
			button.Play ();
				checkmap[3].SetActive(false);
			}
			if(hit.collider.name == "cmap5") 
			
			{
			Application.LoadLevel(2);
			Level.Instance.levelCnt = 5;
			button.Play ();
			}

			// These stages load scene 2 at once, without a confirm panel.
			if(hit.collider.name == "blue6") 
			
			{
				Application.LoadLevel(2);
				Level.Instance.levelCnt = 6;
				button.Play ();
			}
			if(hit.collider.name == "blue7") 
			
			{
				Application.LoadLevel(2);
				Level.Instance.levelCnt = 7;
				button.Play ();
			}
			if(hit.collider.name == "blue8") 
			
			{
				Application.LoadLevel(2);
				Level.Instance.levelCnt = 8;
				button.Play ();
			}
			if(hit.collider.name == "blue9") 
			
			{
				Application.LoadLevel(2);
				Level.Instance.levelCnt = 9;
				button.Play ();
			}
			if(hit.collider.name == "blue10") 
			
			{
				Application.LoadLevel(2);
				Level.Instance.levelCnt = 10;
				button.Play ();
			}

			// Opening one panel hides the other four, so at most one shows at a time.
			if(hit.collider.name == "blue1") 
			
			{
				checkmap[0].SetActive(true);

				
				checkmap[1].SetActive(false);
				checkmap[2].SetActive(false);
				checkmap[3].SetActive(false);
				checkmap[4].SetActive(false);

				button.Play ();
			}

			if(hit.collider.name == "blue2") 
			
			{
				checkmap[1].SetActive(true);

				
				checkmap[0].SetActive(false);
				checkmap[2].SetActive(false);
				checkmap[3].SetActive(false);
				checkmap[4].SetActive(false);
				button.Play ();
			}

			if(hit.collider.name == "blue3") 
			
			{
				checkmap[2].SetActive(true);

				
				checkmap[0].SetActive(false);
				checkmap[1].SetActive(false);
				checkmap[3].SetActive(false);
				checkmap[4].SetActive(false);
				button.Play ();
			}

			if(hit.collider.name == "blue4") 
			
			{
				checkmap[3].SetActive(true);

				
				checkmap[0].SetActive(false);
				checkmap[1].SetActive(false);
				checkmap[2].SetActive(false);
				checkmap[4].SetActive(false);
				button.Play ();
			}

			if(hit.collider.name == "blue5") 
			
			{
				checkmap[4].SetActive(true);
				
				
				checkmap[0].SetActive(false);
				checkmap[1].SetActive(false);
				checkmap[2].SetActive(false);
				checkmap[3].SetActive(false);
				button.Play ();
			}


			// A fork button closes its own panel without loading anything.
			if(hit.collider.name == "forkmap1") 
			
			{
				checkmap[0].SetActive(false);
				
				button.Play ();

			}

			if(hit.collider.name == "forkmap2") 
			
			{
				checkmap[1].SetActive(false);
				button.Play ();
			}
			if(hit.collider.name == "forkmap3") 
			
			{
				checkmap[2].SetActive(false);

				button.Play ();
			}
			if(hit.collider.name == "forkmap4") 
			
			{
				checkmap[3].SetActive(false);

				button.Play ();
			}
			if(hit.collider.name == "forkmap5") 
			
			{
				checkmap[4].SetActive(false);

				button.Play ();
			}



		}



	}
	}
	}
