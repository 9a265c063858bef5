/*
 * While the player stays in this trigger, holding C hides door1's mesh. The player's datas.ld is
 * set to 1 while inside and back to 0 on exit.
 */
using UnityEngine;



public class opendoorfight : MonoBehaviour {   
   
	public GameObject Playerobj;
	public GameObject door1;	
	
	void Start(){
		Playerobj = GameObject.FindGameObjectWithTag("Player");		
		
	}
	void OnTriggerStay(Collider other)
	{
		
		if(other.tag == "Player")
			
		{
			datas playerdatas = Playerobj.GetComponent<datas>();
			
			playerdatas.ld = 1;
			
			if(playerdatas.ld == 1 && Input.GetKey(KeyCode.C))
			{
				
			
				// The door is never shown again here; leaving the trigger only clears ld.
				MeshRenderer mr = door1.GetComponent<MeshRenderer>();
			
				mr.enabled = false ;
			}
		
		}
		
		
	
	}
	
	void OnTriggerExit(Collider other)
	{
		
		if(other.tag == "Player")
			
		{
			datas playerdatas = Playerobj.GetComponent<datas>();
			
			playerdatas.ld = 0;
		}
	}
	
	
}
