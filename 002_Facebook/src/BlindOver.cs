using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// This class has got information about the hand when the blind is over.
/// </summary>
public class BlindOver
{
	/// <summary>
	/// It contains the list of card names in a hand.
	/// </summary>
	public string[] hand;
	
	/// <summary>
	/// The value of hand.
	/// </summary>
	public double handStrength;

	/// <summary>
	/// Converts fromJson to <see cref="BlindOver"/>.
	/// </summary>
	/// <returns>The <see cref="BlindOver"/>.</returns>
	/// <param name="jsonData">Json dat.</param>
	public static BlindOver fromJson(Dictionary<string, object> jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}

		// The hand stays null, not empty, when the key is absent or null.
		BlindOver data = new BlindOver ();
		if (jsonData.ContainsKey("hand") && jsonData["hand"] != null) {
			data.hand = new string[((List<object>)jsonData["hand"]).Count];
			for (int i = 0; i < data.hand.Length; i++) {
				data.hand[i] = (string)((List<object>)jsonData["hand"])[i];
			}
		}

		if (jsonData.ContainsKey("handStrength")) {
			// The value must be boxed as double; a whole number boxed as long makes this cast
			// throw.
			data.handStrength = (double)jsonData ["handStrength"];
		}

		return data;
	}

	/// <summary>
	/// Converts fromLitJson to <see cref="BlindOver"/>.
	/// </summary>
	/// <returns>The <see cref="BlindOver"/>.</returns>
	/// <param name="jsonData">Json data.</param>
	public static BlindOver fromLitJson(JsonData jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}

		BlindOver data = new BlindOver ();
		// Read before the hand and without a presence check, so a missing "handStrength" fails the
		// whole parse.
		data.handStrength = (double)jsonData ["handStrength"];

		if (jsonData.ContainsKey("hand") && jsonData["hand"] != null) {
			data.hand = new string[jsonData["hand"].Count];
			for (int i = 0; i < data.hand.Length; i++) {
				data.hand[i] = (string)jsonData["hand"][i];
			}
		}

		return data;
	}
}
