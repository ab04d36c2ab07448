using System.Collections.Generic;
using LitJson;

/// <summary>
/// This class has got information about chips not available.
/// </summary>
public class ChipsNotAvailable
{
	/// <summary>
	/// The chips in hand.
	/// </summary>
	public long chipsInHand;

	/// <summary>
	/// The chips asked for.
	/// </summary>
	public long chipsAskedFor;

	/// <summary>
	/// Converts fromJson to <see cref="ChipsNotAvailable"/>.
	/// </summary>
	/// <returns>The <see cref="ChipsNotAvailable"/>.</returns>
	/// <param name="jsonData">Json dat.</param>
	public static ChipsNotAvailable fromJson(Dictionary<string, object> jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}
		// Missing keys leave the amounts at 0, so 0 cannot be told apart from an absent value.
		ChipsNotAvailable data = new ChipsNotAvailable ();
		if (jsonData.ContainsKey("chipsInHand")) {
			data.chipsInHand = (long)jsonData ["chipsInHand"];
		}

		if (jsonData.ContainsKey("chipsAskedFor")) {
			data.chipsAskedFor = (long)jsonData ["chipsAskedFor"];
		}
		return data;
	}

	/// <summary>
	/// Converts fromLitJson to <see cref="ChipsNotAvailable"/>.
	/// </summary>
	/// <returns>The <see cref="ChipsNotAvailable"/>.</returns>
	/// <param name="jsonData">Json data.</param>
	public static ChipsNotAvailable fromLitJson(JsonData jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}
		// Both keys are required here; a missing key throws instead of defaulting to 0.
		return new ChipsNotAvailable (){chipsInHand = (long)jsonData ["chipsInHand"], 
		chipsAskedFor = (long)jsonData ["chipsAskedFor"]};
	}
}
