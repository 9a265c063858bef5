/*
 * While the player stays in this trigger, holding B hides door1's mesh. The player's datas.bt is
 * set to 1 while inside and reset to 0 on exit.
 */
using UnityEngine;


public class opendoorbutton : MonoBehaviour {

	
	
	public GameObject Playerobj;
	public GameObject door1;
	
	
	void Start(){
		Playerobj = GameObject.FindGameObjectWithTag("Player");		
		
	}
	void OnTriggerStay(Collider other)
	{
		
		if(other.tag == "Player")
			
		{
			// Flags go on the first Player-tagged object found in Start, not necessarily the
			// collider that entered.
			datas playerdatas = Playerobj.GetComponent<datas>();
			
			playerdatas.bt = 1;
			
			if(playerdatas.bt == 1 && Input.GetKey(KeyCode.B))
			{
				
			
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
			
			playerdatas.bt = 0;
		}
	}
	
}
