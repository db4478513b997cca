using UnityEngine;

/// <summary>
/// Sits on each fish; its shadow follows the Bone.
/// </summary>
public class FishControl : MonoBehaviour {

	public GameObject Bone;
}
