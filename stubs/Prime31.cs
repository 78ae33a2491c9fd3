// Stand-in for Prime31's Android plug-ins: Google in-app billing (answers unpaid) and Play Games sign-in, achievements and leaderboards.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class GoogleIAB
{
	// Only a test's own call sets these: by default every purchase fails and nothing is owned.
	public static bool testPays;
	public static List<string> testOwns = new List<string>();

	/// <summary>
	/// Does nothing in this stub, where the real plug-in starts its connection to Google Play
	/// billing.
	/// </summary>
	public static void init(string publicKey)
	{
	}

	// The answer comes from the store later, at the end of the frame.
	public static void purchaseProduct(string sku, string developerPayload)
	{
		Engine.Show("billing: buy " + sku);
		Engine.Later(null, 0f, () => GoogleIABManager.purchaseEnded(sku));
	}

	public static void queryInventory(string[] skus)
	{
		Engine.Later(null, 0f, () => GoogleIABManager.inventoryEnded(skus));
	}
}

public static class GoogleIABManager
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;

	internal static void purchaseEnded(string sku)
	{
		if (!GoogleIAB.testPays)
		{
			Engine.Show("billing: " + sku + " not paid");
			purchaseFailedEvent?.Invoke("not paid", 1);
			return;
		}
		Engine.Show("billing: " + sku + " paid");
		purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
	}

	internal static void inventoryEnded(string[] skus)
	{
		List<GooglePurchase> owned = skus.Where(GoogleIAB.testOwns.Contains).Select(sku => new GooglePurchase { productId = sku }).ToList();
		queryInventorySucceededEvent?.Invoke(owned, new List<GoogleSkuInfo>());
	}
}

public class GooglePurchase
{
	public string productId;

	public override string ToString() => productId;
}

public class GoogleSkuInfo
{
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			Debug.Log("[" + string.Join(", ", ((IEnumerable)obj).Cast<object>()) + "]");
		}
	}
}

public static class PlayGameServices
{
	static bool signedIn;

	public static void init(string clientId, bool requestAppStateScope, bool fetchMetadataAfterAuthentication, bool pauseUnityWhileShowingFullScreenViews)
	{
	}

	/// <summary>
	/// Signs in at once as "player" and raises the success event before returning, whereas the real
	/// plug-in opens Google's sign-in and reports the result later.
	/// </summary>
	public static void authenticate()
	{
		signedIn = true;
		Engine.Show("Play Games: signed in");
		GPGManager.signedIn("player");
	}

	public static bool isSignedIn() => signedIn;

	public static void showAchievements()
	{
		Engine.Show("Play Games: achievements shown");
	}

	public static void showLeaderboard(string leaderboardId)
	{
		Engine.Show("Play Games: leaderboard " + leaderboardId + " shown");
	}

	public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
	{
		Engine.Show("Play Games: achievement " + achievementId + " unlocked");
	}
}

public static class GPGManager
{
	public static event Action<string> authenticationSucceededEvent;

	internal static void signedIn(string playerId)
	{
		authenticationSucceededEvent?.Invoke(playerId);
	}
}
