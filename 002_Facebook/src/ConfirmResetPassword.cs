/// <summary>
/// Sets a new password for an e-mail account with the one-time password sent to reset it.
/// </summary>
public class ConfirmResetPassword
{
	public string brivetoEmailId;
	public string otp;
	public string brivetoPswd;
	public string publicKey;

	public ConfirmResetPassword(string brivetoEmailId, string otp, string brivetoPswd, string publicKey)
	{
		this.brivetoEmailId = brivetoEmailId;
		this.otp = otp;
		this.brivetoPswd = brivetoPswd;
		this.publicKey = publicKey;
	}
}
