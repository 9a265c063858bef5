/*
 * While the player stays in this trigger, holding K hides door1's mesh. The player's datas.kd is
 * set to 1 while inside and reset to 0 on exit.
 */
using UnityEngine;



public class opendoorkey : MonoBehaviour {

	
	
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
			
			playerdatas.kd = 1;
			
			if(playerdatas.kd == 1 && Input.GetKey(KeyCode.K))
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
			
			// kd is shared with buttonground, whose exit handler also resets it to 0.
			playerdatas.kd = 0;
		}
	}
	
}
