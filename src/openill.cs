/*
 * Opens and closes entries on the illustration page by collider name on mouse-button release. Each
 * creature name activates illspeak[0] and [1] plus its own entry from [2] to [9], and "Illexit"
 * deactivates all ten.
 */
using UnityEngine;

public class openill : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Must hold at least ten objects, since the exit loop visits indices 0 to 9.
	/// </summary>
	public GameObject[] illspeak;
	
	// Update is called once per frame
	void Update () 
	{
	
		if (Input.GetMouseButtonUp (0)) 
		{		
			Ray ray=camera.ScreenPointToRay(Input.mousePosition);//从摄像机发出到点击坐标的射线
			RaycastHit hitInfo;
			 
			if(Physics.Raycast(ray,out hitInfo,10000))//划出射线，只要射线碰撞部位不超过10000
			{				
				if(hitInfo.collider.name=="Illexit")
				{
					// The bound is inclusive, so this runs ten times.
					for (int i=0; i<=9;i++) 
					{
						illspeak[i].SetActive(false);
					}
				}
				
				// Opening an entry does not hide one opened earlier, so tapping two creatures in a
				// row leaves both entries active until Illexit is tapped.
				if(hitInfo.collider.name=="mulletbm")
				{	
					illspeak[0].SetActive(true);
					illspeak[1].SetActive(true);
					illspeak[2].SetActive(true);					
				}
				
				if(hitInfo.collider.name=="rockbm")
				{	
					illspeak[0].SetActive(true);
					illspeak[1].SetActive(true);
					illspeak[3].SetActive(true);					
				}
				if(hitInfo.collider.name=="horsebm")
				{	
					illspeak[0].SetActive(true);
					illspeak[1].SetActive(true);
					illspeak[4].SetActive(true);					
				}
				if(hitInfo.collider.name=="horsefishbm")
				{	
					illspeak[0].SetActive(true);
					illspeak[1].SetActive(true);
					illspeak[5].SetActive(true);					
				}
				if(hitInfo.collider.name=="mermaidbm")
				{	
					illspeak[0].SetActive(true);
					illspeak[1].SetActive(true);
					illspeak[6].SetActive(true);					
				}
				if(hitInfo.collider.name=="lanternfishbm")
				{	
					illspeak[0].SetActive(true);
					illspeak[1].SetActive(true);
					illspeak[7].SetActive(true);					
				}
				if(hitInfo.collider.name=="giraffefishbm")
				{	
					illspeak[0].SetActive(true);
					illspeak[1].SetActive(true);
					illspeak[8].SetActive(true);					
				}
				if(hitInfo.collider.name=="catfishbm")
				{	
					illspeak[0].SetActive(true);
					illspeak[1].SetActive(true);
					illspeak[9].SetActive(true);					
				}	
			}	
		}
	
	}
}
