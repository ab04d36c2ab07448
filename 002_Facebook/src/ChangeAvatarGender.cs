/*
 * Sends a user's new avatar gender to the push server and logs how the server answered. The gender
 * is not passed in directly; it comes from BRIVETO_MainMenu.getDealerAvatarGender for the chosen
 * dealer. The request runs as a coroutine on Request.request, so the Request singleton must have
 * started before this is called. Request.sendPostRequest then calls back onSuccess or onFailure on
 * one shared handler.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class ChangeAvatarGender : HttpResponseHandler
{
	/// <summary>
	/// Created on first use and reused for every later request, since this handler keeps no
	/// per-request state.
	/// </summary>
	static ChangeAvatarGender changeGender;

	public ChangeAvatarGender ()
	{
	}

	static string changeGenderURL = Request.ipAddress + "/changeAvatarGender.php";

	public static void changeAvatarGender (string userId, int dealerId)
	{
		Dictionary<string, string> post;
		post = new Dictionary<string, string> ();

		if (changeGender == null)
			changeGender = new ChangeAvatarGender ();

		post.Add ("userId", userId);
		post.Add ("avtarGender", BRIVETO_MainMenu.getDealerAvatarGender (dealerId));

		Request.request.StartCoroutine (Request.sendPostRequest (changeGenderURL, post, changeGender));
	}

	public void onSuccess (string data)
	{
		Debug.Log ("change avatar gender Request sent successfully:" + data);
		JsonData jsonData = JsonMapper.ToObject (data);
		// A Success response needs no follow-up; any other code only logs the server's
		// description.
		if (jsonData ["response"] ["responseCode"].Equals ("Success")) {
		} else {
			Debug.Log (jsonData ["response"] ["description"]);
		}
	}

	public void onFailure (string data)
	{
		Debug.Log ("change avatar gender Request Failed:" + data);
	}
}
