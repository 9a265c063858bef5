/*
 * Float flags on the player object; trigger scripts write ld, kd, bd and bt as 1 or 0.
 */
using UnityEngine;


public class datas : MonoBehaviour {
	
	
	[HideInInspector]
	public float ld ;	
	
	[HideInInspector]
	public float kd ;	
	
	[HideInInspector]
	public float bd ;	
	
	[HideInInspector]
	public float bt ;	
	
	[HideInInspector]
	public float bg ;	
		
	
	void Start () {
	
	}
	
	void Update () {
	
		
	
		
	}
}
