/*
 * Sends a user's notifications on/off flag to the push server and logs the answer. The request
 * runs as a coroutine on Request.request, which must already be set. One lazily created handler
 * instance receives the onSuccess or onFailure callback from Request.sendPostRequest. On success
 * nothing further happens; otherwise the server's description is logged.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class ChangeNotificationSetting : HttpResponseHandler
{
	static ChangeNotificationSetting changeSetting;

	public ChangeNotificationSetting ()
	{
	}

	static string changeNotificationURL = Request.ipAddress + "/setNotificationsOnOff.php";

	public static void changeNotificationSetting (string userId, bool flag)
	{
		Dictionary<string, string> post;
		post = new Dictionary<string, string> ();
		post.Add ("userId", userId);
		// bool.ToString gives "True" or "False", with a capital letter, so that is the exact text
		// the server receives.
		post.Add ("onOff", flag.ToString ());

		if (changeSetting == null)
			changeSetting = new ChangeNotificationSetting ();

		Request.request.StartCoroutine (Request.sendPostRequest (changeNotificationURL, post, changeSetting));
	}

	public void onSuccess (string data)
	{
		Debug.Log ("change notification Request sent successfully:" + data);
		JsonData jsonData = JsonMapper.ToObject (data);
		if (jsonData ["response"] ["responseCode"].Equals ("Success")) {
		} else {
			Debug.Log (jsonData ["response"] ["description"]);
		}
	}

	public void onFailure (string data)
	{
		Debug.Log ("change notification Request Failed:" + data);
	}
}
