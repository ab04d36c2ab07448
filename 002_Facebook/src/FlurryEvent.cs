using UnityEngine;
using System.Collections.Generic;
using System;

public class FlurryEvent  {

	public static readonly string FLURRY_ID = "YOUR_FLURRY_API_KEY";

	public static DateTime loginTime = System.DateTime.Now;

	public static string windowName = null;
	public static string loginType = null;
	
	public static readonly string NEW_USER = "New_User";
	public static readonly string RETURN_USER = "Return_User";

	public static readonly string LEVEL = "Level_No";
	//log in screens names 
	public static readonly string DEVICE_TYPE = "device_type_";
	public static readonly string SESSION_DURATION = "log in session duration_";
	public static readonly string LOGIN_TIME = "login time_";

	public static readonly string LOGIN_SCREEN 						= "Login_Screen";
	public static readonly string DAILY_BONUS_SCREEN 				= "DailyBonus_Screen";
	public static readonly string AVATAR_SELECTION_SCREEN 			= "Avatar_Selection_Screen";
	public static readonly string LOBBY_SCREEN 						= "Lobby_Screen";
	public static readonly string PLAYER_PROFILE_SCREEN				= "Player_Profile_Screen";
	public static readonly string ONLINE_FRIENDS_SCREEN 			= "Online_Friend_Screen";
	public static readonly string LEADERBOARD_SCREEN 				= "Leader_Board_Screen";
	public static readonly string BUY_CHIPS_SCREEN 					= "Buy_Chips_Screen";
	public static readonly string SETTINGS_SCREEN 					= "Setting_Screen";
	public static readonly string INGAME_SCREEN 					= "Ingame_Screen";
	public static readonly string PAUSE_MENU_SCREEN 				= "Pause_Menu_Screen";

	public static readonly string TABLE_SELECTION_SCREEN 			= "Table_Selection_Screen";
	public static readonly string TABLE_LIST_SCREEN 				= "Table_List_Screen";

	public static readonly string MY_BUDDIES_SCREEN 				= "MyBuddies_Screen";
	public static readonly string CITY_SELECTION_SCREEN 			= "CitySelection_Screen";
	public static readonly string GIFT_SHOP_SCREEN 					= "Gift_Shop_Screen";
	public static readonly string ACHIEVEMNT_SCREEN					= "Achievment_Screen";
	public static readonly string INVITATION_TO_TAKE_SEAT            = "Invitation_To_Take_Seat";

		//login
	public static readonly string LOGIN								= "Log_In_";
	public static readonly string LOGOUT                            = "_Logout";
	public static readonly string USER_TYPE                         = "User_Type";
		//common
	public static readonly string CLOSE 							= "_Close";
	public static readonly string QUIT 								= "_Quit";
	public static readonly string GET_CHIPS 						= "_GetChips";
	public static readonly string FREE_CHIPS 						= "_FreeChips";
	public static readonly string ACCEPT 							= "_Accept";
	public static readonly string HIDE 								= "_Hide";
	public static readonly string SEND_GIFT							= "_Send_Gift";
	public static readonly string SEND_GIFT_TO_ENTIRE_TABLE 		= "_Send_To_Entire_Table";
	public static readonly string AVATAR_SELECTED					= "_AvatarSelected";
	public static readonly string QUICK_PLAY                        = "_Quick_Play";
	public static readonly string PRIVATE_TABLE                     = "_Private_Table";
	public static readonly string TABLE_SELECTION                     = "_TableSelection";
	public static readonly string TOURNAMENTS                     = "_Tournament";
	public static readonly string COLLECT_SPECIAL_BONUS             = "_CollectSpecialBonus";
	public static readonly string INVITE_FB_FRIEND                  = "_InviteFacebookFriend";
	public static readonly string SEND_CHIP_GIFT                    = "_SendChipGift";
	public static readonly string JOIN                              = "_Join";

		//settings
	public static readonly string CHAT_BUBBLE						= "_ChatBubble";
	public static readonly string SOUND								= "_Sound";
	public static readonly string STRENGTH_METER					= "_StrengthMeter";
	public static readonly string VIBRATION                         = "_Vibraation";	

	public static readonly string ON_TEXT							= "_On";
	public static readonly string OFF_TEXT							= "_Off";

		//Ingame
	public static readonly string INVITE_TO_PLAY 					= "_InviteToPlay";    
	public static readonly string ACCEPT_BUDDY_REQUEST 				= "_AcceptBuddyRequest";
	public static readonly string SHARE_NEW_LEVEL 					= "_ShareNewLevel";	
	public static readonly string GAME_CHAT 						= "_GameChat";
	public static readonly string CONTINUE 							= "_Continue";
	public static readonly string CHANGE_TABLE 						= "_ChangeTable";
	public static readonly string LEAVE_TABLE                       = "_LeaveTable";
	public static readonly string BACK_TO_LOBBY						= "_Back_To_Lobby";
	public static readonly string BACK								= "_Back";
	public static readonly string SUBMIT							= "_Submit";
	public static readonly string FAST = "_Fast";
	public static readonly string SLOW = "_Slow";
	public static readonly string EMPTY = "_Empty";
	public static readonly string FULL = "_Full";

	public static readonly string GLOBAL = "Global";
	public static readonly string FRIENDS = "Friends";
	public static readonly string TYPE = "Type";
	public static readonly string SPEED = "_Speed";
	public static readonly string IS_EMPTY = "_Is_Empty";
	public static readonly string IS_FULL = "_Is_Full";
	public static readonly string SELECTED = "_Selected";
	public static readonly string CHIP_COUNT = "Chip_Count";
	public static readonly string BUY = "_Buy";

	public static readonly string BUDDY_REQUEST = "_BuddyRequest";
	public static readonly string ACTION = "Action";
	public static readonly string ACCEPTED = "Accepted";
	public static readonly string REJECTED = "Rejected";

	public static void startSession() {
		
		#if UNITY_ANDROID
		FlurryAndroid.onStartSession(FLURRY_ID, false, false);
		#endif
	}
	
	public static void endSession() {
		
		#if UNITY_ANDROID
		FlurryAndroid.onEndSession();
		#endif		
	}
	
	public static void logEvent(string eventName) {

		Dictionary <string,string> paramsDict = new Dictionary<string,string>();
		string logMessage = string.Empty;

		if(Poller.brivetoMainMenu.sessionDetail!=null){
			if(Poller.brivetoMainMenu.sessionDetail.firstTimeLogin){
				paramsDict.Add(USER_TYPE, NEW_USER);
			}
			else{
				paramsDict.Add(USER_TYPE, RETURN_USER);
			}
			paramsDict.Add(LEVEL, Poller.brivetoMainMenu.sessionDetail.levelNo.ToString());
		}
				
		logEventWithParameters(eventName,paramsDict);
	}

	public static void logEvent(string eventName,bool useLess) {

		startSession();
		
		#if UNITY_ANDROID
		FlurryAndroid.logEvent(eventName, false);
		#endif
		endSession();
	}
	
	public static void logEventWithParameters(string eventName, Dictionary<string, string> dict) {
		startSession();
		
		#if UNITY_ANDROID
		FlurryAndroid.logEvent(eventName, dict);
		#endif
		
		endSession();
	}
	
	public static void logTimedEvent(string timedEventName) {
		
		startSession();
		
		#if UNITY_ANDROID
		FlurryAndroid.logEvent(timedEventName, true);
		#endif
		endSession();
	}

	public static void endTimedEvent(string timedEventName) {
		
		startSession();
		
		#if UNITY_ANDROID
		FlurryAndroid.endTimedEvent(timedEventName);
		#endif
		endSession();
	}	

	public static void setReportsOnClose() {
		
		#if UNITY_ANDROID
		#endif		
	}
	
	public static void setReportsOnPause() {
		
		#if UNITY_ANDROID
		#endif		
	}

	public static void settingEvents(string eventName)
	{
		logEvent(windowName + eventName + loginType);
	}
	
	public static void onCloseClicked()
	{
		logEvent(windowName + CLOSE);
	}

	public static void onApplicationQuit()
	{
		onSessionClosed();
		logEvent(windowName + QUIT);
	}

	public static string getNearestHour(DateTime time)
	{
		int nearestHour = time.Hour;

		if(time.Minute>=30){
			nearestHour++;
		}

		return nearestHour.ToString();
	}

	public static void onSessionClosed(){
		logEvent(SESSION_DURATION+getNearestMinute(loginTime,DateTime.Now)+"_minutes",true);
	}

	public static string getNearestMinute(DateTime startTime,DateTime endTime){
		float closestInterval = 15.0f;
		TimeSpan ts = endTime - startTime;
		return ((ts.Hours * 60 + Mathf.RoundToInt(ts.Minutes / closestInterval) * closestInterval)).ToString();
	}
}
