/*
 * Builds a purchase confirmation from parsed response JSON: the purchased avatar ids, the purchase
 * time and the chips in hand. One factory reads a plain dictionary and the other reads LitJson
 * data, and both return null for null input.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfirmPurchase {

	public List<int> avtarsPurchased;
	public long purchaseTimeMillis;
	public long chipsInHand;

	public ConfirmPurchase() {
	}

	// populating instance from provided map generated from response json
	public static ConfirmPurchase fromJson(Dictionary<string, object> jsonData) {

		if(jsonData == null) {
			return null;
		}

		ConfirmPurchase confirmPurchase = new ConfirmPurchase();

		if(jsonData.ContainsKey("avtarsPurchased") && jsonData["avtarsPurchased"] != null) {
			confirmPurchase.avtarsPurchased = new List<int>();
			for(int i = 0 ; i < ((List<object>) jsonData["avtarsPurchased"]).Count; i++) {
				// Each number is unboxed as long first, because unboxing a boxed long straight to
				// int throws; only then is it narrowed to int.
				confirmPurchase.avtarsPurchased.Add((int) (long) ((List<object>) jsonData["avtarsPurchased"])[i]);
			}
		}
		if(jsonData.ContainsKey("purchaseTimeMillis") ) {
			confirmPurchase.purchaseTimeMillis = (long) jsonData["purchaseTimeMillis"];
		}
		if(jsonData.ContainsKey("chipsInHand") ) {
			confirmPurchase.chipsInHand = (long) jsonData["chipsInHand"];
		}
		return confirmPurchase;
	}

	public static ConfirmPurchase fromLitJson(LitJson.JsonData jsonData) {

		if(jsonData == null) {
			return null;
		}

		ConfirmPurchase confirmPurchase = new ConfirmPurchase();

		if(jsonData.ContainsKey("avtarsPurchased") && jsonData["avtarsPurchased"] != null) {
			confirmPurchase.avtarsPurchased = new List<int>();
			for(int i = 0 ; i < jsonData["avtarsPurchased"].Count; i++) {
				confirmPurchase.avtarsPurchased.Add((int) jsonData["avtarsPurchased"][i]);
			}
		}
		// Unlike the dictionary factory, these two keys are read with no presence check, so the
		// data must contain both.
		confirmPurchase.purchaseTimeMillis = (long) jsonData["purchaseTimeMillis"];
		confirmPurchase.chipsInHand = (long) jsonData["chipsInHand"];
		return confirmPurchase;
	}
}
