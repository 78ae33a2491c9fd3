/*
 * Each frame, a destination hit fires the Clapping trigger and clap sound, and the second teasing
 * flag fires the Teasing trigger.
 */
using UnityEngine;

public class ClappingAnim : MonoBehaviour
{
	public Animator Clapping;
	
	private void Start()
	{
		destination1.isHit = false;
		destination2.isHit = false;
	}
	
	private void Update()
	{
		if (destination1.isHit || destination2.isHit)
		{
			Clapping.SetTrigger("Clapping");
			print("isemitted");
			// Clearing both flags makes one hit play once rather than every frame.
			destination1.isHit = false;
			destination2.isHit = false;
			EasySounds.myscript.Sound_Claps.audio.Play();
		}
		if (TeasingAnimation.isHit2 && !destination1.isHit)
		{
			Clapping.SetTrigger("Teasing");
			TeasingAnimation.isHit2 = false;
		}
	}
}
