using System.Collections.Generic;
using LitJson;

/// <summary>
/// This class has information changed player avatar.
/// </summary>
public class ChangedPlayerAvatar
{
	/// <summary>
	/// It represents an unique identifier of an user.
	/// </summary>
	public string userId;
	
	/// <summary>
	/// It contains the number of a seat.
	/// </summary>
	public int seatNo;

	/// <summary>
	/// It represents an unique identifier of an  avatar.
	/// </summary>
	public int avtarId;

	/// <summary>
	/// Converts fromJson to <see cref="ChangedPlayerAvatar"/>.
	/// </summary>
	/// <returns>The player.</returns>
	/// <param name="jsonData">Json dat.</param>
	public static ChangedPlayerAvatar fromJson(Dictionary<string, object> jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}

		// Absent keys leave userId null and both numbers at 0.
		ChangedPlayerAvatar data = new ChangedPlayerAvatar ();
		if (jsonData.ContainsKey("userId")) {
			data.userId = (string)jsonData ["userId"];
		}

		if (jsonData.ContainsKey("seatNo")) {
			// Unboxed as long first, then narrowed; a direct int cast on the boxed value would
			// throw.
			data.seatNo = (int)(long)jsonData ["seatNo"];
		}

		if (jsonData.ContainsKey("avtarId")) {
			data.avtarId = (int)(long)jsonData ["avtarId"];
		}
		return data;
	}

	/// <summary>
	/// Converts fromLitJson to <see cref="ChangedPlayerAvatar"/>.
	/// </summary>
	/// <returns>The player.</returns>
	/// <param name="jsonData">Json data.</param>
	public static ChangedPlayerAvatar fromLitJson(JsonData jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}
		// All three keys are required here; a missing one throws.
		return new ChangedPlayerAvatar (){userId = (string)jsonData ["userId"], 
			seatNo = (int)jsonData ["seatNo"], avtarId = (int)jsonData ["avtarId"]
		};
	}
}
