/*
 * A coroutine spawns hazard at this position forever: after startwait, it runs waves of
 * hazardcount copies spaced spawnwait apart, with wavewait between waves.
 */
using UnityEngine;
using System.Collections;



public class spawn : MonoBehaviour {
   
	
	public GameObject hazard;
	
	public int hazardcount;
	public float spawnwait;
	public float startwait;
	public float wavewait;
	
	void Start () 
	
	{
		StartCoroutine(SpawnWaves());
	}
	
	
	IEnumerator SpawnWaves ()
	
	{
		yield return new WaitForSeconds (startwait);
		while (true)
		{
			
			for(int i = 0; i<hazardcount ; i++)
			{	Vector3 spawnPosition = transform.position;
				Quaternion spawnRotation = Quaternion.identity;
				Instantiate(hazard , spawnPosition , spawnRotation);
				yield return new WaitForSeconds(spawnwait);
				
			}
			// Waves repeat every hazardcount*spawnwait+wavewait seconds, so values of 3, 1 and 2
			// give 5.
			yield return new WaitForSeconds (wavewait);
			
		}
		
	}
	
	
}
