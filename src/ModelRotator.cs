/*
 * Turns a model with four on-screen buttons. A mouse press whose ray hits a collider named Left,
 * Right, Top or Down sets that direction's flag. A release over the same-named collider clears the
 * flag and zeroes the step. While a flag is set, Update rotates HorizontalPivot about Y or
 * VerticalPivot about X by RotationStep degrees each frame.
 */
using UnityEngine;

public class ModelRotator : MonoBehaviour {
	
public GameObject HorizontalPivot;
public AudioSource button;
public GameObject VerticalPivot;
	public bool left;
	public bool right;
	public bool top;
	public bool down;
	
	/// <summary>
	/// One step is shared by all four directions; it is an angle per frame, not scaled by frame
	/// time, so turning speed follows frame rate.
	/// </summary>
	public int RotationStep;


	void Update()
	{
		if(left)
	{
			// Holding left gives steps -1, -2 ... -9, then -10 wraps to 0, so the turn per frame
			// cycles from 0 to -9 degrees.
			RotationStep -= 1;
			
			if(RotationStep <= -10)
			{
				RotationStep = 0;
			}
			
			HorizontalPivot.transform.Rotate(0,RotationStep,0);
		
	}

		if(right)
	{
			RotationStep += 1;
			
			if(RotationStep >= 10)
			{
				RotationStep = 0;
			}
			
			HorizontalPivot.transform.Rotate(0,RotationStep,0);
		
	}


		if(top)
	{
			RotationStep += 1;
			
			// Top wraps at 20 rather than 10, so its steps run from 1 to 19 before returning to 0.
			if(RotationStep >= 20)
			{
				RotationStep = 0;
			}
			
			VerticalPivot.transform.Rotate(RotationStep,0,0);
		
	}
		if(down)
	{
			RotationStep -= 1;
			
			if(RotationStep <= -10)
			{
				RotationStep = 0;
			}
			
			VerticalPivot.transform.Rotate(RotationStep,0,0);
		
	}


			if(Input.GetMouseButtonDown(0))
			{
				
				Ray ray = camera.ScreenPointToRay(Input.mousePosition);
				
				RaycastHit hit;
				
				if(Physics.Raycast(ray, out hit, 10000f))
				{
					
	
					
					if(hit.collider.name == "Left") 
					{
						button.Play();
						left = true;
					}

					if(hit.collider.name == "Right") 
					{
						button.Play();
						right = true;
					}

					if(hit.collider.name == "Top") 
					{
						button.Play();
						top = true;
					}

					if(hit.collider.name == "Down") 
					{
						button.Play();
						down = true;
					}
				}
			}


		// A release over a different collider or over nothing leaves the flag set, and rotation
		// goes on until a later release over that button.
		if(Input.GetMouseButtonUp(0))
			{
				
				Ray ray = camera.ScreenPointToRay(Input.mousePosition);
				
				RaycastHit hit;
				
				if(Physics.Raycast(ray, out hit, 10000f))
				{

					if(hit.collider.name == "Left") 
					{
						button.Play();
						left = false;
						RotationStep = 0;
					}

					if(hit.collider.name == "Right") 
					{
						button.Play();
						right = false;
						RotationStep = 0;
					}

					if(hit.collider.name == "Top") 
					{
						button.Play();
						top = false;
						RotationStep = 0;
					}

					if(hit.collider.name == "Down") 
					{
						button.Play();
						down = false;
						RotationStep = 0;
					}
				}
			}
	}
	}
