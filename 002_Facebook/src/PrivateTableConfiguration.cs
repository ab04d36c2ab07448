using System.Collections.Generic;

/// <summary>
/// The big blind and the speed ("fast" or "normal") of the player's private table.
/// </summary>
public class PrivateTableConfiguration
{
	public long bigBlind;
	public string speed;

	public PrivateTableConfiguration()
	{
	}

	public PrivateTableConfiguration(long bigBlind, string speed)
	{
		this.bigBlind = bigBlind;
		this.speed = speed;
	}

	public static PrivateTableConfiguration fromJson(Dictionary<string, object> jsonData)
	{
		if (jsonData == null) {
			return null;
		}
		PrivateTableConfiguration config = new PrivateTableConfiguration();
		if (jsonData.ContainsKey("bigBlind")) {
			config.bigBlind = (long)jsonData["bigBlind"];
		}
		if (jsonData.ContainsKey("speed")) {
			config.speed = (string)jsonData["speed"];
		}
		return config;
	}
}
