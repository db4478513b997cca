/*
 * Switches the menu between five tabs when the tapped collider's name matches one of them, using a
 * physics raycast from this object's camera on mouse-button release. Each tab sets the active
 * state of the first object in each panel array, plays the button sound and raises exactly one of
 * five flags. The flags persist between frames and decide which highlight icon is shown. Two name
 * sets lead to the same tabs: the plain names and the same names with a "ran" suffix. On start the
 * map tab is selected and the "doublebox" preference is reset to 0.
 */
using UnityEngine;

public class MenuController : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		button2 = true;
		// Fixes a 1200 by 1920 fullscreen resolution, the same values the start screen uses.
		Screen.SetResolution (1200, 1920, true);
		// Clears the flag that ProBoxController sets to 1 when its second dialog is confirmed, so
		// it is 0 each time this menu starts.
		PlayerPrefs.SetInt ("doublebox",0);
	}
	public AudioSource button;
	/// <summary>
	/// Highlight icons, whose index order differs from flag order: button1 uses 0, button2 uses 1,
	/// button4 uses 2, button5 uses 3 and button3 uses 4, so the array needs at least five entries.
	/// </summary>
	public GameObject[] icon;
	/// <summary>
	/// Only element 0 of this and each of the other panel arrays is ever toggled.
	/// </summary>
	public GameObject[] map;
	public GameObject[] illustrationObjects;
	public GameObject[] achievementObjects;
	public GameObject[] backgroundObjects;
	public GameObject[] storeObjects;
	public GameObject[] menuObjects;
	public GameObject[] proObjects;
	
	/// <summary>
	/// Tab flags: each branch below sets exactly one to true and the rest to false, and Update
	/// mirrors them onto icon every frame.
	/// </summary>
	public bool button1;
	public bool button2 = true;
	public bool button3;
	public bool button4	;
	public bool button5;
				
	// Update is called once per frame
	void Update () {
		
		if (Input.GetMouseButtonUp (0)) 
		{		
			Ray ray=camera.ScreenPointToRay(Input.mousePosition);//从摄像机发出到点击坐标的射线
			RaycastHit hitInfo;
			 
			if(Physics.Raycast(ray,out hitInfo,10000))//划出射线，只要射线碰撞部位不超过10000
			{
				// Props tab: shows the menu, background and pro panels and hides the rest.
				if(hitInfo.collider.name=="Props")
				{	
					illustrationObjects[0].SetActive(false);	
					menuObjects[0].SetActive(true);
					map[0].SetActive(false);
					backgroundObjects[0].SetActive(true);
					achievementObjects[0].SetActive(false);
					storeObjects[0].SetActive(false);
					proObjects[0].SetActive(true);
					
					
					button1=true;
					button2=false;
					button3=false;
					button4=false;
					button5=false;
					button.Play();
				}
				
				// Map is the only tab that hides menuObjects[0].
				if(hitInfo.collider.name=="Map")
				{
					illustrationObjects[0].SetActive(false);
					menuObjects[0].SetActive(false);
					map[0].SetActive(true);
					backgroundObjects[0].SetActive(true);
					achievementObjects[0].SetActive(false);
					storeObjects[0].SetActive(false);
					proObjects[0].SetActive(false);
					
					button1=false;
					button2=true;
					button3=false;
					button4=false;
					button5=false;
					button.Play();
				}
				
				if(hitInfo.collider.name=="store")
				{
					illustrationObjects[0].SetActive(false);
					menuObjects[0].SetActive(true);
					map[0].SetActive(false);
					backgroundObjects[0].SetActive(true);
					achievementObjects[0].SetActive(false);
					storeObjects[0].SetActive(true);
					proObjects[0].SetActive(false);
										
					button1=false;
					button2=false;
					button3=true;
					button4=false;
					button5=false;
					button.Play();
				}
				
				if(hitInfo.collider.name=="Illustratins")
				{
					illustrationObjects[0].SetActive(true);
					menuObjects[0].SetActive(true);
					map[0].SetActive(false);
					backgroundObjects[0].SetActive(true);
					achievementObjects[0].SetActive(false);
					storeObjects[0].SetActive(false);
					proObjects[0].SetActive(false);
					
					button1=false;
					button2=false;
					button3=false;
					button4=true;
					button5=false;
					button.Play();
				}
				
				if(hitInfo.collider.name=="Achievements")
				{
					illustrationObjects[0].SetActive(false);
					menuObjects[0].SetActive(true);
					map[0].SetActive(false);
					backgroundObjects[0].SetActive(true);
					achievementObjects[0].SetActive(true);
					storeObjects[0].SetActive(false);
					proObjects[0].SetActive(false);
					
					button1=false;
					button2=false;
					button3=false;
					button4=false;
					button5=true;
					button.Play();
				}
			}	
		}
		
		// Casts again for the "ran"-suffixed colliders, which lead to the same panel states and
		// flags as the plain names above; no name appears in both sets, so one click matches at
		// most one branch.
		if (Input.GetMouseButtonUp (0)) 
		{		
			Ray ray=camera.ScreenPointToRay(Input.mousePosition);//从摄像机发出到点击坐标的射线
			RaycastHit hitInfo;
			 
			if(Physics.Raycast(ray,out hitInfo,10000))//划出射线，只要射线碰撞部位不超过10000
			{
				if(hitInfo.collider.name=="Propsran")
				{	
					illustrationObjects[0].SetActive(false);	
					menuObjects[0].SetActive(true);
					map[0].SetActive(false);
					backgroundObjects[0].SetActive(true);
					achievementObjects[0].SetActive(false);
					storeObjects[0].SetActive(false);
					proObjects[0].SetActive(true);
					
					
					button1=true;
					button2=false;
					button3=false;
					button4=false;
					button5=false;
					button.Play();
				}
				
				if(hitInfo.collider.name=="Mapran")
				{
					illustrationObjects[0].SetActive(false);
					menuObjects[0].SetActive(false);
					map[0].SetActive(true);
					backgroundObjects[0].SetActive(true);
					achievementObjects[0].SetActive(false);
					storeObjects[0].SetActive(false);
					proObjects[0].SetActive(false);
					
					button1=false;
					button2=true;
					button3=false;
					button4=false;
					button5=false;
					button.Play();
				}
				
				if(hitInfo.collider.name=="storeran")
				{
					illustrationObjects[0].SetActive(false);
					menuObjects[0].SetActive(true);
					map[0].SetActive(false);
					backgroundObjects[0].SetActive(true);
					achievementObjects[0].SetActive(false);
					storeObjects[0].SetActive(true);
					proObjects[0].SetActive(false);
										
					button1=false;
					button2=false;
					button3=true;
					button4=false;
					button5=false;
					button.Play();
				}
				
				if(hitInfo.collider.name=="Illustratinsran")
				{
					illustrationObjects[0].SetActive(true);
					menuObjects[0].SetActive(true);
					map[0].SetActive(false);
					backgroundObjects[0].SetActive(true);
					achievementObjects[0].SetActive(false);
					storeObjects[0].SetActive(false);
					proObjects[0].SetActive(false);
					
					button1=false;
					button2=false;
					button3=false;
					button4=true;
					button5=false;
					button.Play();
				}
				
				if(hitInfo.collider.name=="Achievementsran")
				{
					illustrationObjects[0].SetActive(false);
					menuObjects[0].SetActive(true);
					map[0].SetActive(false);
					backgroundObjects[0].SetActive(true);
					achievementObjects[0].SetActive(true);
					storeObjects[0].SetActive(false);
					proObjects[0].SetActive(false);
					
					button1=false;
					button2=false;
					button3=false;
					button4=false;
					button5=true;
					button.Play();
				}
			}	
		}
		
		
		// Applies the flags to the icons; after tapping store (button3), for example, icon[4] is
		// shown and icons 0 to 3 are hidden.
		if(button1)
		{
			icon[0].SetActive(true);	
		}
		if(button2)
		{
			icon[1].SetActive(true);	
		}
		if(button3)
		{
			icon[4].SetActive(true);	
		}
		if(button4)
		{
			icon[2].SetActive(true);		
		}
		if(button5)
		{
			icon[3].SetActive(true);	
		}
		
		// Hiding runs after showing, but a flag is never both true and false, so the order does
		// not change the result.
		if(!button1)
		{
			icon[0].SetActive(false);	
		}
		if(!button2)
		{
			icon[1].SetActive(false);	
		}
		if(!button3)
		{
			icon[4].SetActive(false);	
		}
		if(!button4)
		{
			icon[2].SetActive(false);		
		}
		if(!button5)
		{
			icon[3].SetActive(false);	
		}
	}
}
