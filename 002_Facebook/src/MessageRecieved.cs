using System.Collections.Generic;
using LitJson;

/// <summary>
/// This class has got information of recieved message.
/// </summary>
public class MessageRecieved
{
	/// <summary>
	/// It represents an unique identifier of an user.
	/// </summary>
	public string userId;

	/// <summary>
	/// The message details.
	/// </summary>
	public string mesg;

	/// <summary>
	/// The name of the sender.
	/// </summary>
	public string name;

	/// <summary>
	/// Converts fromJson to <see cref="MessageRecieved"/>.
	/// </summary>
	/// <returns>The <see cref="MessageRecieved"/>.</returns>
	/// <param name="jsonData">Json dat.</param>
	public static MessageRecieved fromJson(Dictionary<string, object> jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}

		// Each field stays null when its key is absent.
		MessageRecieved data = new MessageRecieved ();
		if (jsonData.ContainsKey("userId")) {
			data.userId = (string)jsonData ["userId"];
		}

		if (jsonData.ContainsKey("mesg")) {
			data.mesg = (string)jsonData ["mesg"];
		}

		if (jsonData.ContainsKey("name")) {
			data.name = (string)jsonData ["name"];
		}
		return data;
	}

	/// <summary>
	/// Converts fromLitJson to <see cref="MessageRecieved"/>.
	/// </summary>
	/// <returns>The <see cref="MessageRecieved"/>.</returns>
	/// <param name="jsonData">Json data.</param>
	public static MessageRecieved fromLitJson(JsonData jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}
		// All three keys are required here; a missing one throws.
		return new MessageRecieved (){userId = (string)jsonData ["userId"], 
			mesg = (string)jsonData ["mesg"], name = (string)jsonData ["name"]};
	}
}
