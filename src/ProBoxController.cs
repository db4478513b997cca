/*
 * Reflects purchases saved by the store in the pro panel and handles its two confirm dialogs. Each
 * frame it rereads the "bluebox" and "redbox" preferences, and a value of 1 swaps that pair of box
 * and sell objects to the bought state; a value of 0 leaves them untouched. Confirming the first
 * dialog raises GameManager.limitTime and saves it as "timebox". The second dialog writes 1 or 0
 * to "doublebox".
 */
using UnityEngine;

public class ProBoxController : MonoBehaviour {

	public GameObject[] sellbox;
	public GameObject[] boxes;
	public GameObject[] procheck;
	static public int saveblue = 0;
	static public int savered;
	
	// Update is called once per frame
	void Update () {
		saveblue = PlayerPrefs.GetInt ("bluebox");
		savered =PlayerPrefs.GetInt ("redbox");
	
		if (saveblue == 1) {
			boxes [2].SetActive (false);
			boxes [3].SetActive (true);
		}
		
		if (savered == 1) {
			boxes [0].SetActive (false);
			boxes [1].SetActive (true);
		}	
		
		if(saveblue == 1)
		{
			sellbox[2].SetActive(true);
			sellbox[3].SetActive(false);		
		}
	
		if(savered == 1)
		{
			sellbox[0].SetActive(true);
			sellbox[1].SetActive(false);
		}	
				
		if (Input.GetMouseButtonUp (0)) 
		{		
			Ray ray=camera.ScreenPointToRay(Input.mousePosition);//从摄像机发出到点击坐标的射线
			RaycastHit hitInfo;
			 
			if(Physics.Raycast(ray,out hitInfo,10000))//划出射线，只要射线碰撞部位不超过10000
			{
				if(hitInfo.collider.name=="handblue1")
				{
					procheck[0].SetActive(true);
				}
				if(hitInfo.collider.name=="procircle")
				{
					// Each confirmation adds 10 again, e.g. 60 becomes 70, then 80.
					GameManager.limitTime = GameManager.limitTime + 10;
					PlayerPrefs.SetInt("timebox",GameManager.limitTime);
					procheck[0].SetActive(false);		
				}
				if(hitInfo.collider.name=="profork")
				{
					procheck[0].SetActive(false);
				}
						
				if(hitInfo.collider.name=="handred")
				{
					procheck[1].SetActive(true);
				}
				if(hitInfo.collider.name=="procircle2")
				{
					procheck[1].SetActive(false);
					PlayerPrefs.SetInt("doublebox",1);
				}
				if(hitInfo.collider.name=="profork2")
				{
					procheck[1].SetActive(false);
					PlayerPrefs.SetInt("doublebox",0);
				}
			}	
		}
	}
}
