/*
 * Sells one ad-removal item and four point packs through Google Play billing and records the
 * results in PlayerPrefs. Start registers the billing handlers and asks for the owned inventory,
 * and Update starts a purchase when a tap lands on one of five buttons. The purchase-success and
 * inventory-success handlers then set the ad-removal flag or add points to "PaperPoints". The
 * onTimeclick flag blocks further purchase requests until a purchase handler clears it. checkLocks
 * hides btn1 whenever the stored ad-removal flag reads "true".
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Security.Cryptography;

public class JStore : MonoBehaviour
{			
	GUITexture Store_Text; 
	GUITexture noads;  
	GUITexture unlockguns;
	GUITexture unlockgunslevels;
	
	GUITexture Exit_BT;
	GUITexture Buy1;
	GUITexture Buy2;
	GUITexture Buy3;
	
	
	public GUITexture btn1;
	public GUITexture btn2;
	public GUITexture btn3;
	public GUITexture btn4;
	public GUITexture btn5;

	/// <summary>
	/// Set when a purchase request is sent. Update tests it before each button, so overlapping
	/// buttons start at most one purchase per tap.
	/// </summary>
	bool onTimeclick;
	bool mgamesclicked;
	
	void Start() {
		// Runs before billing starts, so btn1 is hidden from the stored flag even if the inventory
		// query never answers.
		checkLocks();
		
		string key;
		key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		// Start our InAppBillingListener listening for payment events
		GoogleIAB.init( key );
		
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		
		onTimeclick = false;
		
		// These ids must match the ones compared in the handlers and sent in Update, or a purchase
		// is never credited.
		string[] SKUs = new string[] {
			 "com.cyrivo.papertoss2015.removeads",
			"com.cyrivo.papertoss2015.1kpoints", 
			"com.cyrivo.papertoss2015.2kpoints", 
			"com.cyrivo.papertoss2015.3kpoints", 
			"com.cyrivo.papertoss2015.4kpoints",  
		};
		GoogleIAB.queryInventory( SKUs );
	}
	
	void OnDisable() {
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
	}
	
	void checkLocks() {
		// GetString returns an empty string for a missing key, so btn1 stays visible until a
		// purchase is recorded.
		if(PlayerPrefs.GetString(gameConfigs.NoAdsDone)=="true") {
			btn1.gameObject.SetActive(false);
		}
	}
	

	/// <summary>
	/// GetInt returns 0 when the key is missing. For example, with 250 stored, a 2kpoints purchase
	/// leaves 2250.
	/// </summary>
	void purchaseSucceededEvent( GooglePurchase purchase ) {
		onTimeclick = false;
		
		if(purchase.productId=="com.cyrivo.papertoss2015.removeads") {
			PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
			btn1.gameObject.SetActive(false);
		}
		
		if(purchase.productId=="com.cyrivo.papertoss2015.1kpoints") {
			int price2 = PlayerPrefs.GetInt("PaperPoints");
			PlayerPrefs.SetInt("PaperPoints", price2+1000);
		}
		
		
		if(purchase.productId=="com.cyrivo.papertoss2015.2kpoints") {
			int price2 = PlayerPrefs.GetInt("PaperPoints");
			PlayerPrefs.SetInt("PaperPoints", price2+2000);
		}
		
		if(purchase.productId=="com.cyrivo.papertoss2015.3kpoints") {
			int price2 = PlayerPrefs.GetInt("PaperPoints");
			PlayerPrefs.SetInt("PaperPoints", price2+3000);
		}
		
		
		if(purchase.productId=="com.cyrivo.papertoss2015.4kpoints") {
			int price2 = PlayerPrefs.GetInt("PaperPoints");
			PlayerPrefs.SetInt("PaperPoints", price2+4000);
		}
		
		// Hides btn1 again from the stored flag, which covers the ad-removal case above.
		checkLocks();
	}
	
	
	/// <summary>
	/// Clears the tap lock so the player can try again. It then queries the inventory, so an item
	/// that is already owned is handled by queryInventorySucceededEvent.
	/// </summary>
	void purchaseFailedEvent( string error, int err ) {
		onTimeclick = false;
		string[] SKUs = new string[] {
		 	"com.cyrivo.papertoss2015.removeads", 
			"com.cyrivo.papertoss2015.1kpoints", 
			"com.cyrivo.papertoss2015.2kpoints", 
			"com.cyrivo.papertoss2015.3kpoints", 
			"com.cyrivo.papertoss2015.4kpoints",  
		};
		GoogleIAB.queryInventory( SKUs );
	}

		 
	/// <summary>
	/// Does nothing, so onTimeclick keeps its current value and nothing is credited.
	/// </summary>
	void queryInventoryFailedEvent( string error )
	{
	}
	
	
	/// <summary>
	/// Applies the same product rules as purchaseSucceededEvent to each owned purchase in the list.
	/// Each matching entry adds its points once per call.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		
		foreach(GooglePurchase purchase in purchases)
		{
		
			if(purchase.productId=="com.cyrivo.papertoss2015.removeads") {
				PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
				btn1.gameObject.SetActive(false);
			}
			
			if(purchase.productId=="com.cyrivo.papertoss2015.1kpoints") {
				int price2 = PlayerPrefs.GetInt("PaperPoints");
				PlayerPrefs.SetInt("PaperPoints", price2+1000);
				}
			if(purchase.productId=="com.cyrivo.papertoss2015.2kpoints") {
				int price2 = PlayerPrefs.GetInt("PaperPoints");
				PlayerPrefs.SetInt("PaperPoints", price2+2000);
				}
				
				
			if(purchase.productId=="com.cyrivo.papertoss2015.3kpoints") {
				int price2 = PlayerPrefs.GetInt("PaperPoints");
				PlayerPrefs.SetInt("PaperPoints", price2+3000);
				}	
				
			if(purchase.productId=="com.cyrivo.papertoss2015.4kpoints") {
				int price2 = PlayerPrefs.GetInt("PaperPoints");
				PlayerPrefs.SetInt("PaperPoints", price2+4000);
				}
				
			
		}
		checkLocks();
	
	}
	
	void Update() {
		// Clicks are ignored while WebViewTest reports that its view is showing.
		if(Input.GetMouseButtonDown(0) && WebViewTest.ismoreGamesShowing==false)
		{
			
			// GetScreenRect is in screen pixels, the same space as Input.mousePosition, so the hit
			// test needs no conversion.
			if(btn1.GetScreenRect().Contains(Input.mousePosition) && onTimeclick==false)
			{
				Debug.Log ("Btn Click1");
				GoogleIAB.purchaseProduct( "com.cyrivo.papertoss2015.removeads", "payload that gets stored and returned" );
				onTimeclick = true;
			}
			if(btn2.GetScreenRect().Contains(Input.mousePosition) && onTimeclick==false)
			{
				Debug.Log ("Btn Click2");
				GoogleIAB.purchaseProduct( "com.cyrivo.papertoss2015.1kpoints", "payload that gets stored and returned" );
				onTimeclick = true;
			}
			if(btn3.GetScreenRect().Contains(Input.mousePosition) && onTimeclick==false)
			{
				Debug.Log ("Btn Click3");
				GoogleIAB.purchaseProduct( "com.cyrivo.papertoss2015.2kpoints", "payload that gets stored and returned" );
				onTimeclick = true;
			}
			if(btn4.GetScreenRect().Contains(Input.mousePosition) && onTimeclick==false)
			{
				Debug.Log ("Btn Click4");
				GoogleIAB.purchaseProduct( "com.cyrivo.papertoss2015.3kpoints", "payload that gets stored and returned" );
				onTimeclick = true;
			}
			if(btn5.GetScreenRect().Contains(Input.mousePosition) && onTimeclick==false)
			{
				Debug.Log ("Btn Click5");
				GoogleIAB.purchaseProduct( "com.cyrivo.papertoss2015.4kpoints", "payload that gets stored and returned" );
				onTimeclick = true;
			}
		
		}
	}
}
