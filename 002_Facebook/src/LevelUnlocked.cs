using System.Collections.Generic;
using LitJson;

/// <summary>
/// This class has got information of the level unlocked.
/// </summary>
public class LevelUnlocked
{
	/// <summary>
	/// The level no.
	/// </summary>
	public int levelNo;

	/// <summary>
	/// The name of the level.
	/// </summary>
	public string levelName;

	/// <summary>
	/// The chips awarded.
	/// </summary>
	public long chipsAwarded;

	/// <summary>
	/// The chips in hand.
	/// </summary>
	public long chipsInHand;

	/// <summary>
	/// The next level xp.
	/// </summary>
	public int xpToUnlockNextLevel;
	
	/// <summary>
	/// Indicates whether the minor level is cleared or not.
	/// </summary>
	public bool isMinorLevelCleared;

	/// <summary>
	/// Converts fromJson to <see cref="LevelUnlocked"/>.
	/// </summary>
	/// <returns>The <see cref="LevelUnlocked"/>.</returns>
	/// <param name="jsonData">Json dat.</param>
	public static LevelUnlocked fromJson(Dictionary<string, object> jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}
		// isMinorLevelCleared is never read from the data, so it always stays false after parsing.
		LevelUnlocked data = new LevelUnlocked ();
		if (jsonData.ContainsKey("levelNo")) {
			// Unboxed as long first, then narrowed to int.
			data.levelNo = (int)(long)jsonData ["levelNo"];
		}

		if (jsonData.ContainsKey("levelName")) {
			data.levelName = (string)jsonData ["levelName"];
		}
		
		if (jsonData.ContainsKey("chipsInHand")) {
			data.chipsInHand = (long)jsonData ["chipsInHand"];
		}
		
		if (jsonData.ContainsKey("chipsAwarded")) {
			data.chipsAwarded = (long)jsonData ["chipsAwarded"];
		}

		if (jsonData.ContainsKey("xpToUnlockNextLevel")) {
			data.xpToUnlockNextLevel = (int)(long)jsonData ["xpToUnlockNextLevel"];
		}
		return data;
	}

	/// <summary>
	/// Converts fromLitJson to <see cref="LevelUnlocked"/>.
	/// </summary>
	/// <returns>The <see cref="LevelUnlocked"/>.</returns>
	/// <param name="jsonData">Json data.</param>
	public static LevelUnlocked fromLitJson(JsonData jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}
		// All five keys are required here; isMinorLevelCleared is not read in this path either.
		return new LevelUnlocked (){levelNo = (int)jsonData ["levelNo"], levelName = (string)jsonData ["levelName"],
			chipsInHand = (long)jsonData ["chipsInHand"], chipsAwarded = (long)jsonData ["chipsAwarded"], 
			xpToUnlockNextLevel = (int)jsonData ["xpToUnlockNextLevel"]};
	}
}
