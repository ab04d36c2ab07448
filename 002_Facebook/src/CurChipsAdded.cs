using System.Collections.Generic;
using LitJson;

/// <summary>
/// This class has got information of your sitting.
/// </summary>
public class CurChipsAdded
{
	/// <summary>
	/// The seat number.
	/// </summary>
	public int seatNo;

	/// <summary>
	/// It represents amount added by me in my seat.
	/// </summary>
	public long chipsAdded;

	/// <summary>
	/// It represents amount within the table.
	/// </summary>
	public long chipsOnTable;

	/// <summary>
	/// It represents amount that you have.
	/// </summary>
	public long chipsInHand;
	
	/// <summary>
	/// Converts fromJson to <see cref="CurChipsAdded"/>.
	/// </summary>
	/// <returns>The <see cref="CurChipsAdded"/>.</returns>
	/// <param name="jsonData">Json data.</param>
	public static CurChipsAdded fromJson(Dictionary<string, object> jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}
		// Each key is optional; a missing amount defaults to 0.
		CurChipsAdded data = new CurChipsAdded ();
		if (jsonData.ContainsKey("seatNo")) {
			data.seatNo = (int)(long)jsonData ["seatNo"];
		}

		if (jsonData.ContainsKey("chipsAdded")) {
			data.chipsAdded = (long)jsonData ["chipsAdded"];
		}

		if (jsonData.ContainsKey("chipsOnTable")) {
			data.chipsOnTable = (long)jsonData ["chipsOnTable"];
		}

		if (jsonData.ContainsKey("chipsInHand")) {
			data.chipsInHand = (long)jsonData ["chipsInHand"];
		}
		return data;
	}
	
	/// <summary>
	/// Converts fromLitJson to <see cref="CurChipsAdded"/>.
	/// </summary>
	/// <returns>The <see cref="CurChipsAdded"/>.</returns>
	/// <param name="jsonData">Json data.</param>
	public static CurChipsAdded fromLitJson(JsonData jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}
		// All four keys are required here; a missing one throws.
		return new CurChipsAdded (){seatNo = (int)jsonData ["seatNo"], 
			chipsAdded = (long)jsonData ["chipsAdded"], chipsOnTable = (long)jsonData ["chipsOnTable"],
			chipsInHand = (long)jsonData ["chipsInHand"]};
	}
}
