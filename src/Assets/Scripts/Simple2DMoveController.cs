/*
 * Moves a gravity-free Rigidbody in the XY plane from four configurable keys, swapping the
 * renderer's material to match. Each FixedUpdate rebuilds velocity only from the keys held during
 * that step.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class Simple2DMoveController : MonoBehaviour
{
   
	public KeyCode	Left = KeyCode.LeftArrow;
	public KeyCode	Right = KeyCode.RightArrow;
	public KeyCode	Up = KeyCode.UpArrow;
	public KeyCode	Down = KeyCode.DownArrow;
	
	public Material front;
	 
	     
	
	public Material left;
	public Material right;
	 
	public Material back;
     
	
	public float speed;
	[HideInInspector]
	public float currentSpeed;
	
	void Start()
	{
		currentSpeed = speed;
		
		rigidbody.useGravity = false;
		// Locking Z position and all rotation keeps collisions from tilting the body off its
		// plane.
		rigidbody.constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
	}
	
	// each physics step...
	void FixedUpdate()
	{  
		// setting the velocity to zero before recalculating it allows for key bouncing
		rigidbody.velocity = Vector3.zero;
		
		// Held keys add up: Left plus Up gives (-speed, speed), while Left plus Right cancels to
		// zero and the later check's material wins.
		if(Input.GetKey(Left)) 
		{
			rigidbody.AddForce(-Vector3.right * speed, ForceMode.VelocityChange);	
			renderer.material = left; 
		}
			
		if(Input.GetKey(Right))
		{
			rigidbody.AddForce(Vector3.right * speed, ForceMode.VelocityChange);
			renderer.material = right;
		}
		
		if(Input.GetKey(Down)) 
		{
			rigidbody.AddForce(-Vector3.up * speed, ForceMode.VelocityChange);	
			renderer.material = front; 
		}
			
		if(Input.GetKey(Up))
		{
			rigidbody.AddForce(Vector3.up * speed, ForceMode.VelocityChange);
			renderer.material = back;
		}  
			 
	}
}
