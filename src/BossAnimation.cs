/*
 * Plays the boss's reactions: until the first hit it fires a periodic Animator trigger on a frame
 * countdown, and a BallPrefab ball hitting it asleep plays a hit animation, pauses snoring for
 * five seconds and, with a grenade selected, later swaps in a blast texture.
 */
using UnityEngine;

public class BossAnimation : MonoBehaviour {
	public Animator boss;
	public Texture blastTexture;
	public GameObject blastFace;
	/// <summary>
	/// Counts frames, not seconds: 2000 frames is about 33 seconds at 60 fps.
	/// </summary>
	int delay=2000;
	/// <summary>
	/// Cleared on the first accepted hit and never reset, which ends the periodic trigger.
	/// </summary>
	bool notHit=true;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		delay--;
		if(delay <=0 && notHit)
		{
			boss.SetTrigger("ballhitnew3");
			delay=2000;	
		}
	}
	void BlastTexture(){
		blastFace.renderer.material.mainTexture = blastTexture;
	}
	
	void OnCollisionEnter(Collision col) 
	{
		if(col.gameObject.tag == "BallPrefab")
		{
			if(boss.GetCurrentAnimatorStateInfo(0).IsName("SleepAnim") && ThrowingScript.selectGrenade == false)
			{
				print ("Hitting Boss");
				notHit=false;
				boss.SetTrigger("ballhitnew");
				EasySounds.myscript.Sound_SnoreEffect.audio.Stop();
				Invoke("SnoreEffect",5f);
			        // Retagging makes the later tag checks fail, so at most one block handles a
			        // ball and it never counts twice.
			        col.gameObject.tag ="BallPrefab2";
			}
		}
		//Variation1
		if(col.gameObject.tag == "BallPrefab")
		{
			if(boss.GetCurrentAnimatorStateInfo(0).IsName("Sleeping2") && ThrowingScript.selectGrenade == false)
			{
				print ("Hitting Boss");
				notHit=false;
				boss.SetTrigger("ballhitnew2");
				EasySounds.myscript.Sound_SnoreEffect.audio.Stop();
				Invoke("SnoreEffect",5f);
			        col.gameObject.tag ="BallPrefab2";
			}
		}
		if(col.gameObject.tag == "BallPrefab")
		{
			if(boss.GetCurrentAnimatorStateInfo(0).IsName("SleepAnim") && ThrowingScript.selectGrenade == true)
			{
				print ("Blasting Boss");
				notHit=false;
				boss.SetTrigger("ballhitnew");
				Invoke("BlastTexture", 1.0f);
				// The grenade applies to one hit only.
				ThrowingScript.selectGrenade = false;
				EasySounds.myscript.Sound_SnoreEffect.audio.Stop();
				Invoke("SnoreEffect",5f);
			        col.gameObject.tag ="BallPrefab2";
			}
		}
		if(col.gameObject.tag == "BallPrefab")
		{
			if(boss.GetCurrentAnimatorStateInfo(0).IsName("Sleeping2") && ThrowingScript.selectGrenade == true)
			{
				print ("Blasting Boss");
				notHit=false;
				boss.SetTrigger("ballhitnew2");
				Invoke("BlastTexture", 1.0f);
				ThrowingScript.selectGrenade = false;
				EasySounds.myscript.Sound_SnoreEffect.audio.Stop();
				Invoke("SnoreEffect",5f);
			        col.gameObject.tag ="BallPrefab2";
			}
		}
	}

	void SnoreEffect(){
		EasySounds.myscript.Sound_SnoreEffect.audio.Play();
	}
}
