/*
 * Sends a user's new display name to the push server and logs the result. The form holds userId
 * and userName and is posted by a coroutine on Request.request. A single shared handler gets the
 * callback. A Success response is left alone, and any other response code logs its description.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class ChangeUserName : HttpResponseHandler
{	
	static ChangeUserName changeName;

	public ChangeUserName ()
	{
	}

	static string userNameURL = Request.ipAddress + "/changeUserName.php";

	public static void changeUserName (string userId, string name)
	{
		Dictionary<string, string> post;
		post = new Dictionary<string, string> ();
		post.Add ("userId", userId);
		// A null name is dropped from the form by Request.sendPostRequest, so the field is then
		// missing from the post.
		post.Add ("userName", name);

		if (changeName == null)
			changeName = new ChangeUserName ();

		Request.request.StartCoroutine (Request.sendPostRequest (userNameURL, post, changeName));
	}

	public void onSuccess (string data)
	{
		Debug.Log ("change user name Request sent successfully:" + data);
		JsonData jsonData = JsonMapper.ToObject (data);
		if (jsonData ["response"] ["responseCode"].Equals ("Success")) {
		} else {
			Debug.Log (jsonData ["response"] ["description"]);
		}
	}

	public void onFailure (string data)
	{
		Debug.Log ("change user name Request Failed:" + data);
	}
}
