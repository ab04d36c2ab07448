using System.Collections.Generic;
using LitJson;

/// <summary>
/// This class has got seat left information.
/// </summary>
public class SeatLeft
{
	/// <summary>
	/// The seat number.
	/// </summary>
	public int seatNo;

	/// <summary>
	/// It represents an unique identifier of an user.
	/// </summary>
	public string userId;

	/// <summary>
	/// It represents the tournament position.
	/// </summary>
	public int tournamentPosition;

	/// <summary>
	/// It represents the amount that you got.
	/// </summary>
	public long amtWon;

	/// <summary>
	/// Indicates whether it is a bot or not.
	/// </summary>
	public bool isBot;

	/// <summary>
	/// Converts fromJson to <see cref="SeatLeft"/>.
	/// </summary>
	/// <returns>The <see cref="SeatLeft"/>.</returns>
	/// <param name="jsonData">Json data.</param>
	public static SeatLeft fromJson(Dictionary<string, object> jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}
		// Every key is optional, so a missing seatNo reads as 0 and a missing userId as null.
		SeatLeft data = new SeatLeft ();
		if (jsonData.ContainsKey("seatNo")) {
			data.seatNo = (int)(long)jsonData ["seatNo"];
		}
		
		if (jsonData.ContainsKey("tournamentPosition")) {
			data.tournamentPosition = (int)(long)jsonData ["tournamentPosition"];
		}
				
		if (jsonData.ContainsKey("amtWon")) {
			data.amtWon = (long)jsonData ["amtWon"];
		}
		
		
		if (jsonData.ContainsKey("userId")) {
			data.userId = (string)jsonData ["userId"];
		}

		if (jsonData.ContainsKey("isBot")) {
			data.isBot = (bool)jsonData ["isBot"];
		}
		return data;
	}
	
	/// <summary>
	/// Converts fromLitJson to <see cref="SeatLeft"/>.
	/// </summary>
	/// <returns>The <see cref="SeatLeft"/>.</returns>
	/// <param name="jsonData">Json data.</param>
	public static SeatLeft fromLitJson(JsonData jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}
		// All five keys are required here; a missing one throws.
		return new SeatLeft (){seatNo = (int)jsonData ["seatNo"], 
								tournamentPosition = (int)jsonData ["tournamentPosition"],
								amtWon = (long)jsonData ["amtWon"], userId = (string)jsonData ["userId"], 
								isBot = (bool)jsonData ["isBot"]};
	}
}
