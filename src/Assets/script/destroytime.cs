/*
 * Schedules destruction of its own GameObject lifetime seconds after Start.
 */
using UnityEngine;


public class destroytime : MonoBehaviour {

	public float lifetime;


	void Start () 
	
	{
		Destroy(gameObject , lifetime);
	}
	

}
