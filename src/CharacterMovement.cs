/*
 * Walks the object forward at 2.5 units per second and, at Trigger1 or Trigger2, snaps its yaw to
 * 113 or 293 degrees, which are opposite headings, so it paces between them.
 */
using UnityEngine;

public class CharacterMovement : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(0, 0, 2.5f*Time.deltaTime);
	}

	void OnTriggerEnter(Collider col) 
	{
		if(col.gameObject.name == "Trigger1")
	    	{
	        	print("triggerhit");
	        transform.rotation= Quaternion.Euler(0, 113, 0);
	    	}
		if(col.gameObject.name == "Trigger2")
	    	{
	        	print("triggerhit");
	        transform.rotation= Quaternion.Euler(0, 293, 0);
	    	}
	}
}
