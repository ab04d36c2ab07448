using System.Collections.Generic;

/// <summary>
/// The one-time password sent to reset the password of an e-mail account.
/// </summary>
public class ResetOTP
{
	public string brivetoEmailId;
	public string otp;

	public static ResetOTP fromJson(Dictionary<string, object> jsonData)
	{
		if (jsonData == null) {
			return null;
		}
		ResetOTP data = new ResetOTP();
		if (jsonData.ContainsKey("brivetoEmailId")) {
			data.brivetoEmailId = (string)jsonData["brivetoEmailId"];
		}
		if (jsonData.ContainsKey("otp")) {
			data.otp = (string)jsonData["otp"];
		}
		return data;
	}
}
