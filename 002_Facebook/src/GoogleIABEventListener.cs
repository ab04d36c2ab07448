/*
 * Connects Prime31 Google Play billing events to the game, with its handlers subscribed to
 * GoogleIABManager's static events while the component is enabled. When billing is reported as
 * supported, it sets GoogleIAB.isBillingSupported and queries the store for a fixed list of
 * product ids. A successful purchase is passed to BRIVETO_MainMenu.savePurchase. The other
 * handlers only log what they receive, and the support flag is the only shared state written here.
 */
using UnityEngine;
using Prime31;
using System.Collections.Generic;

public class GoogleIABEventListener : MonoBehaviour
{
	/// <summary>
	/// Subscribing here and removing the same handlers in OnDisable stops the static events from
	/// holding on to a disabled or destroyed listener. It also stops the handlers from running
	/// twice after the component is re-enabled.
	/// </summary>
	void OnEnable()
	{
		// Listen to all events for illustration purposes
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}
	
	void OnDisable()
	{
		// Remove all event handlers
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}

	void billingSupportedEvent()
	{
		// The flag is set before the query, so billing counts as available even if the inventory
		// query later fails.
		GoogleIAB.isBillingSupported = true;
		// These are the product ids sent to the store lookup. An id left out of this list is not
		// queried, so its details do not come back in queryInventorySucceededEvent.
		string[] skus = new string[]{
			  "brivora_pokerchips250k", "brivora_pokerchips750k", "brivora_pokerchips2m", "brivora_pokerchips5m","brivora_pokerchips10m", "brivora_pokerchips30m", "brivora_pokerchips75m", "brivora_pokerchips125m", "brivora_pokerchips287_5k", "brivora_pokerchips862_5k", "brivora_pokerchips2_3m", "brivora_pokerchips5_75m", "brivora_pokerchips11_5m", "brivora_pokerchips34_5m", "brivora_pokerchips86_25m", "brivora_pokerchips143_75m", "brivora_pokerchips375k", "brivora_pokerchips1_125m", "brivora_pokerchips3m", "brivora_pokerchips7_5m", "brivora_pokerchips15m", "brivora_pokerchips45m", "brivora_pokerchips112_5m", "brivora_pokerchips187_5m", "brivora_pokerchips312_5k", "brivora_pokerchips937_5k", "brivora_pokerchips2_5m", "brivora_pokerchips6_25m", "brivora_pokerchips12_5m", "brivora_pokerchips37_5m", "brivora_pokerchips93_75m", "brivora_pokerchips156_25m", "brivora_pokerchips275k", "brivora_pokerchips825k", "brivora_pokerchips2_2m", "brivora_pokerchips5_5m", "brivora_pokerchips11m", "brivora_pokerchips33m", "brivora_pokerchips82_5m", "brivora_pokerchips137_5m", "brivora_dealeravatar_grace", "brivora_dealeravatar_aliyah", "brivora_dealeravatar_chloe", "brivora_dealeravatar_olivia", "brivora_dealeravatar_laurie", "brivora_dealeravatar_ananya", "brivora_dealeravatar_tala", "brivora_dealeravatar_lily", "brivora_dealeravatar_sofia", "brivora_dealeravatar_abigail", "brivora_dealeravatar_mia", "brivora_dealeravatar_ava", "brivora_dealeravatar_jessica", "brivora_dealeravatar_isabelle", "brivora_dealeravatar_emily", "brivora_dealeravatar_cheung", "brivora_dealeravatar_mason", "brivora_dealeravatar_hugo",	 "brivora_dealeravatar_vihaan", "brivora_dealeravatar_jacob", "brivora_dealeravatar_ethan", "brivora_dealeravatar_isaiah","brivora_dealeravatar_aiden", "brivora_dealeravatar_noah", "brivora_dealeravatar_lucas", "brivora_dealeravatar_jackson","brivora_dealeravatar_jeremy", "brivora_dealeravatar_jayden", "brivora_dealeravatar_christian", "brivora_dealeravatar_liam"
		};
		GoogleIAB.queryInventory( skus );
		Debug.Log("UnityDebugging billingSupportedEvent");
	}

	private void billingNotSupportedEvent( string error )
	{
		// This clears a flag that an earlier supported event may have set; the error text is only
		// logged.
		GoogleIAB.isBillingSupported = false;
		Poller.print("UnityDebugging billingNotSupportedEvent: " + error );
	}

	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		// This only logs what the store returned; purchases listed here are neither consumed nor
		// saved by this handler.
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ));
		foreach (GooglePurchase purchase in purchases) {
			Poller.print ("UnityDebugging queryInventory_pur:" + purchase.productId);
		}
		foreach (GoogleSkuInfo sku in skus) {
			Poller.print("UnityDebugging queryInventory_sku:" + sku.productId);
		}
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
	}
	
	
	void queryInventoryFailedEvent( string error )
	{
		Debug.Log( "UnityDebugging queryInventoryFailedEvent: " + error );
	}
	
	
	void purchaseCompleteAwaitingVerificationEvent( string purchaseData, string signature )
	{
		// The raw purchase data and its signature are only written to the log here.
		Debug.Log( "UnityDebugging purchaseCompleteAwaitingVerificationEvent. purchaseData: " + purchaseData + ", signature: " + signature );
	}

	
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log( "UnityDebugging purchaseSucceededEvent: " + purchase );
		// DateTime.Now.Millisecond is only the millisecond part of the current second, from 0 to
		// 999, not a full timestamp. For example, a clock reading ending in .042 seconds passes
		// 42.
		BRIVETO_MainMenu.savePurchase (new PurchasedDetail("android",purchase.productId,System.DateTime.Now.Millisecond));
	}

	void purchaseFailedEvent( string error )
	{
		// The failure reason is logged only; no state changes and nothing is saved.
		Debug.Log( "UnityDebugging purchaseFailedEvent: " + error );
	}
	
	
	void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
		// This only logs; a consumed purchase gets no further handling here.
		Debug.Log( "UnityDebugging consumePurchaseSucceededEvent: " + purchase );
	}
	
	
	void consumePurchaseFailedEvent( string error )
	{
		Debug.Log( "UnityDebugging consumePurchaseFailedEvent: " + error );
	}

}
