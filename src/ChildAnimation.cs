/*
 * On each collision with an object tagged BallPrefab, plays the ChildAnimation clip, plays one
 * random hit sound and stops the shared snore sound, restarting it three seconds later. If
 * ThrowingScript.selectGrenade is set, it also swaps in the blast texture after one second and
 * clears that flag. alreadyHit and the AlreadyHit callback limit hit sounds to one per two
 * seconds.
 */
using UnityEngine;

public class ChildAnimation : MonoBehaviour
{
	public Texture blastTexture;
	public GameObject blastObject;
	public AudioSource[] HitAnimationSounds;
	/// <summary>
	/// Set on a hit and cleared by AlreadyHit two seconds later; while set, hits still animate but
	/// play no sound and leave the ball's tag unchanged.
	/// </summary>
	public bool alreadyHit;
	
	private void Start()
	{
	}
	
	private void Update()
	{
	}
	
	private void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "BallPrefab" && !ThrowingScript.selectGrenade)
		{
			animation.CrossFade("ChildAnimation");
			if (!alreadyHit)
			{
				HitAnimationSounds[Random.Range(0, HitAnimationSounds.Length)].audio.Play();
				alreadyHit = true;
				// Retagging stops this ball from matching BallPrefab on later collisions,
				// including the grenade check below.
				col.gameObject.tag = "BallPrefab2";
				Invoke("AlreadyHit", 2f);
			}
			EasySounds.myscript.Sound_SnoreEffect.audio.Stop();
			Invoke("SnoreEffect", 3f);
		}
		if (col.gameObject.tag == "BallPrefab" && ThrowingScript.selectGrenade)
		{
			animation.CrossFade("ChildAnimation");
			Invoke("BlastObject", 1f);
			// Cleared here so each grenade selection gives only one blast.
			ThrowingScript.selectGrenade = false;
			if (!alreadyHit)
			{
				HitAnimationSounds[Random.Range(0, HitAnimationSounds.Length)].audio.Play();
				alreadyHit = true;
				col.gameObject.tag = "BallPrefab2";
				Invoke("AlreadyHit", 2f);
			}
			EasySounds.myscript.Sound_SnoreEffect.audio.Stop();
			Invoke("SnoreEffect", 3f);
		}
	}
	
	private void BlastObject()
	{
		blastObject.renderer.material.mainTexture = blastTexture;
	}
	
	private void SnoreEffect()
	{
		EasySounds.myscript.Sound_SnoreEffect.audio.Play();
	}
	
	private void AlreadyHit()
	{
		alreadyHit = false;
	}
}
