/*
 * Spawns the grenade effect at a BallPrefab's position when it enters this trigger while "Grenade"
 * is selected. It then plays the grenade sound and destroys the ball half a second later.
 */
using UnityEngine;

public class GrenadeEffect : MonoBehaviour
{
	public GameObject grenadeEffect;

	private GameObject grenadeInstantiate;
	
	private void Start()
	{
	}
	
	private void Update()
	{
	}
	
	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "BallPrefab" && ThrowingScript.selectedObject == "Grenade")
		{
			grenadeInstantiate = Instantiate(grenadeEffect, col.gameObject.transform.position, Quaternion.identity) as GameObject;
			EasySounds.myscript.Sound_Grenade.audio.Play();
			Destroy(col.gameObject, 0.5f);
		}
	}
}
