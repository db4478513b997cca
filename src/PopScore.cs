/*
 * Only holds a public float score; its Start is empty.
 */
using UnityEngine;

public class PopScore : MonoBehaviour
{
	public float score;


	void Start ()
	{
	}

}
