/*
 * Sends push-registration and push-setting messages through Poller.sendMesg, using a command
 * string and a JSON body. registerUser serialises a RegisterUserPush with LitJson. The other
 * methods build their JSON by string concatenation. Every method except registerUser does nothing
 * when userId is -1.
 */
using UnityEngine;
using LitJson;

public class PushNotification
{

	public PushNotification ()
	{
			
	}
	
	
	
	/// <summary>
	/// The JSON keys come from RegisterUserPush's public field names, so renaming a field changes
	/// the message sent.
	/// </summary>
	public static void  registerUser (RegisterUserPush user)
	{

		Poller.sendMesg ("push register user", JsonMapper.ToJson (user));
	}
	
	public static void changeName(long userId, string userName)
	{
		// The id -1 is the value these methods treat as "no push user id", so nothing is sent for
		// it.
		if( userId == -1)
			return;
		
		// JSON is built by concatenation, so userName is escaped first.
		Poller.sendMesg ("push change name", "{\"userId\":" + userId + ", \"userName\":\"" + userName.Replace ("\\", "\\\\").Replace ("\"", "\\\"") + "\"}");
	}
	
	public static void changeAvatarGender(long userId, string avtarGender)
	{
		if( userId == -1)
			return;
		
		Poller.sendMesg ("push change avtar gender", "{\"userId\":" + userId + ", \"avtarGender\":\"" + avtarGender + "\"}");
	}
	
	public static void setNotification( long userId, bool notificationOn)
	{
		if( userId == -1)
			return;
		
		// The bool is written as lowercase JSON true/false.
		Poller.sendMesg ("push set notification on", "{\"userId\":" + userId + ", \"notificationOn\":" + (notificationOn ? "true" : "false") + "}");
	}
	
	public static void getNotification( long userId)
	{
		if( userId == -1)
			return;
		
		Poller.sendMesg ("push get notifications", "{\"userId\":" + userId + "}");
	}
	
	public static void confirmNotification( long userId, long lastNotificationId)
	{
		if( userId == -1)
			return;
		
		Poller.sendMesg ("push confirm notification received", "{\"userId\":" + userId + ", \"lastNotificationId\":" + lastNotificationId + "}");
	}
}

/// <summary>
/// Data holder that is serialised as-is. Its public field names, spelling included, become the JSON
/// keys.
/// </summary>
public class RegisterUserPush
{
	public string userName;
	public string deviceType;
	public string tokenId;
	public string emailId;
	public string avtarGender;
	
	/// <summary>
	/// The parameter avatarGender is stored in the field avtarGender, and that field name is the
	/// key that gets sent.
	/// </summary>
	public RegisterUserPush (string userName, string deviceType, string tokenId, string emailId, string avatarGender)
	{
		this.userName = userName;
		this.deviceType = deviceType;
		this.avtarGender = avatarGender;
		this.emailId = emailId;
		this.tokenId = tokenId;
	}
}
