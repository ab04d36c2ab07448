using System.Collections.Generic;
using LitJson;

/// <summary>
/// This class has got information about your own seat taken.
/// </summary>
public class CurSeatTaken
{
	/// <summary>
	/// The seat number.
	/// </summary>
	public int seatNo;

	/// <summary>
	/// It represents amount within the table.
	/// </summary>
	public long chipsOnTable;

	/// <summary>
	/// It represents amount that you have.
	/// </summary>
	public long chipsInHand;

	/// <summary>
	/// Integer array of gifts.
	/// </summary>
	public int[] gifts;
	
	/// <summary>
	/// Converts fromJson to <see cref="CurSeatTaken"/>.
	/// </summary>
	/// <returns>The <see cref="CurSeatTaken"/>.</returns>
	/// <param name="jsonData">Json data.</param>
	public static CurSeatTaken fromJson(Dictionary<string, object> jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}

		// Each key is optional; missing amounts default to 0.
		CurSeatTaken data = new CurSeatTaken ();
		if (jsonData.ContainsKey("seatNo")) {
			data.seatNo = (int)(long)jsonData ["seatNo"];
		}

		if (jsonData.ContainsKey("chipsOnTable")) {
			data.chipsOnTable = (long)jsonData ["chipsOnTable"];
		}

		if (jsonData.ContainsKey("chipsInHand")) {
			data.chipsInHand = (long)jsonData ["chipsInHand"];
		}

		// Gifts stay null, not empty, when the key is absent or null.
		if (jsonData.ContainsKey("gifts") && jsonData["gifts"] != null) {
			data.gifts = new int[((List<object>)jsonData["gifts"]).Count];
			for (int i = 0; i < data.gifts.Length; i++) {
				// Each gift is unboxed as long and then narrowed to int; values beyond int range
				// wrap.
				data.gifts[i] = (int)(long)((List<object>)jsonData["gifts"])[i];
			}
		}
		return data;
	}
	
	/// <summary>
	/// Converts fromLitJson to <see cref="CurSeatTaken"/>.
	/// </summary>
	/// <returns>The <see cref="CurSeatTaken"/>.</returns>
	/// <param name="jsonData">Json data.</param>
	public static CurSeatTaken fromLitJson(JsonData jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}

		CurSeatTaken data = new CurSeatTaken ();
		// The three scalar keys are required here, while gifts remain optional.
		data.seatNo = (int)jsonData ["seatNo"];
		data.chipsOnTable = (long)jsonData ["chipsOnTable"];
		data.chipsInHand = (long)jsonData ["chipsInHand"];
		if (jsonData.ContainsKey("gifts") && jsonData["gifts"] != null) {
			data.gifts = new int[jsonData["gifts"].Count];
			for (int i = 0; i < data.gifts.Length; i++) {
				data.gifts[i] = (int)jsonData["gifts"][i];
			}
		}
		return data;
	}
}
