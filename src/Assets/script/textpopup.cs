/*
 * Shows texting in the UI Text tagged "poppup" while the player is inside this trigger, and
 * replaces it with a single space on exit.
 */
using UnityEngine;
using UnityEngine.UI;


public class textpopup : MonoBehaviour {
	
	public Text textup;
	
	public string texting = "1";
	
	void Start () {
		
		textup = GameObject.FindGameObjectWithTag("poppup").GetComponent<Text>(); 
		
		}
	
	
	void OnTriggerStay(Collider other)
	{
		
		if(other.tag == "Player")
			
		{
			
			textup.text = texting;
		}
		
		
	
	}
	
	void OnTriggerExit(Collider other)
	
	{
		
		if(other.tag == "Player")
			
		{
			
			textup.text = " ";
		
		}
	}
	
}
