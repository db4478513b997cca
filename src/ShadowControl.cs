/*
 * Each frame, sets this object's uniform scale to 0.01 times fishAnim's "ShadowScale" float and
 * copies the x of target's FishControl Bone, keeping its own y and z. It destroys itself once
 * target is gone.
 */
using UnityEngine;
using System.Collections;

public class ShadowControl : MonoBehaviour
{
	public Transform target;
	Transform _myTransform;
	Transform bone;
	public Animator fishAnim;
	
	void Start ()
	{
		_myTransform = transform;
		bone = target.GetComponent<FishControl> ().Bone.transform;
		StartCoroutine ("Change");
		_myTransform.localScale = Vector3.zero;
	}
	
	IEnumerator Change ()
	{
		while (true)
		{
			if (target == null)
			{
				Destroy (gameObject);
				yield break;
			}
			// For example, a ShadowScale of 50 gives a scale of 0.5.
			_myTransform.localScale = Vector3.one * 0.01f * fishAnim.GetFloat ("ShadowScale");
			_myTransform.position = new Vector3 (bone.position.x, _myTransform.position.y, _myTransform.position.z);
			yield return null;
		}
	}
}
