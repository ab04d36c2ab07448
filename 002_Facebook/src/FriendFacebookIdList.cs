using System.Collections.Generic;

/// <summary>
///	This class has got information of List of Friends.
/// </summary>
public class FriendFacebookIdList
{
	/// <summary>
	/// The friends list.
	/// </summary>
	public List<string> friends;
}
