/*
 * Fetches the user's pending notifications from the push server and merges them into
 * BRIVETO_MainMenu.notifications. The server's own current date is saved in Request.todaysDate and
 * used as the clock for deciding expiry. The newest entry may become
 * BRIVETO_MainMenu.newNotification. Expired entries are then pruned and the list is saved. The
 * last id received is confirmed back to the server through ConfirmNotification.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using MiniJSON;

public class GetNotification : HttpResponseHandler
{
	/// <summary>
	/// Shared callback target; the local variable of the same name inside onSuccess hides this
	/// field there.
	/// </summary>
	static GetNotification notification;

	public GetNotification ()
	{
	}

	static string getNotificationURL = Request.ipAddress + "/getNotifications.php";

	public static void getNotification (string userId)
	{
		Dictionary<string, string> post;

		if (notification == null)
			notification = new GetNotification ();		

		post = new Dictionary<string, string> ();
		post.Add ("userId", userId);		

		Request.request.StartCoroutine (Request.sendPostRequest (getNotificationURL, post, notification));		
	}

	public void onSuccess (string data)
	{
		Debug.Log ("get notification Request sent successfully:\n" + data);
		// Parsed with MiniJSON, which yields nested Dictionary<string, object> and List<object>
		// values that must be cast at each step.
		Dictionary<string, object> dict = Json.Deserialize (data) as Dictionary<string, object>;

		// After the loop this holds the last notification in the server's list, or null if the
		// list was empty.
		Notification notification = null;
		if (((string)((Dictionary<string, object>)dict ["response"]) ["responseCode"]).Equals ("Success")) {
			// Expiry is measured against the server's date rather than the device clock, and
			// refreshNotification relies on this value having been set.
			Request.todaysDate = DateTime.Parse ((string)((Dictionary<string, object>)dict ["response"]) ["todays_date"]);
			Debug.Log ("todaysDate: " + Request.todaysDate.ToString ());
			// Each entry is appended, so the in-memory list grows with every fetch until
			// refreshNotification removes entries.
			for (int i=0; i<((List<object>)((Dictionary<string, object>)dict ["response"]) ["notifications"]).Count; i++) {
				notification = Notification.fromJson (((List<object>)((Dictionary<string, object>)dict ["response"]) ["notifications"]) [i] as Dictionary<string, object>);
				BRIVETO_MainMenu.notifications.Add (notification);
			}

			if (notification != null) {
				// Only the last entry is tested. If its endDate is still ahead of the server date,
				// it becomes the one flagged as new.
				if ((notification.endDate - Request.todaysDate).TotalSeconds > 0) {
					BRIVETO_MainMenu.newNotification = notification;
					Debug.Log ("got new notification::" + notification.mesgFemale);
				}
			}

			// Pruning runs before the confirmation, so a batch that is already expired is still
			// confirmed but does not stay stored.
			refreshNotification ();
			if (notification != null)
				ConfirmNotification.confirmNotification (BRIVETO_MainMenu.pushNotificationUserId.ToString (), notification.notificationId.ToString ());
		} else {
			Debug.Log (((Dictionary<string, object>)dict ["response"]) ["description"]);
		}
	}

	/// <summary>
	/// Removes every stored notification whose endDate is before Request.todaysDate, then persists
	/// the list.
	/// </summary>
	public static void refreshNotification ()
	{
		// Indexes are collected first, because removing items while a foreach runs over the list
		// would throw.
		List<int> tempList = new List<int> ();
		int a = 0;
		foreach (Notification notification in BRIVETO_MainMenu.notifications) {
			if ((notification.endDate - Request.todaysDate).TotalSeconds < 0) {
				tempList.Add (a);
			}
			a++;
		}

		try {
			Debug.Log ("tempList.Count:" + tempList.Count);
			// Removing from the highest index down keeps the lower indexes valid. For example,
			// expired entries at 1 and 3 are removed as 3 and then 1.
			for (a = tempList.Count - 1; a >= 0; a--)
				BRIVETO_MainMenu.notifications.RemoveAt (tempList [a]);
		} catch (Exception e) {
			Debug.Log (a + ":" + tempList [a] + ":" + e);
		}
		// Runs even when nothing was removed, so the list is saved after every fetch.
		BRIVETO_MainMenu.persistNotifications ();
	}

	public void onFailure (string data)
	{
		Debug.Log ("get notification Request Failed:" + data);
	}
}
