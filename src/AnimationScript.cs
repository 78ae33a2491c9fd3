using UnityEngine;

public class AnimationScript : MonoBehaviour {
	public Animator workinglady;
	public Animator boss;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision col) 
	{
	    if(col.gameObject.tag == "ladyhit")
		{
			workinglady.SetTrigger("hit");
		}
		if(col.gameObject.tag == "bosshit" || col.gameObject.tag == "chairhit")
		{
			print ("Hitting Boss");
			boss.SetBool("ballhitnew",true);
		}
	}
}
