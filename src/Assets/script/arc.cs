/*
 * While the player stands in this trigger, holding Space shows the object tagged "arc" and hides
 * door1's mesh. Exiting hides the arc and resets the player's datas.bd to 0.
 */
using UnityEngine;


public class arc : MonoBehaviour {
	
	
	public GameObject Playerobj;
	public GameObject arc1;
	/// <summary>
	/// Unlike the other two fields, door1 is never looked up in Start, so it keeps its serialized
	/// value.
	/// </summary>
	public GameObject door1;
	
	
	void Start(){
		Playerobj = GameObject.FindGameObjectWithTag("Player");		
		
		arc1 = GameObject.FindGameObjectWithTag("arc");
		
	}
	void OnTriggerStay(Collider other)
	{
		
		if(other.tag == "Player")
			
		{
			datas playerdatas = Playerobj.GetComponent<datas>();
			
			playerdatas.bd = 1;
			
			if(playerdatas.bd == 1 && Input.GetKey(KeyCode.Space))
			{
				
			MeshRenderer mr = arc1.GetComponent<MeshRenderer>();
			
				mr.enabled = true ;
				
				
				MeshRenderer mr2 = door1.GetComponent<MeshRenderer>();
			
				mr2.enabled = false ;
			}
		
		}
		
		
	
	}
	
	void OnTriggerExit(Collider other)
	{
		
		if(other.tag == "Player")
			
		{
			datas playerdatas = Playerobj.GetComponent<datas>();
			
			playerdatas.bd = 0;
			
			MeshRenderer mr = arc1.GetComponent<MeshRenderer>();
			
				mr.enabled = false ;
		}
	}
	
	
}
