/*
 * A destination1 hit fires ClappingTrigger, and a teasing hit sets ClappingInt to 2, which
 * AnimationStop resets to 0 one second later.
 */
using UnityEngine;

public class LivingAnim2 : MonoBehaviour
{
	public Animator Clapping;
	
	private void Start()
	{
	}
	
	private void Update()
	{
		if (destination1.isHit)
		{
			print("liveanim2");
			Clapping.SetTrigger("ClappingTrigger");
			// Once cleared, the teasing check below can also run this frame.
			destination1.isHit = false;
		}
		if (TeasingAnimation.isHit && !destination1.isHit)
		{
			print("liveanim4");
			Clapping.SetInteger("ClappingInt", 2);
			Invoke("AnimationStop", 1f);
			TeasingAnimation.isHit = false;
		}
	}
	
	private void AnimationStop()
	{
		Clapping.SetInteger("ClappingInt", 0);
	}
}
