/*
 * Every two seconds of accumulated frame time, clones a random prefab from Cube at a random
 * boxarray position, using the prefab's own rotation.
 */
using UnityEngine;

public class RandomSpawner : MonoBehaviour
{
	
	public GameObject[] Cube;
	public GameObject[] boxarray;
	private float startTime;
	private float elapsedTime;
	
	void Start()
	{
		startTime = Time.time;
	}
	
	
	void Update()
	{
		elapsedTime += Time.deltaTime;
		
		if(elapsedTime >= 2.0f)
		{
			// Integer Random.Range excludes its maximum, giving indices 0 to 7 here and 0 to 2
			// below, so the arrays need at least eight and three entries.
			int pointIndex = Random.Range(0, 8);

			int prefabIndex = Random.Range(0, 3);
			
			Instantiate(Cube[prefabIndex], boxarray[pointIndex].transform.position, Cube[prefabIndex].transform.rotation);
			
			elapsedTime = 0;
			
		}
	}
}
