/*
 * Tells the push server which notification id was last received for a user, so the server can
 * track delivery. It is called by GetNotification once a batch has been stored. The reply is only
 * logged and never parsed, so a server-side error code still goes through onSuccess.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class ConfirmNotification : HttpResponseHandler
{
	static ConfirmNotification confirm;

	public ConfirmNotification ()
	{
	}

	static string confirmNotificationURL = Request.ipAddress + "/confirmNotificationReceived.php";

	public static void confirmNotification (string userId, string lastId)
	{
		Dictionary<string, string> post;
		post = new Dictionary<string, string> ();
		post.Add ("userId", userId);
		post.Add ("lastId", lastId);

		if (confirm == null)
			confirm = new ConfirmNotification ();

		Request.request.StartCoroutine (Request.sendPostRequest (confirmNotificationURL, post, confirm));		
	}

	public void onSuccess (string data)
	{
		Debug.Log ("confirm notification Request sent successfully:" + data);
	}

	public void onFailure (string data)
	{
		Debug.Log ("confirm notification Request Failed:" + data);
	}
}
