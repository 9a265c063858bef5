/*
 * Moves the transform each frame along direction times speed until the counted distance exceeds
 * maxDistance; a value of -1 disables the limit.
 */
using UnityEngine;



public class motor : MonoBehaviour {
   
   public Vector3 direction = Vector3.zero;
	
	public float speed ;
	
	public bool useLocalDirection ;
	
	public float maxDistance = -1;
	
	private float distance;
	
	
	void Update () {
		
		if (maxDistance !=  -1 && distance > maxDistance)

		{
		return ;
		}
		
		if (useLocalDirection)
		{
			transform.position += transform.TransformDirection(direction) * speed * Time.deltaTime;
		}
		else 
		{
			
			transform.position +=direction * speed * Time.deltaTime ;
		}
		
		// Counts only |speed|, so direction (2,0,0) at speed 1 moves 2 units per second but counts
		// 1.
		distance += Mathf.Abs(speed) * Time.deltaTime;
	
	}
	
	
	public void changeSpeed(float newSpeed)
	
	{
		
		
		speed = newSpeed;
		
	}
	
}
