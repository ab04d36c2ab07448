/// <summary>
/// Request to create an e-mail account.
/// </summary>
public class RegisterUser
{
	public string brivetoEmailId;
	public string name;
	public string brivetoPswd;

	public RegisterUser(string brivetoEmailId, string name, string brivetoPswd)
	{
		this.brivetoEmailId = brivetoEmailId;
		this.name = name;
		this.brivetoPswd = brivetoPswd;
	}
}
