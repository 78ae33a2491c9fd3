using UnityEngine;

public class OutOfScreenHit : MonoBehaviour {

	public AudioSource[] HitAnimationSounds;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col) {
		if(col.gameObject.tag == "BallPrefab")
		{
			HitAnimationSounds[Random.Range(0, HitAnimationSounds.Length)].audio.Play();
			col.gameObject.tag = "BallPrefab2";
		}

	}
}
