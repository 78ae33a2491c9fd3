/*
 * Start and Update have empty bodies, so this adds no behaviour.
 */
using UnityEngine;

public class GrenadeBlast : MonoBehaviour
{
	private void Start()
	{
		
	}
	
	private void Update()
	{
	}
}
