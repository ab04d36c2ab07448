using System.Collections.Generic;
using LitJson;

/// <summary>
/// This class has got information about an online friend.
/// </summary>
public class OnlineFriend
{
	/// <summary>
	/// It represents an unique identifier of an user.
	/// </summary>
	public string userId;

	/// <summary>
	/// The full name.
	/// </summary>
	public string name;

	/// <summary>
	/// The profile picture.
	/// </summary>
	public string profilePicture;

	/// <summary>
	/// The facebook identifier.
	/// </summary>
	public string facebookId;

	/// <summary>
	/// It represents an unique identifier of an user's avatar.
	/// </summary>
	public int playerAvtarId;

	/// <summary>
	/// The table.
	/// </summary>
	public Table table;

	/// <summary>
	/// Initializes a new instance of the <see cref="OnlineFriend"/> class.
	/// </summary>
	public OnlineFriend()
	{
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="OnlineFriend"/> class.
	/// </summary>
	/// <param name="userId">User identifier.</param>
	/// <param name="name">Name.</param>
	/// <param name="profilePicture">Profile picture.</param>
	/// <param name="playerAvtarId">Player avtar identifier.</param>
	/// <param name="table">Table.</param>
	public OnlineFriend(string userId, string name, string profilePicture, int playerAvtarId, Table table)
	{
		// facebookId is not a parameter, so it stays null with this constructor.
		this.userId = userId;
		this.name = name;
		this.profilePicture = profilePicture;
		this.playerAvtarId = playerAvtarId;
		this.table = table;
	}

	/// <summary>
	/// Converts fromJson to <see cref="OnlineFriend"/>.
	/// </summary>
	/// <returns>The <see cref="OnlineFriend"/>.</returns>
	/// <param name="jsonData">Json dat.</param>
	public static OnlineFriend fromJson(Dictionary<string, object> jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}
		// Every key is optional; absent strings stay null and the avatar id stays 0.
		OnlineFriend data = new OnlineFriend ();
		if (jsonData.ContainsKey("userId")) {
			data.userId = (string)jsonData ["userId"];
		}

		if (jsonData.ContainsKey("name")) {
			data.name = (string)jsonData ["name"];
		}

		if (jsonData.ContainsKey("profilePicture")) {
			data.profilePicture = (string)jsonData ["profilePicture"];
		}

		if (jsonData.ContainsKey("facebookId")) {
			data.facebookId = (string)jsonData ["facebookId"];
		}

		if (jsonData.ContainsKey("playerAvtarId")) {
			data.playerAvtarId = (int)(long)jsonData ["playerAvtarId"];
		}

		if (jsonData.ContainsKey("table")) {
			// A non-dictionary value reaches Table.fromJson as null.
			data.table = Table.fromJson(jsonData["table"] as Dictionary<string, object>);
		}
		return data;
	}

	/// <summary>
	/// Converts fromLitJson to <see cref="OnlineFriend"/>.
	/// </summary>
	/// <returns>The <see cref="OnlineFriend"/>.</returns>
	/// <param name="jsonData">Json data.</param>
	public static OnlineFriend fromLitJson(JsonData jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}
		// All six keys are required, including "table"; a missing one throws before
		// Table.fromLitJson runs.
		return new OnlineFriend (){userId = (string)jsonData ["userId"], 
			name = (string)jsonData ["name"], profilePicture = (string)jsonData ["profilePicture"],
			facebookId = (string)jsonData ["facebookId"], playerAvtarId = (int)jsonData ["playerAvtarId"],
			table = Table.fromLitJson(jsonData["table"])};
	}
}
