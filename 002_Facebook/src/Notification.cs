/*
 * Holds one push notification record: its id, type, separate male and female message texts, an end
 * date, the time it was pushed, and a freeAvatar value. Two factories build it from the two JSON
 * libraries in use, MiniJSON dictionaries and LitJson JsonData, with the same field mapping. Both
 * return null for null input. A missing key or a value of the wrong type throws instead of giving
 * a partial object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class Notification
{
	public long notificationId;	
	public PushType typeId;
	public string mesgMale;
	public string mesgFemale;
	public DateTime endDate;
	public DateTime pushedOn;
	public string freeAvatar;
	
	public Notification ()
	{
	}
	
	/// <summary>
	/// typeId goes through ToString and Trim before Convert.ToInt16, so it works whether the server
	/// sent a number or a quoted number. The (long) cast needs the parser to have produced a long
	/// for notificationId.
	/// </summary>
	public static Notification fromJson (Dictionary<string, object> data)
	{
		if (data == null)
			return null;

		return new Notification () {
			notificationId = (long)data ["notificationId"],
			typeId = (PushType)Convert.ToInt16(data["typeId"].ToString().Trim()),
			mesgMale = (string)data ["mesgMale"],
			mesgFemale = (string)data ["mesgFemale"],
			endDate = DateTime.Parse ((string)data ["endDate"]),
			pushedOn = DateTime.Parse ((string)data ["pushedOn"]),
			freeAvatar = (string)data ["freeAvatar"]
		};
	}
	
	/// <summary>
	/// Same mapping as fromJson, but applied through LitJson's explicit conversions on JsonData.
	/// </summary>
	public static Notification fromLitJson (JsonData data)
	{
		if (data == null)
			return null;

		return new Notification () {
			notificationId = (long)data ["notificationId"],
			typeId = (PushType)Convert.ToInt16(data["typeId"].ToString().Trim()),
			mesgMale = (string)data ["mesgMale"],
			mesgFemale = (string)data ["mesgFemale"],
			endDate = DateTime.Parse ((string)data ["endDate"]),
			pushedOn = DateTime.Parse ((string)data ["pushedOn"]),
			freeAvatar = (string)data ["freeAvatar"]
		};
	}
}
