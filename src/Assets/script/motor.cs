using UnityEngine;



public class motor : MonoBehaviour {
   
   public Vector3 direction = Vector3.zero;
	
	public float speed ;
	
	public bool useLocalDirection ;
	
	public float maxDistance = -1;
	
	private float distance;
	
	
	void Update () {
		
		if (useLocalDirection)
		{
			transform.position += transform.TransformDirection(direction) * speed * Time.deltaTime;
		}
		else 
		{
			
			transform.position +=direction * speed * Time.deltaTime ;
		}
		
		distance += Mathf.Abs(speed) * Time.deltaTime;
		
		if (maxDistance !=  -1 && distance > maxDistance)

		{
		return ;
		}
	
	}
	
	
	public void changeSpeed(float newSpeed)
	
	{
		
		
		speed = newSpeed;
		
	}
	
}
