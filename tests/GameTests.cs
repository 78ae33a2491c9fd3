/*
 * Plays the game's scenes on the stub engine and checks what they print. Each test loads a scene
 * by name, advances time with Engine.Frame or Engine.Run, presses buttons at their current place
 * on screen, and fakes collisions and trigger entries with Engine.Touch. Assertions read the lines
 * gathered in Engine.log, object positions and PlayerPrefs. All of that state is static and
 * shared, so the tests run one at a time and the constructor resets it before each test.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job played through the example's scenes, as a player and the engine would.
public class GameTests
{
	/// <summary>
	/// This is the line the stub prints when Application.OpenURL gets the market search; several
	/// buttons are checked against it.
	/// </summary>
	const string Market = "URL opened: market://search?q=JaltaTro";

	// The scene the last test left gets its frame before the state is set back.
	public GameTests()
	{
		Scenes.Register();
		Engine.Frame();
		// xUnit builds a new instance for each test, so these static fields and prefs are reset
		// before every test, after the previous scene's last frame has run.
		GoogleIAB.testPays = false;
		GoogleIAB.testOwns.Clear();
		MenuManager.menu = 0;
		ThrowingScript.selectGrenade = false;
		ThrowingScript.selectedObject = "Paper";
		Loading.levelName = "";
		foreach (string key in new[] { "unlockOffice", "unlockBedroom", "unlockLivingroom", "PaperPoints", "BestScore" })
		{
			// Setting 0 matches what GetInt returns for a key that was never set, so each test
			// starts as if none of these keys had been stored.
			PlayerPrefs.SetInt(key, 0);
		}
		PlayerPrefs.SetString("NoAdsDone", "");
	}

	static void Load(string level)
	{
		// LoadLevel only records the name. The first frame tears down the old scene and runs the
		// new scene's builder, and the second gives the newly added scripts their Awake, Start and
		// first Update.
		Engine.log.Clear();
		Application.LoadLevel(level);
		Engine.Frame();
		Engine.Frame();
	}

	// What the player sees and hears while it happens.
	static string[] Heard(Action happening)
	{
		// Clearing first means the result holds only what this action printed, so earlier lines
		// never leak into an assertion.
		Engine.log.Clear();
		happening();
		return Engine.log.ToArray();
	}

	static GameObject Find(string name) => Engine.Find(name);

	// A click in the middle of a button, where it is on screen now.
	static void Press(string button)
	{
		// GetScreenRect reads the texture's transform as it is now, so a page still moving is hit
		// at its current place; callers wait with Engine.Run before pressing for that reason.
		Rect r = Find(button).GetComponent<GUITexture>().GetScreenRect();
		Engine.Click(r.x + r.width / 2, r.y + r.height / 2);
	}

	// A click on an OnGUI button laid out from the top left.
	static void PressGui(float x, float y, float width, float height)
	{
		// OnGUI rects count y from the top, while Engine.Click counts from the bottom, so y is
		// flipped against Screen.height. For example, PressGui(200, 600, 200, 100) clicks at (300,
		// 1280 - 600 - 50) = (300, 630), which GUI.Button maps back to 650, inside 600..700.
		Engine.Click(x + width / 2, Screen.height - y - height / 2);
	}

	/// <summary>
	/// Hit sends OnCollisionEnter with a new body of the given tag and name, while Enter always
	/// tags the body BallPrefab and sends OnTriggerEnter; either body stays in the scene.
	/// </summary>
	static GameObject Hit(string target, string tag, string name) => Engine.Touch(Find(target), tag, name, false);

	static GameObject Enter(string target, string name) => Engine.Touch(Find(target), "BallPrefab", name, true);

	static float X(string name) => Find(name).transform.position.x;

	static void OpenPage(string button)
	{
		Load("menu");
		// Two seconds let the start page reach its place before the press, and 3.5 s more let the
		// opened page reach its own.
		Engine.Run(2f);
		Press(button);
		Engine.Run(3.5f);
	}

	[Fact]
	public void MenuStartsOnTheStartPageWithTheRoomLocks()
	{
		PlayerPrefs.SetInt("unlockOffice", 1);
		Load("menu");
		// Only the office is unlocked, so its lock alone is hidden; the order checked is the order
		// the scene logs them in.
		Assert.Equal(new[] { "office_lock: hidden", "bedroom_lock: shown", "livingroom_lock: shown" }, Engine.log.Where(l => l.Contains("_lock")));
		Assert.Equal(272f, Find("start_playBtn_Gui").GetComponent<GUITexture>().pixelInset.width);
		Engine.Run(2f);
		// X values are screen fractions, because GetScreenRect multiplies position.x by
		// Screen.width. The page whose item sits at 0.3 or 0.12 after 2 s, rather than -1.5,
		// follows MenuManager.menu, which is set to 1 below.
		Assert.Equal(0.3, X("start_playBtn_Gui"), 3);
		Assert.Equal(-1.5, X("store_1000"), 3);
		MenuManager.menu = 1;
		Load("menu");
		Engine.Run(2f);
		Assert.Equal(0.12, X("store_1000"), 3);
		Assert.Equal(-1.5, X("start_playBtn_Gui"), 3);
	}

	[Fact]
	public void PlayThenEasyLoadsTheLoadingScene()
	{
		OpenPage("start_playBtn_Gui");
		Assert.Contains("level loaded: loading", Heard(() => Press("select_easy_Gui")));
		Assert.Equal("easy", Loading.levelName);
	}

	[Fact]
	public void RoomsOpenOnlyOnceUnlocked()
	{
		PlayerPrefs.SetInt("unlockBedroom", 1);
		OpenPage("start_playBtn_Gui");
		// The office is still locked here, so pressing it prints nothing at all.
		Assert.Empty(Heard(() => Press("select_office_Gui")));
		Assert.Contains("level loaded: loading", Heard(() => Press("select_bedroom_Gui")));
		Assert.Equal("bedroom", Loading.levelName);
	}

	[Fact]
	public void SettingsPageSharesOpensMoreGamesAndGoesHome()
	{
		OpenPage("start_settings_Gui");
		Assert.Contains("share: the game's share sheet", Heard(() => Press("settings_share_Gui")));
		Assert.Contains(Market, Heard(() => Press("settings_moregames_Gui")));
		Press("settings_home_Gui");
		Engine.Run(3f);
		Assert.Equal(0.3, X("start_playBtn_Gui"), 3);
		Assert.Equal(-1.5, X("settings_title_Gui"), 3);
	}

	[Fact]
	public void StoreAsksBillingWhichAnswersUnpaidAndGoesHome()
	{
		OpenPage("start_noAds_Gui");
		string[] heard = Heard(() =>
		{
			Press("store_1000");
			Engine.Frame();
		});
		// With testPays false, the first three lines must come in this order: the button's line,
		// the purchase request and the unpaid answer. The extra frame lets later lines, such as
		// the inventory query, be printed too.
		Assert.Equal(new[] { "Btn Click2", "billing: buy com.cyrivo.papertoss2015.1kpoints", "billing: com.cyrivo.papertoss2015.1kpoints not paid" }, heard.Take(3));
		Assert.Contains("queryInventorySucceededEvent. total purchases: 0, total skus: 0", heard);
		Assert.Contains("billing: buy com.cyrivo.papertoss2015.4kpoints", Heard(() => Press("store_4000")));
		Assert.Equal(0, PlayerPrefs.GetInt("PaperPoints"));
		Press("store_home_Gui");
		Engine.Run(3f);
		Assert.Equal(0.3, X("start_playBtn_Gui"), 3);
		Assert.Equal(-1.5, X("store_1000"), 3);
	}

	[Fact]
	public void PaidPurchasesAddPointsAndNoAdsStaysHidden()
	{
		OpenPage("start_noAds_Gui");
		// testPays is set only after the page is open, so the store starts with the unpaid default
		// and only the presses below are paid.
		GoogleIAB.testPays = true;
		Press("store_3000");
		Assert.Equal(3000, PlayerPrefs.GetInt("PaperPoints"));
		Assert.Contains("store_NoAds: hidden", Heard(() => Press("store_NoAds")));
		Assert.Equal("true", PlayerPrefs.GetString("NoAdsDone"));
		// Reloading the menu shows that the points and the no-ads choice are read back from
		// PlayerPrefs and not kept by the old scene.
		Load("menu");
		Assert.False(Find("store_NoAds").activeInHierarchy);
		Assert.Equal(3000, PlayerPrefs.GetInt("PaperPoints"));
	}

	[Fact]
	public void OwnedProductsAreRestoredFromTheInventory()
	{
		// The inventory is filled before the menu loads, so the restore happens while the scene
		// starts, with no press. Of the two products, only the 2k one adds points, giving 2000.
		GoogleIAB.testOwns.Add("com.cyrivo.papertoss2015.removeads");
		GoogleIAB.testOwns.Add("com.cyrivo.papertoss2015.2kpoints");
		Load("menu");
Assert.Equal(2000, PlayerPrefs.GetInt("PaperPoints"));
		Assert.Equal("true", PlayerPrefs.GetString("NoAdsDone"));
		Assert.False(Find("store_NoAds").activeInHierarchy);
	}

	[Fact]
	public void AchievementsAndLeaderboardSignInFirst()
	{
		Load("menu");
		Engine.Run(2f);
		// The first press only signs in, as GSConfig.isSignG shows; the same button pressed again
		// then opens the achievements.
		Assert.Contains("Play Games: signed in", Heard(() => Press("start_achievement_Gui")));
		Assert.True(GSConfig.isSignG);
		Assert.Contains("Play Games: achievements shown", Heard(() => Press("start_achievement_Gui")));
		Assert.Contains("Play Games: leaderboard YOUR_LEADERBOARD_ID shown", Heard(() => Press("start_leaderBoard_Gui")));
	}

	[Fact]
	public void AchievementsUnlockAtEachBestScore()
	{
		int[] thresholds = { 3, 6, 12, 25, 50 };
		for (int i = 0; i < thresholds.Length; i++)
		{
			// For each threshold, a best score one below it unlocks only the i earlier
			// achievements, and reaching it makes number i + 1 the last one unlocked. For example,
			// at i = 2 a score of 11 gives 2 unlocked lines, and 12 ends with
			// YOUR_ACHIEVEMENT_ID_3.
			PlayerPrefs.SetInt("BestScore", thresholds[i] - 1);
			Assert.Equal(i, Heard(GSConfig.checkAchievments).Count(l => l.EndsWith(" unlocked")));
			PlayerPrefs.SetInt("BestScore", thresholds[i]);
			Assert.Equal("Play Games: achievement YOUR_ACHIEVEMENT_ID_" + (i + 1) + " unlocked", Heard(GSConfig.checkAchievments).Last());
		}
	}

	[Fact]
	public void StartPageMoreGamesOpensTheMarket()
	{
		Load("menu");
		Engine.Run(2f);
		Assert.Contains(Market, Heard(() => Press("start_moreGames_Gui")));
	}

	[Fact]
	public void LoadingSceneSpinsFadesCountsDotsThenLoadsTheLevel()
	{
		Load("loading");
		Assert.Equal(1280f, Find("loading").GetComponent<GUITexture>().pixelInset.height);
		// At 60 frames a second, 2.1 s give four dot changes, with the count wrapping from four
		// dots back to one.
		Assert.Equal(new[] { "loadingTxt: text Loading..", "loadingTxt: text Loading...", "loadingTxt: text Loading....", "loadingTxt: text Loading." }, Heard(() => Engine.Run(2.1f)));
		// The background is mid-fade at this point, so its alpha is checked loosely, between 0.4
		// and 0.7.
		Assert.InRange(Find("bg").renderer.material.color.a, 0.4f, 0.7f);
		Assert.NotEqual(0f, Find("loadRotater").transform.rotation.z);
		// The target level is set only now and the next frame loads it, so the scene reads
		// Loading.levelName at that moment and not at Start.
		Loading.levelName = "medium";
		Assert.Contains("level loaded: medium", Heard(Engine.Frame));
	}

	[Fact]
	public void DebugMenuButtons()
	{
		Load("debugmenu");
		Assert.Equal(new[] { "share on WhatsApp: I am Playing this game http://share.example/mt/wa/" }, Heard(() => PressGui(200, 600, 200, 100)));
		Assert.Equal(new[] { "share on Twitter: I am Playing this game http://share.example/mt/tw/" }, Heard(() => PressGui(10, 600, 150, 100)));
		Assert.Equal(new[] { "share on FB Messenger: I am Playing this game http://share.example/mt/fm/" }, Heard(() => PressGui(10, 700, 150, 100)));
		Assert.StartsWith("Android: com.example.passmsg.MainActivity.showPromoCode(", Heard(() => PressGui(100, 470, 200, 100))[0]);
		Assert.Equal(new[] { "share: the game's share sheet" }, Heard(() => PressGui(100, 200, 200, 100)));
		Assert.Equal(new[] { "level loaded: store" }, Heard(() => PressGui(400, 470, 200, 100)));
	}

	[Fact]
	public void BossWakesOnAPaperHitAndSnoresAgain()
	{
		Load("easy");
		GameObject ball = null;
		// The retag to BallPrefab2 is checked on the very body that Touch created for the hit.
		Assert.Equal(new[] { "Hitting Boss", "boss: trigger ballhitnew", "Sound_SnoreEffect: sound stopped" }, Heard(() => ball = Hit("BossAnimation", "BallPrefab", "Paper")));
		Assert.Equal("BallPrefab2", ball.tag);
		Assert.Contains("Sound_SnoreEffect: sound played", Heard(() => Engine.Run(5f)));
	}

	[Fact]
	public void BossTeasesWhenUnhitIgnoresHitsWhenAwakeAndWakesFromSleeping2()
	{
		Load("easy");
		// Run rounds 2000/60 s to exactly 2000 frames with no hit, after which the tease trigger
		// must have fired.
		Assert.Contains("boss: trigger ballhitnew3", Heard(() => Engine.Run(2000 / 60f)));
		// The stub Animator's state is set by hand to pick the branch a hit takes: Awake ignores
		// the hit, and Sleeping2 gives ballhitnew2.
		Find("boss").GetComponent<Animator>().state = "Awake";
		Assert.Empty(Heard(() => Hit("BossAnimation", "BallPrefab", "Paper")));
		Find("boss").GetComponent<Animator>().state = "Sleeping2";
		Assert.Contains("boss: trigger ballhitnew2", Heard(() => Hit("BossAnimation", "BallPrefab", "Paper")));
	}

	[Fact]
	public void GrenadeBlastsBossAndChildAndSilencesTheGround()
	{
		Load("easy");
		ThrowingScript.selectGrenade = true;
		// While a grenade is selected, a tin falling on the ground makes no sound.
		Assert.Empty(Heard(() => Hit("GroundHit", "BallPrefab", "Tin")));
		Assert.Contains("Blasting Boss", Heard(() => Hit("BossAnimation", "BallPrefab", "Grenade")));
		Assert.False(ThrowingScript.selectGrenade);
		Assert.Contains("blastFace: texture blastTexture", Heard(() => Engine.Run(1f)));
		ThrowingScript.selectGrenade = true;
		// A blast clears the selection, so it is set again before the child is hit.
		Hit("ChildAnimation", "BallPrefab", "Grenade");
		Assert.False(ThrowingScript.selectGrenade);
		Assert.Contains("blastObject: texture blastTexture", Heard(() => Engine.Run(1f)));
	}

	[Fact]
	public void ChildCrossFadesAndCriesOncePerTwoSeconds()
	{
		Load("easy");
		string[] heard = Heard(() => Hit("ChildAnimation", "BallPrefab", "Paper"));
		Assert.Equal("ChildAnimation: cross-fade ChildAnimation", heard[0]);
		Assert.Matches("^HitAnimationSounds[0-4]: sound played$", heard[1]);
		Assert.Equal("Sound_SnoreEffect: sound stopped", heard[2]);
		// A second hit within two seconds gives two lines, without the crying sound; after 2.1 s a
		// hit gives all three lines again.
		Assert.Equal(2, Heard(() => Hit("ChildAnimation", "BallPrefab", "Paper")).Length);
		Engine.Run(2.1f);
		Assert.Equal(3, Heard(() => Hit("ChildAnimation", "BallPrefab", "Paper")).Length);
		Assert.Contains("Sound_SnoreEffect: sound played", Heard(() => Engine.Run(3f)));
	}

	[Fact]
	public void AnimationScriptHitsTheLadyAndTheBoss()
	{
		Load("easy");
		Assert.Equal(new[] { "workinglady: trigger hit" }, Heard(() => Hit("AnimationScript", "ladyhit", "Paper")));
		Assert.Equal(new[] { "Hitting Boss", "boss: bool ballhitnew True" }, Heard(() => Hit("AnimationScript", "bosshit", "Paper")));
		Assert.Equal(new[] { "Hitting Boss", "boss: bool ballhitnew True" }, Heard(() => Hit("AnimationScript", "chairhit", "Paper")));
	}

	[Fact]
	public void GroundPlaysTheSoundOfWhatFalls()
	{
		Load("easy");
		string[] heard = Heard(() =>
		{
			foreach (string thrown in new[] { "Tin", "Apple", "Paper", "FirePaper" })
			{
				Hit("GroundHit", "BallPrefab", thrown);
			}
		});
		Assert.Equal(new[] { "Sound_TinHit: sound played", "Sound_Apple: sound played", "Sound_PaperHit: sound played", "Sound_FirePaper: sound played" }, heard);
	}

	[Fact]
	public void OutOfScreenPlaysAHitSoundAndRetagsTheBall()
	{
		Load("easy");
		GameObject ball = null;
		Assert.Matches("^HitAnimationSounds[0-4]: sound played$", Heard(() => ball = Enter("OutOfScreenHit", "Paper")).Single());
		Assert.Equal("BallPrefab2", ball.tag);
	}

	[Fact]
	public void GrenadeEffectSpawnsBlastsAndDestroysTheGrenade()
	{
		Load("easy");
		// While selectedObject is still Paper, a body entering the effect prints nothing.
		Assert.Empty(Heard(() => Enter("GrenadeEffect", "Paper")));
		ThrowingScript.selectedObject = "Grenade";
		string[] heard = Heard(() => Enter("GrenadeEffect", "Grenade"));
		Assert.Equal(new[] { "grenadeEffect(Clone): instantiated at (0.00, 0.00, 0.00)", "Sound_Grenade: sound played" }, heard);
		// The grenade body Touch created is destroyed within half a second.
		Assert.Equal(new[] { "Grenade: destroyed" }, Heard(() => Engine.Run(0.5f)));
	}

	[Fact]
	public void BinsMakeThemClapAndTheTeasingTargetMakesThemTease()
	{
		Load("easy");
		Enter("destination2", "Paper");
		// Each Enter is followed by a frame of its own, because the reaction lines are printed
		// during that frame and not during the trigger call.
		Assert.Equal(new[] { "Clapping: trigger Clapping", "isemitted", "Sound_Claps: sound played" }, Heard(Engine.Frame));
		Enter("destination1", "Paper");
		Assert.Equal(new[] { "liveanim2", "Clapping: trigger ClappingTrigger" }, Heard(Engine.Frame));
		Hit("TeasingAnimation", "BallPrefab", "Paper");
		Assert.Equal(new[] { "liveanim4", "Clapping: int ClappingInt 2", "Clapping: trigger Teasing" }, Heard(Engine.Frame));
		// One second later, the clapping counter is set back to 0.
		Assert.Equal(new[] { "Clapping: int ClappingInt 0" }, Heard(() => Engine.Run(1f)));
	}

	[Fact]
	public void CharacterWalksAndTurnsAtTheTriggersWhileRotationSpins()
	{
		Load("easy");
		Transform walker = Find("CharacterMovement").transform;
		Vector3 start = walker.position;
		Engine.Run(1f);
		// At 60 frames a second, the walker covers 2.5 units along z in 1 s.
		Assert.Equal(start.z + 2.5, walker.position.z, 3);
		Assert.Equal(new[] { "triggerhit" }, Heard(() => Engine.Touch(walker.gameObject, "Untagged", "Trigger1", true)));
		float x = walker.position.x;
		Engine.Run(1f);
		// After Trigger1, the walk makes 113° with z, so x grows by 2.5 × sin 113° ≈ 2.30 in one
		// second.
		Assert.Equal(x + 2.5 * Math.Sin(113 * Math.PI / 180), walker.position.x, 3);
		Engine.Touch(walker.gameObject, "Untagged", "Trigger2", true);
		Engine.Run(1f);
		// After Trigger2, the next second takes back the x gained since Trigger1, which brings it
		// to where it was at Trigger1.
		Assert.Equal(x, walker.position.x, 3);
		Quaternion spin = Find("Rotation").transform.rotation;
		Engine.Frame();
		Assert.NotEqual(spin.z, Find("Rotation").transform.rotation.z);
	}

	[Fact]
	public void MoreGamesIconsCycleFlipPulseAndRunTheirSparks()
	{
		Load("menu");
		Engine.Run(0.6f);
		// The arrow is at 0.9 after 0.6 s and back at 0 after 1.2 s, while type2script's y scale
		// is 0 at 0.6 s.
		Assert.Equal(0.9, X("arrowImg"), 2);
		Assert.Equal(0.0, Find("type2script").transform.localScale.y, 2);
		Engine.Run(0.4f);
		Assert.Equal(1.0, Find("MGIcon").transform.localScale.x, 2);
		Assert.Equal(-1.18, X("type3Spark1"), 2);
		Assert.Equal(1.13, X("type3Spark2"), 2);
		Engine.Run(0.2f);
		Assert.Equal(0.0, X("arrowImg"), 2);
		Engine.Run(5f);
		// The last character of each sprite line is the frame index: type1Script cycles 1, 2, 3
		// and wraps to 0, while type4Script runs up to 4 before wrapping.
		Assert.Equal(new[] { "1", "2", "3", "0", "1" }, Engine.log.Where(l => l.StartsWith("type1Script: sprite")).Select(l => l.Substring(l.Length - 1)).Take(5));
		Assert.Equal(new[] { "1", "2", "3", "4", "0", "1" }, Engine.log.Where(l => l.StartsWith("type4Script: sprite")).Select(l => l.Substring(l.Length - 1)).Take(6));
	}
}
