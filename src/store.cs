/*
 * Handles the store's two purchase dialogs by collider name on mouse-button release. Confirming
 * checks the shared money.moneyAmount against the price, 10000 for the first dialog and 3000 for
 * the second. On success it saves the owned flag that ProBoxController reads, deducts the price
 * and saves the new total as "moneybox"; otherwise it shows the not-enough-money panel. Either way
 * the dialog closes.
 */
using UnityEngine;

public class store : MonoBehaviour {

	public AudioSource button;
	void Start () {
		
	}

	public GameObject[] stcheck;
	public GameObject[] nomoney;
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetMouseButtonUp (0)) 
		{		
			Ray ray=camera.ScreenPointToRay(Input.mousePosition);//从摄像机发出到点击坐标的射线
			RaycastHit hitInfo;
			 
			if(Physics.Raycast(ray,out hitInfo,10000))//划出射线，只要射线碰撞部位不超过10000
			{
				if(hitInfo.collider.name=="blue")
				{
					stcheck[0].SetActive(true);
				}
				
				if(hitInfo.collider.name=="stcircle")
				{
					if(money.moneyAmount >=10000)
					{
						PlayerPrefs.SetInt("bluebox",1);
						// 12500, for example, becomes 2500, and the money display shows it because
						// it reads the same static field.
						money.moneyAmount=money.moneyAmount-10000;
						PlayerPrefs.SetInt("moneybox",money.moneyAmount);
						button.Play();
					}
					else
					{
						nomoney[0].SetActive(true);
					}
					
					stcheck[0].SetActive(false);	
				}
				
				if(hitInfo.collider.name=="stfork")
				{
					stcheck[0].SetActive(false);
						
				}
				
				if(hitInfo.collider.name=="red")
				{
					stcheck[1].SetActive(true);
					button.Play();
				}
				
				if(hitInfo.collider.name=="stcircle2")
				{
					if(money.moneyAmount >=3000)
					{
						PlayerPrefs.SetInt("redbox",1);
						money.moneyAmount=money.moneyAmount-3000;
						PlayerPrefs.SetInt("moneybox",money.moneyAmount);
						button.Play();
					}
					else
					{
						nomoney[0].SetActive(true);
					}
					stcheck[1].SetActive(false);
				}
				
				if(hitInfo.collider.name=="stfork2")
				{
					stcheck[1].SetActive(false);
				}
				
				if(hitInfo.collider.name=="nofork")
				{
					button.Play();
					nomoney[0].SetActive(false);
				}
				
				
			}
				
		}
		
	}
}
