/*
 * Plays a sound chosen by the colliding object's name when a BallPrefab-tagged object hits this
 * object, unless grenade mode is selected.
 */
using UnityEngine;

public class GroundHit : MonoBehaviour
{
	public bool alreadyHit;

	private void Start()
	{
	}
	
	private void Update()
	{
	}
	
	private void OnCollisionEnter(Collision col)
	{
		// Names must match exactly, and an object with any other name plays nothing.
		if (col.gameObject.tag == "BallPrefab" && col.gameObject.name == "Tin" && !ThrowingScript.selectGrenade)
		{
			EasySounds.myscript.Sound_TinHit.audio.Play();
		}
		if (col.gameObject.tag == "BallPrefab" && col.gameObject.name == "Apple" && !ThrowingScript.selectGrenade)
		{
			EasySounds.myscript.Sound_Apple.audio.Play();
		}
		if (col.gameObject.tag == "BallPrefab" && col.gameObject.name == "Paper" && !ThrowingScript.selectGrenade)
		{
			EasySounds.myscript.Sound_PaperHit.audio.Play();
		}
		if (col.gameObject.tag == "BallPrefab" && col.gameObject.name == "FirePaper" && !ThrowingScript.selectGrenade)
		{
			EasySounds.myscript.Sound_FirePaper.audio.Play();
		}
	}
}
