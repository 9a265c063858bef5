/*
 * Hides ground1's mesh while the player is inside this trigger. On exit it only resets the
 * player's datas.kd to 0 and leaves the mesh hidden.
 */
using UnityEngine;


public class buttonground : MonoBehaviour {
	
	
	public GameObject Playerobj;
	
	public GameObject ground1;
	
	void Start(){
		Playerobj = GameObject.FindGameObjectWithTag("Player");		
		
	}
	void OnTriggerStay(Collider other)
	{
		
		if(other.tag == "Player")
			
		{
			
		
			MeshRenderer mr = ground1.GetComponent<MeshRenderer>();
			
				mr.enabled = false ;
		
		}
		
		
	
	}
	
	void OnTriggerExit(Collider other)
	{
		
		if(other.tag == "Player")
			
		{
			datas playerdatas = Playerobj.GetComponent<datas>();
			
			playerdatas.kd = 0;
		}
	}
	
	
}
