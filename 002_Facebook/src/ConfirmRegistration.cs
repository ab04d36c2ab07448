/// <summary>
/// Confirms a new e-mail account with the one-time password sent for it.
/// </summary>
public class ConfirmRegistration
{
	public string userId;
	public string publicKey;
	public string otp;

	public ConfirmRegistration(string userId, string publicKey, string otp)
	{
		this.userId = userId;
		this.publicKey = publicKey;
		this.otp = otp;
	}
}
