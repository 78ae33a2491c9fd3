/*
 * Sets a static flag when a BallPrefab-tagged collider enters this trigger.
 */
using UnityEngine;

public class destination2 : MonoBehaviour {
	public static bool isHit;

	void OnTriggerEnter(Collider col) {
		if(col.gameObject.tag == "BallPrefab")
		{
			isHit = true;
		}
	}
}
