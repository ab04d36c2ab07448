/*
 * Runs HTTP requests for the push features and hands their results to HttpResponseHandler
 * callbacks. The component makes itself a single persistent instance, and other classes start
 * coroutines on it through the static request field. Its static ipAddress is the base URL that
 * every request class appends its script name to.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class Request : MonoBehaviour
{
	public readonly static string ipAddress = "http://push.example/pokerpush/";
	/// <summary>
	/// Set from the server's reply in GetNotification, and used as the reference time for
	/// notification expiry.
	/// </summary>
	public static DateTime todaysDate;
	/// <summary>
	/// Null until the first Request component's Start runs. Calls made before then fail when they
	/// dereference it.
	/// </summary>
	public static Request request;

	public Request ()
	{
	}

	void Start ()
	{
		// The first instance is kept across scene loads, and any later duplicate destroys its own
		// GameObject.
		if (request == null) {
			request = this;
			DontDestroyOnLoad (request);
		} else {
			Destroy (gameObject);
		}
	}

	public static IEnumerator sendPostRequest (string url, Dictionary<string, string> post, HttpResponseHandler handler)
	{
		WWWForm form = new WWWForm ();
		// Entries whose value is null are skipped, so those keys are missing from the post, not
		// sent empty.
		foreach (KeyValuePair<string, string> post_arg in post) {
			if (post_arg.Value != null)
				form.AddField (post_arg.Key, post_arg.Value);
		}

		WWW www = new WWW (url, form);

		// Suspends the coroutine until the download finishes. The handler is therefore called on a
		// later frame.
		yield return www;

		// A null error means success, and the raw response text is passed on unparsed.
		if (www.error == null)
			handler.onSuccess (www.text);
		else
			handler.onFailure (www.error);
	}

	public static IEnumerator sendGetRequest (string url, HttpResponseHandler handler)
	{
		WWW www = new WWW (url);
		yield return www;
		Debug.Log ("Url: " + www.url);
		if (www.error == null)
			handler.onSuccess (www.text);
		else
			handler.onFailure (www.error);
	}
}
