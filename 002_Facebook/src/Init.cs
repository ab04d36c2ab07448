/*
 * Defines three request payloads: a chip gift tied to a buddy feed entry and a target user, a gift
 * id sent to a user, and an item purchase with its location and time in milliseconds.
 */
using UnityEngine;

public class SendChipGift {

	public long buddyFeedId;
	public string toUserId;

	public SendChipGift(long buddyFeedId, string toUserId) {
		this.buddyFeedId = buddyFeedId;
		this.toUserId = toUserId;
	}
}

public class SendGift {

	public string userId;
	public int giftId;

	public SendGift(string userId, int giftId) {
		this.userId = userId;
		this.giftId = giftId;
	}
}

public class Purchase {

	public string itemId;
	public string purchaseLocation;
	public long purchaseTimeMillis;

	public Purchase(string itemId, string purchaseLocation, long purchaseTimeMillis) {
		this.itemId = itemId;
		this.purchaseLocation = purchaseLocation;
		this.purchaseTimeMillis = purchaseTimeMillis;
	}
}
