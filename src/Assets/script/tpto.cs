/*
 * Teleports a Player-tagged collider that enters this trigger to (landx, landy, -1).
 */
using UnityEngine;



public class tpto : MonoBehaviour {

	public float landx;
	public float landy;
	void Start () {}
	void OnTriggerEnter(Collider other) {
	if(other.tag == "Player") {
		
		other.transform.position = new Vector3(landx, landy, -1);
	}
	}
}
