/*
 * Sets both static hit flags when an object tagged BallPrefab collides with this one.
 */
using UnityEngine;

public class TeasingAnimation : MonoBehaviour {
	public static bool isHit;
	public static bool isHit2;

	void OnCollisionEnter(Collision col) {
		if(col.gameObject.tag == "BallPrefab")
		{
			isHit = true;
			isHit2 = true;
		}
	}
}
