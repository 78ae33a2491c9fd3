// Stand-in for the maker's own plug-ins (gameConfigs: ads and sharing, GameConfigs2015: sharing, WebViewTest: the more-games web view): each prints what it would do.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;
	public static string MENU_page = "MENU_page";
	public static string NoAdsDone = "NoAdsDone";

	void Awake()
	{
		mee = this;
	}

	public void runActions(string page)
	{
		print("gameConfigs: actions of " + page);
	}

	public void shareWhatsapp(string message)
	{
		print("share on WhatsApp: " + message);
	}

	public void shareTwitter(string message)
	{
		print("share on Twitter: " + message);
	}

	public void shareFBMessenger(string message)
	{
		print("share on FB Messenger: " + message);
	}
}

public static class GameConfigs2015
{
	public static void shareNew()
	{
		Debug.Log("share: the game's share sheet");
	}
}

// No web view here, so it is never showing.
public static class WebViewTest
{
	public static bool ismoreGamesShowing;
}
