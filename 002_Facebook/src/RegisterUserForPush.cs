/*
 * Registers the device and user with the push server, using the avatar gender looked up from the
 * dealer id. On success it stores the user id the server returns in
 * BRIVETO_MainMenu.pushNotificationUserId and at once asks for notifications. This starts the
 * chain register, then GetNotification, then ConfirmNotification. The request runs on the
 * Request.request coroutine host, which must exist beforehand.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class RegisterUserForPush : HttpResponseHandler
{
	static RegisterUserForPush user;
	
	public RegisterUserForPush ()
	{
	}

	static string userRegistrationURL = Request.ipAddress + "/userRegistration.php";

	public static void registerUser (string name, string deviceType, string accessToken, string emailId, int dealerId)
	{
		Dictionary<string, string> post;		

		if (user == null)
			user = new RegisterUserForPush ();
		// A null value would be left out of the form by sendPostRequest. Posting an empty string
		// keeps the emailId field present.
		if (emailId == null)
			emailId = string.Empty;

		post = new Dictionary<string, string> ();
		post.Add ("deviceType", deviceType);
		post.Add ("userName", name);
		post.Add ("tokenId", accessToken);
		post.Add ("emailId", emailId);
		post.Add ("avtarGender", BRIVETO_MainMenu.getDealerAvatarGender (dealerId));

		Request.request.StartCoroutine (Request.sendPostRequest (userRegistrationURL, post, user));	
	}
	
	public void onSuccess (string data)
	{
		Debug.Log ("register user Request sent successfully:" + data);
		JsonData jsonData = JsonMapper.ToObject (data);
		if (jsonData ["response"] ["responseCode"].Equals ("Success")) {
			// The server sends userId as a JSON string. Convert.ToInt64 throws if that string is
			// not numeric, and then the notification fetch below never happens.
			BRIVETO_MainMenu.pushNotificationUserId = System.Convert.ToInt64 ((string)jsonData ["response"] ["userId"]);
			// The id must be stored before this call, because GetNotification later confirms
			// delivery using the stored value.
			GetNotification.getNotification (BRIVETO_MainMenu.pushNotificationUserId.ToString ());
			Debug.Log ("Push Notification ID: " + BRIVETO_MainMenu.pushNotificationUserId);
		} else {
			Debug.Log (jsonData ["response"] ["description"]);
		}
	}
	
	public void onFailure (string data)
	{
		Debug.Log ("register user Request Failed:" + data);
	}
}
