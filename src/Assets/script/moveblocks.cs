using UnityEngine;

public class moveblocks : MonoBehaviour {
	
	public float pushPower = 2.0f;
	
	/// <summary>
	/// Called when this object's CharacterController hits a collider while moving.
	/// </summary>
	void OnControllerColliderHit (ControllerColliderHit hit) {
		Rigidbody body = hit.collider.attachedRigidbody;
	
		// no rigidbody
		if (body == null || body.isKinematic){ 
		return;
		}
		
		// We dont want to push objects below us
		if (hit.moveDirection.y < -0.3){
		return;
		}
		
		
		// Calculate push direction from move direction, horizontal motion only
		Vector3 pushDir = new Vector3 (hit.moveDirection.x, 0.0f, hit.moveDirection.z);
		
		
		// Apply the push
		body.velocity = pushDir * pushPower;
		
	}
}
