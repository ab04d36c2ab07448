// Stand-in for the Facebook SDK for Unity (FB, FBResult, Facebook.*): no Facebook is reached. It signs in the
// identity of the settings FB_USER_ID and FB_USER_NAME (friends from FB_FRIENDS, "id:name,id:name"), and
// answers a login as cancelled when FB_USER_ID is not set. Requests and feed posts are recorded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

public delegate void InitDelegate();
public delegate void HideUnityDelegate(bool isGameShown);
public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
	public FBResult(string text, string error) { Text = text; Error = error; }
	public string Text { get; private set; }
	public string Error { get; private set; }
}

public static class FB
{
	public abstract class CompiledFacebookLoader : MonoBehaviour
	{
		protected abstract Facebook.IFacebook fb { get; }
	}

	/// <summary>What the player posted or sent through the stand-in, for the host to show.</summary>
	public static readonly List<string> posted = new List<string>();

	public static bool IsLoggedIn { get; private set; }

	static string userId { get { return Environment.GetEnvironmentVariable("FB_USER_ID"); } }

	static List<Dictionary<string, string>> friends
	{
		get
		{
			return (Environment.GetEnvironmentVariable("FB_FRIENDS") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(f => f.Split(new[] { ':' }, 2))
				.Select(f => Person(f[0], f.Length > 1 ? f[1] : f[0])).ToList();
		}
	}

	static Dictionary<string, string> Person(string id, string name)
	{
		return new Dictionary<string, string> { { "id", id }, { "name", name }, { "first_name", name.Split(' ')[0] } };
	}

	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null)
	{
		// The callback runs at once, before Init returns, and onHideUnity and authResponse are
		// ignored; the Facebook SDK calls it only once its own initialisation has finished.
		onInitComplete();
	}

	public static void Login(string scope = "", FacebookDelegate callback = null)
	{
		// No login dialog is shown and scope is ignored: the result rests only on FB_USER_ID, and
		// the callback runs before Login returns, where the SDK answers after the player acts.
		IsLoggedIn = !string.IsNullOrEmpty(userId);
		string text = IsLoggedIn
			? JsonSerializer.Serialize(new Dictionary<string, object> { { "is_logged_in", true }, { "user_id", userId } })
			: "{\"is_logged_in\":false,\"cancelled\":true}";
		if (callback != null) callback(new FBResult(text, null));
	}

	public static void Logout() { IsLoggedIn = false; }

	public static void API(string query, Facebook.HttpMethod method, FacebookDelegate callback = null, Dictionary<string, string> formData = null)
	{
		// Only the paths me and me/friends are answered, from the settings; the query string and
		// formData are dropped, and no Graph API request is sent.
		string path = query.Split('?')[0];
		FBResult result;
		if (!IsLoggedIn)
			result = new FBResult(null, "not logged in");
		else if (path == "me")
			result = new FBResult(JsonSerializer.Serialize(Person(userId, Environment.GetEnvironmentVariable("FB_USER_NAME") ?? userId)), null);
		else if (path == "me/friends")
			result = new FBResult(JsonSerializer.Serialize(new Dictionary<string, object> { { "data", friends } }), null);
		else
			result = new FBResult(null, "unsupported query " + path);
		if (callback != null) callback(result);
	}

	/// <summary>Sends the request to the friends named, or, in place of the friend selector, to every friend
	/// not excluded, up to maxRecipients.</summary>
	public static void AppRequest(string message, string[] to = null, string filters = "", string[] excludeIds = null,
		int? maxRecipients = null, string data = "", string title = "", FacebookDelegate callback = null)
	{
		FBResult result;
		if (!IsLoggedIn)
			result = new FBResult(null, "not logged in");
		else
		{
			IEnumerable<string> chosen = to ?? friends.Select(f => f["id"]).Where(id => excludeIds == null || !excludeIds.Contains(id));
			List<string> recipients = chosen.Take(maxRecipients ?? int.MaxValue).ToList();
			posted.Add("request \"" + message + "\" to " + string.Join(",", recipients));
			result = new FBResult(JsonSerializer.Serialize(new Dictionary<string, object> { { "request", posted.Count.ToString() }, { "to", recipients } }), null);
		}
		if (callback != null) callback(result);
	}

	public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "",
		string picture = "", string mediaSource = "", string actionName = "", string actionLink = "", string reference = "",
		Dictionary<string, string[]> properties = null, FacebookDelegate callback = null)
	{
		FBResult result;
		if (!IsLoggedIn)
			result = new FBResult(null, "not logged in");
		else
		{
			posted.Add("feed \"" + linkName + "\": " + linkDescription);
			result = new FBResult("{\"id\":\"" + userId + "_" + posted.Count + "\"}", null);
		}
		if (callback != null) callback(result);
	}
}

namespace Facebook
{
	public enum HttpMethod { GET }
	public enum IfNotExist { AddNew }
	public interface IFacebook { }
	public class IOSFacebook : MonoBehaviour, IFacebook { }

	public static class FBComponentFactory
	{
		public static T GetComponent<T>(IfNotExist ifNotExist = IfNotExist.AddNew) where T : MonoBehaviour
		{
			GameObject host = GameObject.Find("UnityFacebookSDKPlugin") ?? new GameObject("UnityFacebookSDKPlugin");
			return host.GetComponent<T>() ?? host.AddComponent<T>();
		}
	}
}
