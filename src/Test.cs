using UnityEngine;

/// <summary>
/// Logs on click only when this object has a collider.
/// </summary>
public class Test : MonoBehaviour {
	// 게임 오브젝트가 활성화 될 때 호출
	void Start () 
	{
		
	}
	
	// 매프레임마다 호출
	void Update () 
	{
		
	}
	
	void OnMouseDown()
	{
		Debug.Log("test");
	}
}
