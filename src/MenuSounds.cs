using UnityEngine;

public class MenuSounds : MonoBehaviour {
	public static MenuSounds myscript;

	public GameObject menuBackground_Sound;
	public GameObject button_Sound;
	public GameObject slideIn_Sound;
	public GameObject slideOut_Sound;

	// Use this for initialization
	void Start () {
		myscript = this;
	}
	
	// Update is called once per frame
	void Update () {

	}
}
