/*
 * Starts Play Games services and sets the static isSignG flag when sign-in succeeds.
 * checkAchievments reads the stored BestScore and unlocks achievements by score threshold.
 */
using UnityEngine;


public class GSConfig : MonoBehaviour
{
	public static string LB_1 = "YOUR_LEADERBOARD_ID";

	public static string ACH_1 = "YOUR_ACHIEVEMENT_ID_1";

	public static string ACH_2 = "YOUR_ACHIEVEMENT_ID_2";

	public static string ACH_3 = "YOUR_ACHIEVEMENT_ID_3";

	public static string ACH_4 = "YOUR_ACHIEVEMENT_ID_4";

	public static string ACH_5 = "YOUR_ACHIEVEMENT_ID_5";


	/// <summary>
	/// Only set to true by the sign-in callback; nothing shown here sets it back to false.
	/// </summary>
	public static bool isSignG;
	
	private void Start()
	{
		PlayGameServices.init("YOUR_PLAY_GAMES_APP_ID", true, true, true);
		GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
	}

 	private void Update()
	{
	}
	
	private void OnDisable()
	{
		// Matches the subscription in Start, so the static event no longer holds this component's
		// handler once it is disabled.
		GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
	}
	
	private void authenticationSucceededEvent(string param)
	{
		isSignG = true;
	}
	
	/// <summary>
	/// Thresholds add up: a BestScore of 13 unlocks ACH_1, ACH_2 and ACH_3.
	/// </summary>
	public static void checkAchievments()
	{
		if (PlayerPrefs.GetInt("BestScore") >= 3)
		{
			Debug.Log("Ach_1");
			PlayGameServices.unlockAchievement(ACH_1, true);
		}
		if (PlayerPrefs.GetInt("BestScore") >= 6)
		{
			Debug.Log("Ach_2");
			PlayGameServices.unlockAchievement(ACH_2, true);
		}
		if (PlayerPrefs.GetInt("BestScore") >= 12)
		{
			Debug.Log("Ach_3");
			PlayGameServices.unlockAchievement(ACH_3, true);
			
		}
		if (PlayerPrefs.GetInt("BestScore") >= 25)
		{
			Debug.Log("Ach_4");
			PlayGameServices.unlockAchievement(ACH_4, true);
		}
		if (PlayerPrefs.GetInt("BestScore") >= 50)
		{
			Debug.Log("Ach_5");
			PlayGameServices.unlockAchievement(ACH_5, true);
		}
	}
	
}
