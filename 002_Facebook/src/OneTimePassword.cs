using System.Collections.Generic;
using LitJson;

/// <summary>
/// This class has information related to One-time password.
/// </summary>
public class OneTimePassword
{
	/// <summary>
	/// It represents an unique identifier of an user.
	/// </summary>
	public string userId;
	
	/// <summary>
	/// The otp.
	/// </summary>
	public string otp;

	/// <summary>
	/// Converts fromJson to <see cref="OneTimePassword"/>.
	/// </summary>
	/// <returns>The <see cref="OneTimePassword"/>.</returns>
	/// <param name="jsonData">Json dat.</param>
	public static OneTimePassword fromJson(Dictionary<string, object> jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}
		// Either field stays null when its key is absent.
		OneTimePassword data = new OneTimePassword ();
		if (jsonData.ContainsKey("userId")) {
			data.userId = (string)jsonData ["userId"];
		}

		if (jsonData.ContainsKey("otp")) {
			data.otp = (string)jsonData ["otp"];
		}
		return data;
	}

	/// <summary>
	/// Converts fromLitJson to <see cref="OneTimePassword"/>.
	/// </summary>
	/// <returns>The <see cref="OneTimePassword"/>.</returns>
	/// <param name="jsonData">Json data.</param>
	public static OneTimePassword fromLitJson(JsonData jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}
		// Both keys are required here, unlike in fromJson, where each may be missing.
		return new OneTimePassword (){userId = (string)jsonData ["userId"], 
		otp = (string)jsonData ["otp"]};
	}
}
