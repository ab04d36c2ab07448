using System.Collections.Generic;
using LitJson;

/// <summary>
/// This class has got information about your own seat left.
/// </summary>
public class CurSeatLeft
{
	/// <summary>
	/// The seat number.
	/// </summary>
	public int seatNo;

	/// <summary>
	/// It represents amount that you have.
	/// </summary>
	public long chipsInHand;
	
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
	/// Converts fromJson to <see cref="CurSeatLeft"/>.
	/// </summary>
	/// <returns>The <see cref="CurSeatLeft"/>.</returns>
	/// <param name="jsonData">Json data.</param>
	public static CurSeatLeft fromJson(Dictionary<string, object> jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}
		CurSeatLeft data = new CurSeatLeft ();
		// Only seatNo is read without a presence check, so a missing "seatNo" throws
		// KeyNotFoundException while every other key is optional.
		data.seatNo = (int)(long)jsonData ["seatNo"];
		
		if (jsonData.ContainsKey("tournamentPosition")) {
			data.tournamentPosition = (int)(long)jsonData ["tournamentPosition"];
		}

		if (jsonData.ContainsKey("amtWon")) {
			data.amtWon = (long)jsonData ["amtWon"];
		}

		if (jsonData.ContainsKey("chipsInHand")) {
			data.chipsInHand = (long)jsonData ["chipsInHand"];
		}

		if (jsonData.ContainsKey("isBot")) {
			data.isBot = (bool)jsonData ["isBot"];
		}
		return data;
	}
	
	/// <summary>
	/// Converts fromLitJson to <see cref="CurSeatLeft"/>.
	/// </summary>
	/// <returns>The <see cref="CurSeatLeft"/>.</returns>
	/// <param name="jsonData">Json data.</param>
	public static CurSeatLeft fromLitJson(JsonData jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}
		// All five keys are required here; a missing one throws.
		return new CurSeatLeft (){seatNo = (int)jsonData ["seatNo"], 
			tournamentPosition = (int)jsonData ["tournamentPosition"],
			amtWon = (long)jsonData ["amtWon"], chipsInHand = (long)jsonData ["chipsInHand"], isBot = (bool)jsonData ["isBot"]};
	}
}
