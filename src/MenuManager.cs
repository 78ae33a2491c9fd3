/*
 * Runs a four-page main menu (start, mode selection, settings and store) built from GUITexture
 * elements that are parked just off screen and slid into view with iTween. Start sizes and places
 * every element of all four pages once, then slides in the start page or the store page depending
 * on the static menu value, and shows or hides the room locks from saved PlayerPrefs flags. Every
 * frame Update polls each button's screen rectangle against the mouse, and page changes run as a
 * slide-out followed by a delayed slide-in. Timing relies on string-named Invoke calls, and the
 * disableClick flag blocks start-page navigation while one of those transitions is running.
 */
using System;
using UnityEngine;

/// <summary>
/// A MonoBehaviour, so Unity calls Start and Update by name; every GUITexture field below is
/// assigned in the Inspector, and a missing one throws on its first use in Start.
/// </summary>
public class MenuManager : MonoBehaviour
{
	/// <summary>
	/// Start-page elements; each has a matching *_Pos field that sets its resting off-screen
	/// position and a size passed to GuiTextureSizer in StartPagePositions.
	/// </summary>
	public GUITexture start_background_Gui;

	public GUITexture start_paperBG_Gui;

	public GUITexture start_title_PaperToss_Gui;

	public GUITexture start_title_2015_Gui;

	public GUITexture start_playBtn_Gui;

	public GUITexture start_moreGames_Gui;

	public GUITexture start_achievement_Gui;

	public GUITexture start_settings_Gui;

	public GUITexture start_leaderBoard_Gui;

	public GUITexture start_noAds_Gui;

	/// <summary>
	/// Selection-page elements: three difficulty buttons, three room buttons and a home button.
	/// </summary>
	public GUITexture select_paperBG_Gui;

	public GUITexture select_selectTitle_Gui;

	public GUITexture select_easy_Gui;

	public GUITexture select_medium_Gui;

	public GUITexture select_hard_Gui;

	public GUITexture select_office_Gui;

	public GUITexture select_bedroom_Gui;

	public GUITexture select_livingroom_Gui;

	public GUITexture select_home_Gui;

	/// <summary>
	/// Lock overlays drawn over the room buttons; whether each is active gates clicks on its room
	/// button in ButtonAction.
	/// </summary>
	public GUITexture office_lock;

	public GUITexture bedroom_lock;

	public GUITexture livingroom_lock;

	/// <summary>
	/// Settings-page elements, sized and placed in SettingsPage.
	/// </summary>
	public GUITexture settings_paperBG_Gui;

	public GUITexture settings_title_Gui;

	public GUITexture settings_zensadexLogo_Gui;

	public GUITexture settings_production_Gui;

	public GUITexture settings_copyright_Gui;

	public GUITexture settings_reserved_Gui;

	public GUITexture settings_home_Gui;

	public GUITexture settings_share_Gui;

	public GUITexture settings_moregames_Gui;

	public GUITexture settings_sound_Gui;

	/// <summary>
	/// Store-page elements, sized and placed in StorePage and moved by TweenStorePage and
	/// DeTweenStorePage.
	/// </summary>
	public GUITexture store_paperBG_Gui;

	public GUITexture store_title_Gui;

	public GUITexture store_home_Gui;

	public GUITexture store_1000;

	public GUITexture store_2000;

	public GUITexture store_3000;

	public GUITexture store_4000;

	public GUITexture store_NoAds;

	/// <summary>
	/// The button most recently pressed, held so that CurrentClickButton can restore its colour 0.1
	/// s later.
	/// </summary>
	private GUITexture currentClickBtn;

	/// <summary>
	/// While true, the play, settings and no-ads start buttons ignore clicks; it is set on those
	/// clicks and cleared by EnableClick 1.2 s later.
	/// </summary>
	private bool disableClick;

	/// <summary>
	/// Resting positions in viewport units, where 0 to 1 spans the screen; x or y of 1.5 or -1.5
	/// keeps an element off screen, and z orders drawing, with higher values drawn on top, so
	/// backgrounds at z 1 lie under buttons at 2 and 3.
	/// </summary>
	private Vector3 start_background_Gui_Pos = new Vector3(0f, 0f, 0f);

	/// <summary>
	/// The paper sheets of all four pages share this start point below the screen; each page's
	/// tween then lifts the sheet by changing only y.
	/// </summary>
	private Vector3 start_paperBG_Gui_Pos = new Vector3(0.05f, -1.5f, 1f);

	private Vector3 start_title_PaperToss_Gui_Pos = new Vector3(0.08f, 1.5f, 2f);

	private Vector3 start_title_2015_Gui_Pos = new Vector3(1.5f, 0.59f, 2f);

	private Vector3 start_playBtn_Gui_Pos = new Vector3(-1.5f, 0.47f, 2f);

	private Vector3 start_moreGames_Gui_Pos = new Vector3(1.5f, 0.37f, 2f);

	private Vector3 start_achievement_Gui_Pos = new Vector3(0.12f, -1.5f, 3f);

	private Vector3 start_settings_Gui_Pos = new Vector3(0.32f, -1.5f, 3f);

	private Vector3 start_leaderBoard_Gui_Pos = new Vector3(0.52f, -1.5f, 3f);

	private Vector3 start_noAds_Gui_Pos = new Vector3(0.72f, -1.5f, 3f);

	private Vector3 select_paperBG_Gui_Pos = new Vector3(0.05f, -1.5f, 1f);

	private Vector3 select_selectTitle_Gui_Pos = new Vector3(0.2f, 1.5f, 2f);

	private Vector3 select_easy_Gui_Pos = new Vector3(1.5f, 0.68f, 2f);

	private Vector3 select_medium_Gui_Pos = new Vector3(1.5f, 0.59f, 2f);

	private Vector3 select_hard_Gui_Pos = new Vector3(1.5f, 0.49f, 2f);

	private Vector3 select_office_Gui_Pos = new Vector3(1.5f, 0.39f, 2f);

	private Vector3 select_bedroom_Gui_Pos = new Vector3(1.5f, 0.29f, 2f);

	private Vector3 select_livingroom_Gui_Pos = new Vector3(1.5f, 0.19f, 2f);

	private Vector3 select_home_Gui_Pos = new Vector3(0.43f, -1.5f, 2f);

	/// <summary>
	/// Lock y values sit between the room rows, 0.035 above the row they cover (0.39 to 0.425 for
	/// office), so each lock overlaps its button.
	/// </summary>
	private Vector3 office_lock_Pos = new Vector3(1.5f, 0.425f, 3f);

	private Vector3 bedroom_lock_Pos = new Vector3(1.5f, 0.325f, 3f);

	private Vector3 livingroom_lock_Pos = new Vector3(1.5f, 0.225f, 3f);

	private Vector3 settings_paperBG_Gui_Pos = new Vector3(0.05f, -1.5f, 1f);

	private Vector3 settings_title_Gui_Pos = new Vector3(-1.5f, 0.7f, 2f);

	private Vector3 settings_zensadexLogo_Gui_Pos = new Vector3(1.5f, 0.5f, 2f);

	private Vector3 settings_production_Gui_Pos = new Vector3(-1.5f, 0.48f, 2f);

	private Vector3 settings_copyright_Gui_Pos = new Vector3(1.5f, 0.42f, 2f);

	private Vector3 settings_reserved_Gui_Pos = new Vector3(-1.5f, 0.38f, 2f);

	private Vector3 settings_home_Gui_Pos = new Vector3(0.13f, -1.5f, 3f);

	private Vector3 settings_share_Gui_Pos = new Vector3(0.325f, -1.5f, 3f);

	private Vector3 settings_moregames_Gui_Pos = new Vector3(0.52f, -1.5f, 3f);

	private Vector3 settings_sound_Gui_Pos = new Vector3(0.7f, -1.5f, 3f);

	private Vector3 store_paperBG_Gui_Pos = new Vector3(0.05f, -1.5f, 1f);

	private Vector3 store_title_Gui_Pos = new Vector3(0.28f, 1.5f, 2f);

	private Vector3 store_home_Gui_Pos = new Vector3(0.43f, -1.5f, 2f);

	private Vector3 store_1000_Pos = new Vector3(-1.5f, 0.54f, 2f);

	private Vector3 store_2000_Pos = new Vector3(-1.5f, 0.44f, 2f);

	private Vector3 store_3000_Pos = new Vector3(-1.5f, 0.34f, 2f);

	private Vector3 store_4000_Pos = new Vector3(-1.5f, 0.24f, 2f);

	private Vector3 store_NoAds_Pos = new Vector3(-1.5f, 0.635f, 2f);

	/// <summary>
	/// A 0.5 grey GUITexture colour draws the texture unchanged, so this is the resting tint every
	/// button goes back to.
	/// </summary>
	private Color defaultColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);

	/// <summary>
	/// Darker tint used as the pressed look for about 0.1 s.
	/// </summary>
	private Color clickColor = new Color(0.15f, 0.15f, 0.15f, 0.5f);

	/// <summary>
	/// Reference layout size in pixels; GuiTextureSizer scales every element against these, so
	/// sizes are written as if the screen were 800 by 1280.
	/// </summary>
	private float buildTexPageWidth = 800f;

	private float buildTexPageHeight = 1280f;

	/// <summary>
	/// Static, so it is still set after scene loads: 0 opens on the start page, 1 opens on the
	/// store page, and any other value leaves every page off screen.
	/// </summary>
	public static int menu;

	/// <summary>
	/// Called by name through Invoke 0.1 s after a press, to give back the default tint; renaming
	/// it breaks those Invoke strings without a compile error.
	/// </summary>
	private void CurrentClickButton()
	{
		currentClickBtn.color = defaultColor;
	}

	private void DisableClick()
	{
		disableClick = true;
	}

	/// <summary>
	/// Invoked by name 1.2 s after a start-page navigation click, which matches the delay before
	/// the next page starts to slide in.
	/// </summary>
	private void EnableClick()
	{
		disableClick = false;
	}

	/// <summary>
	/// Sizing and placing must come before any tween, because the tweens animate from the resting
	/// positions set here.
	/// </summary>
	private void Start()
	{
		// UnityEngine.Object converts to bool, so this is false when no gameConfigs.mee instance
		// exists or it has been destroyed.
		if (gameConfigs.mee)
		{
			gameConfigs.mee.runActions(gameConfigs.MENU_page);
		}
		// All four pages are laid out up front, whichever one will be shown, so later tweens
		// always start from a known off-screen spot.
		StartPagePositions();
		SelectionMode();
		SettingsPage();
		StorePage();
		if (menu == 0)
		{
			TweenStartPage();
		}
		else if (menu == 1)
		{
			TweenStorePage();
		}
		// PlayerPrefs.GetInt returns 0 for a missing key, so a room never unlocked keeps its lock
		// shown; any positive stored value hides the lock.
		if (PlayerPrefs.GetInt(ThrowingScript.unlockOffice) > 0)
		{
			office_lock.gameObject.SetActive(false);
		}
		else
		{
			office_lock.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt(ThrowingScript.unlockBedroom) > 0)
		{
			bedroom_lock.gameObject.SetActive(false);
		}
		else
		{
			bedroom_lock.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt(ThrowingScript.unlockLivingroom) > 0)
		{
			livingroom_lock.gameObject.SetActive(false);
		}
		else
		{
			livingroom_lock.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Clicks are polled every frame instead of using event handlers, so a handler can only fire on
	/// the frame the mouse button goes down.
	/// </summary>
	private void Update()
	{
		ButtonAction();
	}

	/// <summary>
	/// Each element is sized before being moved; the sizes are in the 800 by 1280 reference pixels
	/// that GuiTextureSizer rescales to the actual screen.
	/// </summary>
	private void StartPagePositions()
	{
		// The background fills the whole reference page, so it covers the full screen at any
		// resolution.
		GuiTextureSizer(start_background_Gui, buildTexPageWidth, buildTexPageHeight);
		GuiTextureSizer(start_paperBG_Gui, 720f, 806.4f);
		GuiTextureSizer(start_title_PaperToss_Gui, 648f, 216f);
		GuiTextureSizer(start_title_2015_Gui, 192f, 88f);
		GuiTextureSizer(start_playBtn_Gui, 272f, 128f);
		GuiTextureSizer(start_moreGames_Gui, 272f, 128f);
		GuiTextureSizer(start_achievement_Gui, 120f, 120f);
		GuiTextureSizer(start_settings_Gui, 120f, 120f);
		GuiTextureSizer(start_leaderBoard_Gui, 120f, 120f);
		GuiTextureSizer(start_noAds_Gui, 120f, 120f);
		// The background rests at 0,0 with no tween, so it stays visible behind every page.
		start_background_Gui.transform.position = start_background_Gui_Pos;
		start_paperBG_Gui.transform.position = start_paperBG_Gui_Pos;
		start_title_PaperToss_Gui.transform.position = start_title_PaperToss_Gui_Pos;
		start_title_2015_Gui.transform.position = start_title_2015_Gui_Pos;
		start_playBtn_Gui.transform.position = start_playBtn_Gui_Pos;
		start_moreGames_Gui.transform.position = start_moreGames_Gui_Pos;
		start_achievement_Gui.transform.position = start_achievement_Gui_Pos;
		start_settings_Gui.transform.position = start_settings_Gui_Pos;
		start_leaderBoard_Gui.transform.position = start_leaderBoard_Gui_Pos;
		start_noAds_Gui.transform.position = start_noAds_Gui_Pos;
	}

	/// <summary>
	/// Despite the name, this only sizes and places the selection page; TweenSelectionMode is what
	/// brings it on screen.
	/// </summary>
	private void SelectionMode()
	{
		GuiTextureSizer(select_paperBG_Gui, 724f, 1134.2f);
		GuiTextureSizer(select_selectTitle_Gui, 480f, 80f);
		GuiTextureSizer(select_easy_Gui, 380f, 132f);
		GuiTextureSizer(select_medium_Gui, 380f, 132f);
		GuiTextureSizer(select_hard_Gui, 380f, 132f);
		GuiTextureSizer(select_office_Gui, 396f, 132f);
		GuiTextureSizer(select_bedroom_Gui, 492f, 128f);
		GuiTextureSizer(select_livingroom_Gui, 536f, 128f);
		GuiTextureSizer(select_home_Gui, 120f, 120f);
		// All three locks get the same 76.8 by 76.8 size.
		GuiTextureSizer(office_lock, 76.8f, 76.8f);
		GuiTextureSizer(livingroom_lock, 76.8f, 76.8f);
		GuiTextureSizer(bedroom_lock, 76.8f, 76.8f);
		select_paperBG_Gui.transform.position = select_paperBG_Gui_Pos;
		select_selectTitle_Gui.transform.position = select_selectTitle_Gui_Pos;
		select_easy_Gui.transform.position = select_easy_Gui_Pos;
		select_medium_Gui.transform.position = select_medium_Gui_Pos;
		select_hard_Gui.transform.position = select_hard_Gui_Pos;
		select_office_Gui.transform.position = select_office_Gui_Pos;
		select_bedroom_Gui.transform.position = select_bedroom_Gui_Pos;
		select_livingroom_Gui.transform.position = select_livingroom_Gui_Pos;
		select_home_Gui.transform.position = select_home_Gui_Pos;
		office_lock.transform.position = office_lock_Pos;
		livingroom_lock.transform.position = livingroom_lock_Pos;
		bedroom_lock.transform.position = bedroom_lock_Pos;
	}

	private void SettingsPage()
	{
		GuiTextureSizer(settings_paperBG_Gui, 724f, 848f);
		GuiTextureSizer(settings_title_Gui, 280f, 78f);
		GuiTextureSizer(settings_zensadexLogo_Gui, 400.4f, 263.2f);
		GuiTextureSizer(settings_production_Gui, 320f, 40f);
		GuiTextureSizer(settings_copyright_Gui, 548f, 52f);
		GuiTextureSizer(settings_reserved_Gui, 172f, 40f);
		GuiTextureSizer(settings_home_Gui, 120f, 120f);
		GuiTextureSizer(settings_share_Gui, 120f, 120f);
		GuiTextureSizer(settings_moregames_Gui, 120f, 120f);
		GuiTextureSizer(settings_sound_Gui, 120f, 120f);
		settings_paperBG_Gui.transform.position = settings_paperBG_Gui_Pos;
		settings_title_Gui.transform.position = settings_title_Gui_Pos;
		settings_zensadexLogo_Gui.transform.position = settings_zensadexLogo_Gui_Pos;
		settings_production_Gui.transform.position = settings_production_Gui_Pos;
		settings_copyright_Gui.transform.position = settings_copyright_Gui_Pos;
		settings_reserved_Gui.transform.position = settings_reserved_Gui_Pos;
		settings_home_Gui.transform.position = settings_home_Gui_Pos;
		settings_share_Gui.transform.position = settings_share_Gui_Pos;
		settings_moregames_Gui.transform.position = settings_moregames_Gui_Pos;
		settings_sound_Gui.transform.position = settings_sound_Gui_Pos;
	}

	/// <summary>
	/// Every store option button gets the same 604 by 132 size and starts at x -1.5, so they all
	/// slide in from the left.
	/// </summary>
	private void StorePage()
	{
		GuiTextureSizer(store_paperBG_Gui, 724f, 1060f);
		GuiTextureSizer(store_title_Gui, 312f, 120f);
		GuiTextureSizer(store_home_Gui, 120f, 120f);
		GuiTextureSizer(store_1000, 604f, 132f);
		GuiTextureSizer(store_2000, 604f, 132f);
		GuiTextureSizer(store_3000, 604f, 132f);
		GuiTextureSizer(store_4000, 604f, 132f);
		GuiTextureSizer(store_NoAds, 604f, 132f);
		store_paperBG_Gui.transform.position = store_paperBG_Gui_Pos;
		store_title_Gui.transform.position = store_title_Gui_Pos;
		store_home_Gui.transform.position = store_home_Gui_Pos;
		store_1000.transform.position = store_1000_Pos;
		store_2000.transform.position = store_2000_Pos;
		store_3000.transform.position = store_3000_Pos;
		store_4000.transform.position = store_4000_Pos;
		store_NoAds.transform.position = store_NoAds_Pos;
	}

	/// <summary>
	/// Each element takes 1 s and starts 0.1 s after the previous one, so the sheet starts at 0 s
	/// and the last icon, starting at 0.8 s, settles at 1.8 s.
	/// </summary>
	private void TweenStartPage()
	{
		// Only the axis named in the hash is moved, so an element that starts off screen in y
		// keeps its x and the other way round.
		iTween.MoveTo(start_paperBG_Gui.gameObject, iTween.Hash("y", 0.18f, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(start_title_PaperToss_Gui.gameObject, iTween.Hash("y", 0.63f, "time", 1, "delay", 0.1, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(start_title_2015_Gui.gameObject, iTween.Hash("x", 0.35f, "time", 1, "delay", 0.2, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(start_playBtn_Gui.gameObject, iTween.Hash("x", 0.3f, "time", 1, "delay", 0.3, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(start_moreGames_Gui.gameObject, iTween.Hash("x", 0.3f, "time", 1, "delay", 0.4, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(start_achievement_Gui.gameObject, iTween.Hash("y", 0.26f, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(start_settings_Gui.gameObject, iTween.Hash("y", 0.26f, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(start_leaderBoard_Gui.gameObject, iTween.Hash("y", 0.26f, "time", 1, "delay", 0.7, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(start_noAds_Gui.gameObject, iTween.Hash("y", 0.26f, "time", 1, "delay", 0.8, "easetype", iTween.EaseType.easeOutSine));
	}

	/// <summary>
	/// Runs the start-page entry in reverse: noAds leaves first at 0 s and the paper sheet last at
	/// 0.8 s, each going back to the y or x of its stored resting position, so all are off screen
	/// by 1.8 s.
	/// </summary>
	private void DeTweenStartPage()
	{
		iTween.MoveTo(start_paperBG_Gui.gameObject, iTween.Hash("y", start_paperBG_Gui_Pos.y, "time", 1, "delay", 0.8, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(start_title_PaperToss_Gui.gameObject, iTween.Hash("y", start_title_PaperToss_Gui_Pos.y, "time", 1, "delay", 0.7, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(start_title_2015_Gui.gameObject, iTween.Hash("x", start_title_2015_Gui_Pos.x, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(start_playBtn_Gui.gameObject, iTween.Hash("x", start_playBtn_Gui_Pos.x, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(start_moreGames_Gui.gameObject, iTween.Hash("x", start_moreGames_Gui_Pos.x, "time", 1, "delay", 0.4, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(start_achievement_Gui.gameObject, iTween.Hash("y", start_achievement_Gui_Pos.y, "time", 1, "delay", 0.3, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(start_settings_Gui.gameObject, iTween.Hash("y", start_settings_Gui_Pos.y, "time", 1, "delay", 0.2, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(start_leaderBoard_Gui.gameObject, iTween.Hash("y", start_leaderBoard_Gui_Pos.y, "time", 1, "delay", 0.1, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(start_noAds_Gui.gameObject, iTween.Hash("y", start_noAds_Gui_Pos.y, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeInSine));
		// The slide sounds are queued here, so the play, settings and no-ads clicks, which call
		// this method, need no sound Invokes of their own; the home buttons add theirs because the
		// other DeTween methods do not.
		Invoke("SlideOutSound", 1f);
		Invoke("SlideInSound", 1.5f);
	}

	/// <summary>
	/// The room buttons and their locks share the delays 0.5, 0.6 and 0.7 s, so each lock arrives
	/// together with the row it covers.
	/// </summary>
	private void TweenSelectionMode()
	{
		iTween.MoveTo(select_paperBG_Gui.gameObject, iTween.Hash("y", 0.02f, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(select_selectTitle_Gui.gameObject, iTween.Hash("y", 0.8f, "time", 1, "delay", 0.1, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(select_easy_Gui.gameObject, iTween.Hash("x", 0.26f, "time", 1, "delay", 0.2, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(select_medium_Gui.gameObject, iTween.Hash("x", 0.26f, "time", 1, "delay", 0.3, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(select_hard_Gui.gameObject, iTween.Hash("x", 0.26f, "time", 1, "delay", 0.4, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(select_office_Gui.gameObject, iTween.Hash("x", 0.25f, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(select_bedroom_Gui.gameObject, iTween.Hash("x", 0.19f, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(select_livingroom_Gui.gameObject, iTween.Hash("x", 0.17f, "time", 1, "delay", 0.7, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(select_home_Gui.gameObject, iTween.Hash("y", 0.1f, "time", 1, "delay", 0.8, "easetype", iTween.EaseType.easeOutSine));
		// Lock x targets (0.62, 0.67, 0.72) differ from their buttons' targets, which places each
		// lock near the right end of its row.
		iTween.MoveTo(office_lock.gameObject, iTween.Hash("x", 0.62f, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(bedroom_lock.gameObject, iTween.Hash("x", 0.67f, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(livingroom_lock.gameObject, iTween.Hash("x", 0.72f, "time", 1, "delay", 0.7, "easetype", iTween.EaseType.easeOutSine));
	}

	/// <summary>
	/// Reverses the selection entry: the sheet leaves last at 0.7 s, while the home button and the
	/// locks leave at once.
	/// </summary>
	private void DeTweenSelectionMode()
	{
		iTween.MoveTo(select_paperBG_Gui.gameObject, iTween.Hash("y", select_paperBG_Gui_Pos.y, "time", 1, "delay", 0.7, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(select_selectTitle_Gui.gameObject, iTween.Hash("y", select_selectTitle_Gui_Pos.y, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(select_easy_Gui.gameObject, iTween.Hash("x", select_easy_Gui_Pos.x, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(select_medium_Gui.gameObject, iTween.Hash("x", select_medium_Gui_Pos.x, "time", 1, "delay", 0.4, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(select_hard_Gui.gameObject, iTween.Hash("x", select_hard_Gui_Pos.x, "time", 1, "delay", 0.3, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(select_office_Gui.gameObject, iTween.Hash("x", select_office_Gui_Pos.x, "time", 1, "delay", 0.2, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(select_bedroom_Gui.gameObject, iTween.Hash("x", select_bedroom_Gui_Pos.x, "time", 1, "delay", 0.1, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(select_livingroom_Gui.gameObject, iTween.Hash("x", select_livingroom_Gui_Pos.x, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(select_home_Gui.gameObject, iTween.Hash("y", select_home_Gui_Pos.y, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeInSine));
		// The locks leave with no delay, while their rows leave at 0.2 s (office) to 0 s
		// (livingroom), so a lock can lead its row off screen by up to 0.2 s.
		iTween.MoveTo(office_lock.gameObject, iTween.Hash("x", office_lock_Pos.x, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(bedroom_lock.gameObject, iTween.Hash("x", bedroom_lock_Pos.x, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(livingroom_lock.gameObject, iTween.Hash("x", livingroom_lock_Pos.x, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
	}

	/// <summary>
	/// Stagger runs from 0 s for the sheet to 0.9 s for the sound icon, so the last element settles
	/// at 1.9 s.
	/// </summary>
	private void TweenSettingsPage()
	{
		iTween.MoveTo(settings_paperBG_Gui.gameObject, iTween.Hash("y", 0.15f, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(settings_title_Gui.gameObject, iTween.Hash("x", 0.3f, "time", 1, "delay", 0.1, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(settings_zensadexLogo_Gui.gameObject, iTween.Hash("x", 0.24f, "time", 1, "delay", 0.2, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(settings_production_Gui.gameObject, iTween.Hash("x", 0.3f, "time", 1, "delay", 0.3, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(settings_copyright_Gui.gameObject, iTween.Hash("x", 0.15f, "time", 1, "delay", 0.4, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(settings_reserved_Gui.gameObject, iTween.Hash("x", 0.38f, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(settings_home_Gui.gameObject, iTween.Hash("y", 0.25f, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(settings_share_Gui.gameObject, iTween.Hash("y", 0.25f, "time", 1, "delay", 0.7, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(settings_moregames_Gui.gameObject, iTween.Hash("y", 0.25f, "time", 1, "delay", 0.8, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(settings_sound_Gui.gameObject, iTween.Hash("y", 0.25f, "time", 1, "delay", 0.9, "easetype", iTween.EaseType.easeOutSine));
	}

	/// <summary>
	/// Reverses the settings entry exactly: sound leaves at 0 s and the sheet at 0.9 s.
	/// </summary>
	private void DeTweenSettingsPage()
	{
		iTween.MoveTo(settings_paperBG_Gui.gameObject, iTween.Hash("y", settings_paperBG_Gui_Pos.y, "time", 1, "delay", 0.9, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(settings_title_Gui.gameObject, iTween.Hash("x", settings_title_Gui_Pos.x, "time", 1, "delay", 0.8, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(settings_zensadexLogo_Gui.gameObject, iTween.Hash("x", settings_zensadexLogo_Gui_Pos.x, "time", 1, "delay", 0.7, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(settings_production_Gui.gameObject, iTween.Hash("x", settings_production_Gui_Pos.x, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(settings_copyright_Gui.gameObject, iTween.Hash("x", settings_copyright_Gui_Pos.x, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(settings_reserved_Gui.gameObject, iTween.Hash("x", settings_reserved_Gui_Pos.x, "time", 1, "delay", 0.4, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(settings_home_Gui.gameObject, iTween.Hash("y", settings_home_Gui_Pos.y, "time", 1, "delay", 0.3, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(settings_share_Gui.gameObject, iTween.Hash("y", settings_share_Gui_Pos.y, "time", 1, "delay", 0.2, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(settings_moregames_Gui.gameObject, iTween.Hash("y", settings_moregames_Gui_Pos.y, "time", 1, "delay", 0.1, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(settings_sound_Gui.gameObject, iTween.Hash("y", settings_sound_Gui_Pos.y, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeInSine));
	}

	/// <summary>
	/// The no-ads button comes in first (0.2 s), ahead of the 1000 to 4000 buttons (0.3 to 0.6 s),
	/// and the home button arrives last, at 0.7 s.
	/// </summary>
	private void TweenStorePage()
	{
		iTween.MoveTo(store_paperBG_Gui.gameObject, iTween.Hash("y", 0.05f, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(store_title_Gui.gameObject, iTween.Hash("y", 0.75f, "time", 1, "delay", 0.1, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(store_home_Gui.gameObject, iTween.Hash("y", 0.15f, "time", 1, "delay", 0.7, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(store_NoAds.gameObject, iTween.Hash("x", 0.12f, "time", 1, "delay", 0.2, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(store_1000.gameObject, iTween.Hash("x", 0.12f, "time", 1, "delay", 0.3, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(store_2000.gameObject, iTween.Hash("x", 0.12f, "time", 1, "delay", 0.4, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(store_3000.gameObject, iTween.Hash("x", 0.12f, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(store_4000.gameObject, iTween.Hash("x", 0.12f, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeOutSine));
	}

	/// <summary>
	/// Unlike the entry order, the sheet, title and home button leave last here (0.5 to 0.7 s)
	/// after the option buttons (0 to 0.4 s).
	/// </summary>
	private void DeTweenStorePage()
	{
		iTween.MoveTo(store_paperBG_Gui.gameObject, iTween.Hash("y", store_paperBG_Gui_Pos.y, "time", 1, "delay", 0.5, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(store_title_Gui.gameObject, iTween.Hash("y", store_title_Gui_Pos.y, "time", 1, "delay", 0.6, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(store_home_Gui.gameObject, iTween.Hash("y", store_home_Gui_Pos.y, "time", 1, "delay", 0.7, "easetype", iTween.EaseType.easeInSine));
		// The literal -1.5 equals the x of the store button resting positions, so changing those
		// fields also needs these targets changed.
		iTween.MoveTo(store_NoAds.gameObject, iTween.Hash("x", -1.5f, "time", 1, "delay", 0.4, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(store_1000.gameObject, iTween.Hash("x", -1.5f, "time", 1, "delay", 0.3, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(store_2000.gameObject, iTween.Hash("x", -1.5f, "time", 1, "delay", 0.2, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(store_3000.gameObject, iTween.Hash("x", -1.5f, "time", 1, "delay", 0.1, "easetype", iTween.EaseType.easeInSine));
		iTween.MoveTo(store_4000.gameObject, iTween.Hash("x", -1.5f, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeInSine));
	}

	/// <summary>
	/// Every button of every page is tested each frame; buttons resting off screen fall outside the
	/// screen area, so the mouse cannot be inside their rectangles and only the visible page
	/// reacts.
	/// </summary>
	private void ButtonAction()
	{
		// GetScreenRect gives the texture's pixel rectangle, which can be tested directly against
		// Input.mousePosition since both measure pixels from the bottom-left corner.
		if (start_playBtn_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !disableClick)
		{
			MenuSounds.myscript.button_Sound.audio.Play();
			start_playBtn_Gui.color = clickColor;
			currentClickBtn = start_playBtn_Gui;
			// Tint is set now and restored 0.1 s later through currentClickBtn; a second press
			// inside that 0.1 s overwrites the field, so only the later button is restored by this
			// call.
			Invoke("CurrentClickButton", 0.1f);
			// Timeline after the click: the start page leaves over 0 to 1.8 s, the selection page
			// starts entering at 1.2 s, and clicks are blocked until 1.2 s.
			DeTweenStartPage();
			Invoke("TweenSelectionMode", 1.2f);
			// Blocks the other navigation buttons of the start page so a second transition cannot
			// start while this one is running.
			disableClick = true;
			Invoke("EnableClick", 1.2f);
		}
		if (start_settings_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !disableClick)
		{
			MenuSounds.myscript.button_Sound.audio.Play();
			start_settings_Gui.color = clickColor;
			currentClickBtn = start_settings_Gui;
			Invoke("CurrentClickButton", 0.1f);
			DeTweenStartPage();
			Invoke("TweenSettingsPage", 1.2f);
			disableClick = true;
			Invoke("EnableClick", 1.2f);
		}
		if (start_noAds_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !disableClick)
		{
			MenuSounds.myscript.button_Sound.audio.Play();
			start_noAds_Gui.color = clickColor;
			currentClickBtn = start_noAds_Gui;
			Invoke("CurrentClickButton", 0.1f);
			DeTweenStartPage();
			Invoke("TweenStorePage", 1.2f);
			disableClick = true;
			Invoke("EnableClick", 1.2f);
		}
		// This check has no disableClick term, so this button still responds while a transition
		// runs.
		if (start_achievement_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			MenuSounds.myscript.button_Sound.audio.Play();
			start_achievement_Gui.color = clickColor;
			currentClickBtn = start_achievement_Gui;
			Invoke("CurrentClickButton", 0.1f);
			// When not signed in, a press only starts authentication, and a further press after
			// sign-in is needed to open the achievements view.
			if (!PlayGameServices.isSignedIn())
			{
				PlayGameServices.authenticate();
			}
			else
			{
				PlayGameServices.showAchievements();
			}
			print("Achievement in start clicked ");
		}
		// Same sign-in gate as achievements; GSConfig.LB_1 picks which leaderboard is shown.
		if (start_leaderBoard_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			MenuSounds.myscript.button_Sound.audio.Play();
			start_leaderBoard_Gui.color = clickColor;
			currentClickBtn = start_leaderBoard_Gui;
			if (!PlayGameServices.isSignedIn())
			{
				PlayGameServices.authenticate();
			}
			else
			{
				PlayGameServices.showLeaderboard(GSConfig.LB_1);
			}
			Invoke("CurrentClickButton", 0.1f);
			print("LeaderBoard in start clicked ");
		}
		// Opens the given store search in the platform's app-store handler; the menu itself does
		// not change page.
		if (start_moreGames_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			MenuSounds.myscript.button_Sound.audio.Play();
			start_moreGames_Gui.color = clickColor;
			currentClickBtn = start_moreGames_Gui;
			Invoke("CurrentClickButton", 0.1f);
			Application.OpenURL("market://search?q=JaltaTro");
			print("MoreGames in start clicked ");
		}
		// Return to the start page: the selection page leaves and the start page is tweened in 1.2
		// s later; the slide sounds are invoked here because DeTweenSelectionMode does not queue
		// them.
		if (select_home_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			MenuSounds.myscript.button_Sound.audio.Play();
			select_home_Gui.color = clickColor;
			currentClickBtn = select_home_Gui;
			Invoke("CurrentClickButton", 0.1f);
			DeTweenSelectionMode();
			Invoke("TweenStartPage", 1.2f);
			Invoke("SlideOutSound", 1f);
			Invoke("SlideInSound", 1.5f);
		}
		// Difficulty buttons load the loading scene at once with no exit tween; the level to open
		// is passed through the static Loading.levelName, which keeps its value across the scene
		// change.
		if (select_easy_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			MenuSounds.myscript.button_Sound.audio.Play();
			select_easy_Gui.color = clickColor;
			currentClickBtn = select_easy_Gui;
			Invoke("CurrentClickButton", 0.1f);
			// Must be set before LoadLevel, since it is the only value that tells the loading
			// scene which level to open.
			Loading.levelName = "easy";
			Application.LoadLevel("loading");
		}
		if (select_medium_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			MenuSounds.myscript.button_Sound.audio.Play();
			select_medium_Gui.color = clickColor;
			currentClickBtn = select_medium_Gui;
			Invoke("CurrentClickButton", 0.1f);
			Loading.levelName = "medium";
			Application.LoadLevel("loading");
		}
		if (select_hard_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			MenuSounds.myscript.button_Sound.audio.Play();
			select_hard_Gui.color = clickColor;
			currentClickBtn = select_hard_Gui;
			Invoke("CurrentClickButton", 0.1f);
			Loading.levelName = "hard";
			Application.LoadLevel("loading");
		}
		// A room button responds only while its lock is inactive, and the lock state comes from
		// the PlayerPrefs check in Start.
		if (select_office_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !office_lock.gameObject.activeInHierarchy)
		{
			MenuSounds.myscript.button_Sound.audio.Play();
			// Re-reads the saved flag, so the level loads only when the lock is hidden and the
			// flag is still positive; the click sound above plays in both cases.
			if (PlayerPrefs.GetInt(ThrowingScript.unlockOffice) > 0)
			{
				select_office_Gui.color = clickColor;
				currentClickBtn = select_office_Gui;
				Invoke("CurrentClickButton", 0.1f);
				Loading.levelName = "office";
				Application.LoadLevel("loading");
			}
		}
		if (select_bedroom_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !bedroom_lock.gameObject.activeInHierarchy)
		{
			MenuSounds.myscript.button_Sound.audio.Play();
			if (PlayerPrefs.GetInt(ThrowingScript.unlockBedroom) > 0)
			{
				select_bedroom_Gui.color = clickColor;
				currentClickBtn = select_bedroom_Gui;
				Invoke("CurrentClickButton", 0.1f);
				Loading.levelName = "bedroom";
				Application.LoadLevel("loading");
			}
		}
		if (select_livingroom_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !livingroom_lock.gameObject.activeInHierarchy)
		{
			MenuSounds.myscript.button_Sound.audio.Play();
			if (PlayerPrefs.GetInt(ThrowingScript.unlockLivingroom) > 0)
			{
				select_livingroom_Gui.color = clickColor;
				currentClickBtn = select_livingroom_Gui;
				Invoke("CurrentClickButton", 0.1f);
				Loading.levelName = "livingroom";
				Application.LoadLevel("loading");
			}
		}
		// Settings-page return to the start page, with the same 1.2 s handover and slide sounds as
		// the selection-page home button.
		if (settings_home_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			MenuSounds.myscript.button_Sound.audio.Play();
			settings_home_Gui.color = clickColor;
			currentClickBtn = settings_home_Gui;
			Invoke("CurrentClickButton", 0.1f);
			DeTweenSettingsPage();
			Invoke("TweenStartPage", 1.2f);
			Invoke("SlideOutSound", 1f);
			Invoke("SlideInSound", 1.5f);
		}
		// Share runs in place and the settings page stays on screen.
		if (settings_share_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			MenuSounds.myscript.button_Sound.audio.Play();
			settings_share_Gui.color = clickColor;
			currentClickBtn = settings_share_Gui;
			// Called before the tint-reset Invoke is queued, so the reset still runs 0.1 s later
			// unless this call throws.
			GameConfigs2015.shareNew();
			Invoke("CurrentClickButton", 0.1f);
			print("Share in settings clicked ");
		}
		if (settings_moregames_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			MenuSounds.myscript.button_Sound.audio.Play();
			settings_moregames_Gui.color = clickColor;
			currentClickBtn = settings_moregames_Gui;
			Application.OpenURL("market://search?q=JaltaTro");
			Invoke("CurrentClickButton", 0.1f);
			print("MoreGames in settings clicked ");
		}
		// Store-page return to the start page; the store exit ends at 1.7 s (home button delay 0.7
		// plus 1 s), while the start page starts entering at 1.2 s.
		if (store_home_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			MenuSounds.myscript.button_Sound.audio.Play();
			store_home_Gui.color = clickColor;
			currentClickBtn = store_home_Gui;
			Invoke("CurrentClickButton", 0.1f);
			DeTweenStorePage();
			Invoke("TweenStartPage", 1.2f);
			Invoke("SlideOutSound", 1f);
			Invoke("SlideInSound", 1.5f);
		}
	}

	/// <summary>
	/// Invoked by name 1 s after a page starts leaving, and SlideInSound 0.5 s later; both read
	/// their clips from the static MenuSounds.myscript.
	/// </summary>
	private void SlideOutSound()
	{
		MenuSounds.myscript.slideOut_Sound.audio.Play();
	}

	private void SlideInSound()
	{
		MenuSounds.myscript.slideIn_Sound.audio.Play();
	}

	/// <summary>
	/// Turns a size in 800 by 1280 reference pixels into screen pixels, scaling each axis on its
	/// own, so aspect ratios stretch when the screen's shape differs from the reference.
	/// </summary>
	private void GuiTextureSizer(GUITexture texture, float textureWidth, float textureHeight)
	{
		// Inset origin 0,0 puts the texture's lower-left corner at its transform position; for
		// example on a 1080 by 1920 screen a 120 by 120 icon becomes 1080 × 0.15 = 162 by 1920 ×
		// 0.09375 = 180 pixels.
		texture.pixelInset = new Rect(0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
	}
}
