/*
 * Holds the scene's sound objects, each a GameObject whose AudioSource other scripts reach through
 * the static instance, as BossAnimation does when it stops and replays Sound_SnoreEffect.
 */
using UnityEngine;

public class EasySounds : MonoBehaviour {
	/// <summary>
	/// Set in Start, so it is null until this component's Start has run; if several instances
	/// exist, the last one to start wins.
	/// </summary>
	public static EasySounds myscript;
	//kidsounds maleSounds femaleSounds
	public GameObject Sound_HeyWatchOut_Male;
	public GameObject Sound_BeCareful_Male;
	public GameObject Sound_OuchYouHitMe_Male;
	public GameObject Sound_IsItInteresting_Male;
	public GameObject Sound_HeyYouMissedShots_Male;
	public GameObject Sound_CommonYouarenotakid_Male;
	public GameObject Sound_Youaresobad_Male;
	public GameObject Sound_HeyNiceShots_Male;
	public GameObject Sound_HeyGoAway_Male;
	public GameObject Sound_CommonLetmeFocus_Male;

	public GameObject Sound_SlideIn;
	public GameObject Sound_SlideOut;
	public GameObject Sound_Button;
	/// <summary>
	/// BossAnimation stops this on a boss hit and replays it five seconds later.
	/// </summary>
	public GameObject Sound_SnoreEffect;

	public GameObject Sound_HeyWatchOut_FeMale;
	public GameObject Sound_BeCareful_FeMale;
	public GameObject Sound_OuchYouHitMe_FeMale;
	public GameObject Sound_IsItInteresting_FeMale;
	public GameObject Sound_HeyYouMissedShots_FeMale;
	public GameObject Sound_CommonYouarenotakid_FeMale;
	public GameObject Sound_Youaresobad_FeMale;
	public GameObject Sound_HeyNiceShots_FeMale;
	public GameObject Sound_HeyGoAway_FeMale;
	public GameObject Sound_CommonLetmeFocus_FeMale;

	public GameObject Sound_HeyWatchOut_Kid;
	public GameObject Sound_BeCareful_Kid;
	public GameObject Sound_OuchYouHitMe_Kid;
	public GameObject Sound_IsItInteresting_Kid;
	public GameObject Sound_HeyYouMissedShots_Kid;
	public GameObject Sound_CommonYouarenotakid_Kid;
	public GameObject Sound_Youaresobad_Kid;
	public GameObject Sound_HeyNiceShots_Kid;
	public GameObject Sound_HeyGoAway_Kid;
	public GameObject Sound_CommonLetmeFocus_Kid;

	/// <summary>
	/// Fields are assigned in the Inspector; a caller that uses the audio property needs the object
	/// to carry an AudioSource.
	/// </summary>
	public GameObject Sound_Grenade;
	public GameObject Sound_Apple;
	public GameObject Sound_DustbinHit;
	public GameObject Sound_IntoDustbin;
	public GameObject Sound_PaperHit;
	public GameObject Sound_FirePaper;
	public GameObject Sound_TinHit;
	public GameObject Sound_Claps;
	
	// Use this for initialization
	void Start () {
		myscript = this;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
