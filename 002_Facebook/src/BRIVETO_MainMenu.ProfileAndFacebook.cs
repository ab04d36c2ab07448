/*
 * Draws the player profile popup with Unity's immediate-mode GUI, runs the Facebook sign-in chain
 * into the game login, sends invites and level-up feed posts, checks a once-per-day bonus, and
 * loads texture sets for several popups from Resources. Login runs as a chain of callbacks:
 * initFacebook, loginWithFacebook, LoginCallback, getUserInfo, retrieveUserInfo, then getFriends
 * and loginInGame. Popups share texture fields such as whiteBoard, titleText and textureArray.
 * Most loaders treat non-null fields as already loaded and return early; otherwise they unload
 * first and then reassign. The shared GUIStyle objects are mutated in place, so each drawing step
 * sets every property it relies on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using MiniJSON;
using Facebook;
using System.Linq;

public partial class BRIVETO_MainMenu : MonoBehaviour
{
	
	#region PLAYER_PROFILE
	
	/// <summary>
	/// Uses GUI calls, so it must run inside Unity's GUI pass. It can run every pass because the
	/// texture loader returns early once the profile textures are set.
	/// </summary>
	private	void PlayerProfilePopUp ()
	{
		// Textures must exist before drawing. The loader skips all work while
		// playerProfileBGInPopUps, rowBG and heading are all non-null.
		loadPlayerProfileImages();		
		FlurryEvent.windowName = FlurryEvent.PLAYER_PROFILE_SCREEN;
		int width = 545;
		int height = 57;
		int gapDis = 0;
		int groupWidth = 915;
		int groupHeight = 595;
		int row = 0;
		// Seven rows fit the six stat lines plus an optional best-hand line. The stripe loop steps
		// by two, so only rows 0, 2, 4 and 6 get a background.
		int count = 7;
		
		// commonButtonStyle is shared and keeps its settings between calls, so alignment and
		// colour are reset here rather than assumed.
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		commonButtonStyle.normal.textColor = Color.black;
		
		// Centres the popup. Every Rect up to the matching EndGroup is relative to this group's
		// top-left corner.
		GUI.BeginGroup (new Rect ((SCREEN_WIDTH - groupWidth) / 2, (SCREEN_HEIGHT - groupHeight) / 2, groupWidth, groupHeight));
		
		//WHITE BOARD START
		GUI.DrawTexture (new Rect (0, 0, groupWidth, groupHeight), (Texture)whiteBoard);
		//WHITE BOARD END
		
		int x = 320;
		int y = 90;
		// Nested group for the stats panel at (320, 90) inside the popup. Coordinates restart from
		// 0 inside it.
		GUI.BeginGroup (new Rect (x, y, width, ((Texture)playerProfileBGInPopUps).height));
		x = 0;
		y = 0;
		int valueX = 250;
		GUI.DrawTexture (new Rect (x, y, width, ((Texture)playerProfileBGInPopUps).height), (Texture)playerProfileBGInPopUps);
		
		//WHITE BOARD HEADING START
		GUI.DrawTexture (new Rect (x, y, width - 2, ((Texture)heading).height), (Texture)heading);
		// x = 30 is the label column for the heading and for every stat row below. The values use
		// valueX = 250.
		x = 30;
		commonButtonStyle.fontSize = 30;
		commonButtonStyle.normal.background = null;
		GUI.Label(new Rect (x, y, width - 2, ((Texture)heading).height), sessionDetail.name, commonButtonStyle);
		//WHITE BOARD HEADING END
		
		y = ((Texture)heading).height;
		for (int i = 0; i < count; i += 2)
		{
			// With height 57 and gapDis 0, stripes land at y, y+114, y+228 and y+342.
			GUI.DrawTexture (new Rect (1, y + (height + gapDis) * i, width - 5, height), (Texture)rowBG);
		}
		
		commonButtonStyle.fontSize = 20;
		commonButtonStyle.normal.background = null;
		// The label uses the current row and the value line after it does row++. Each pair shares
		// one row index and then advances, so after the six stats row is 6.
		GUI.Label(new Rect (x, y + (height + gapDis) * row, width, height), getString("Chips In Hand :", preferedLanguage), commonButtonStyle);
		GUI.Label(new Rect (valueX, y + (height + gapDis) * row++, width, height), formatAmount(sessionDetail.chipsInHand), commonButtonStyle);
		GUI.Label(new Rect (x, y + (height + gapDis) * row, width, height), getString("Hands Played :", preferedLanguage), commonButtonStyle);
		GUI.Label(new Rect (valueX, y + (height + gapDis) * row++, width, height), formatAmount(sessionDetail.handsPlayed), commonButtonStyle);
		GUI.Label(new Rect (x, y + (height + gapDis) * row, width, height), getString("Hands Won :", preferedLanguage), commonButtonStyle);
		GUI.Label(new Rect (valueX, y + (height + gapDis) * row++, width, height), formatAmount(sessionDetail.handsWon), commonButtonStyle);
		GUI.Label(new Rect (x, y + (height + gapDis) * row, width, height), getString("Sit N Go Played :", preferedLanguage), commonButtonStyle);
		GUI.Label(new Rect (valueX, y + (height + gapDis) * row++, width, height), formatAmount(sessionDetail.sitNGoPlayed), commonButtonStyle);
		GUI.Label(new Rect (x, y + (height + gapDis) * row, width, height), getString("Sit N Go Won :", preferedLanguage), commonButtonStyle);
		GUI.Label(new Rect (valueX, y + (height + gapDis) * row++, width, height), formatAmount(sessionDetail.sitNGoWon), commonButtonStyle);
		GUI.Label(new Rect (x, y + (height + gapDis) * row, width, height), getString("Highest Win :", preferedLanguage), commonButtonStyle);
		GUI.Label(new Rect (valueX, y + (height + gapDis) * row++, width, height), formatAmount(sessionDetail.highestWin), commonButtonStyle);
		// Best Hand is drawn only when highestHand is non-empty. It sits in row 6 and is nudged 5
		// px down to line up with the text.
		if(sessionDetail.highestHand != null && sessionDetail.highestHand.Length > 0)
		{
			GUI.Label(new Rect (x, y + (height + gapDis) * row, width, height), getString("Best Hand :", preferedLanguage), commonButtonStyle);
			drawBestHand(valueX, 5 + y + (height + gapDis) * row++, commonButtonStyle.fontSize, sessionDetail.highestHand);
		}
		// Closes the stats panel. The picture and buttons below use the outer popup's coordinates
		// again.
		GUI.EndGroup ();
		
		x = 35;
		y = 95;
		int imageWidth = 250;
		int imageHeight = imageWidth;
		GUI.DrawTexture (new Rect (x, y, imageWidth, imageHeight), (Texture)playerProfileImage );
		
		// Anchors the banner to the bottom-right corner of the 250×250 picture. x = 35 + 250 −
		// banner width.
		x = x + imageWidth - ((Texture)priceBanner).width;
		y = y + imageHeight - ((Texture)priceBanner).height;
		commonButtonStyle.fontSize = 16;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		GUI.DrawTexture (new Rect (x, y, ((Texture)priceBanner).width, ((Texture)priceBanner).height), (Texture)priceBanner);
		commonButtonStyle.normal.background = null;
		// Puts the level number in the right half of the banner.
		GUI.Label(new Rect (x + ((Texture)priceBanner).width / 2, y, ((Texture)priceBanner).width / 2, ((Texture)priceBanner).height), sessionDetail.levelNo.ToString(), commonButtonStyle);
		
		commonClickButtonStyle.fontSize = 24;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.normal.background = whiteTabBtnNormal;
		commonClickButtonStyle.active.background = whiteTabBtnActive;
		
		x = 35;
		y = 390;
		imageWidth = ((Texture)whiteTabBtnActive).width;
		imageHeight = ((Texture)whiteTabBtnActive).height;
		
		// Requests the registered friends, shows the wait animation and swaps currentGUIMethod, so
		// the next GUI pass draws MyBuddiesPopUp.
		if( GUI.Button(new Rect(x, y, imageWidth, imageHeight), getString("MyBuddies", preferedLanguage), commonClickButtonStyle))
		{
			getRegisteredFriend();
			Sound.playCommonButtonClicked();
			waitAnimation();
			currentGUIMethod = MyBuddiesPopUp;
		}		
		y = 490;
		if( GUI.Button(new Rect(x, y, imageWidth, imageHeight), getString("Achievement", preferedLanguage), commonClickButtonStyle))
		{
			Sound.playCommonButtonClicked();
			// Clears isIconsLoaded before requesting accomplishments so the icons are fetched
			// again. currentGUIMethod is not changed here.
			isIconsLoaded = false;
			getAccomplishments(); // should be invoked after getting the accomplishment data
		}
		// Closes the outer popup group. The title and close button are placed in screen
		// coordinates.
		GUI.EndGroup();
		
		// Centres the title strip horizontally and shifts it 5 px left.
		x = (SCREEN_WIDTH - ((Texture)titleText).width) / 2 - 5;
		y = 35;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.normal.background = null;
		GUI.DrawTexture (new Rect (x, y, ((Texture)titleText).width, ((Texture)titleText).height), (Texture)titleText);
		GUI.Label(new Rect (x + 25, y, ((Texture)titleText).width, ((Texture)titleText).height), getString("PROFILE", preferedLanguage), commonButtonStyle);
		
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		
		//POPUP CLOSE BUTTON NOW 
		
		x = (SCREEN_WIDTH + ((Texture)titleText).width) / 2 - ((Texture)closePopUpNormal).width - 10;
		y = 36;
		int clickOffsetPadding = 10;
		if(GUI.Button(new Rect(x, y, ((Texture)closePopUpNormal).width, ((Texture)closePopUpNormal).height),"", commonClickButtonStyle))
		{
			FlurryEvent.onCloseClicked();
			currentGUIMethod = CreateLobbyUI;
			Sound.playCloseButtonClicked();
		}
		
		// An invisible button with an empty GUIStyle that extends 10 px beyond the visible close
		// button on every side. It widens the clickable area and does the same as the visible
		// button.
		if(GUI.Button(new Rect(x - clickOffsetPadding, y - clickOffsetPadding, ((Texture)closePopUpNormal).width + clickOffsetPadding*2, ((Texture)closePopUpNormal).height + clickOffsetPadding*2),"",new GUIStyle()))
		{
			FlurryEvent.onCloseClicked();
			currentGUIMethod = CreateLobbyUI;
			Sound.playCloseButtonClicked();
		}
		
		
	}
	
	#endregion
	
	#region FACEBOOK_LOGIN
	#region EXTERNAL_ACCESS
	/// <summary>
	/// The body is empty, so every message passed here is discarded, including caught exceptions.
	/// </summary>
	public static void FacebookInterfaceDebug(System.Object obj)
	{
	}	
	
	/// <summary>
	/// isInit only becomes true in OnInitComplete. The guard therefore takes effect only after the
	/// SDK has reported completion.
	/// </summary>
	public static void initFacebook()
	{
		FacebookInterfaceDebug("init facebook");
		if(!isInit)
			FB.Init(OnInitComplete, OnHideUnity, null);
	}
	
	static void OnInitComplete()
	{
		FacebookInterfaceDebug("OnInitComplete facebook");
		FacebookInterfaceDebug("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
		isInit=true;
	}
	
	/// <summary>
	/// Given to FB.Init as the hide-Unity callback. It only passes the flag to the empty debug
	/// method.
	/// </summary>
	static void OnHideUnity(bool isGameShown)
	{
		FacebookInterfaceDebug("Is game showing? " + isGameShown);
	}
	
	public static void loginWithFacebook()
	{
		FacebookInterfaceDebug("loginWithFacebook facebook");
		// Asks for email, friend-list and publishing permissions. LoginCallback receives the
		// outcome.
		FB.Login("email,user_friends,publish_stream", LoginCallback);
	}
	
	/// <summary>
	/// Three outcomes. An error only records lastResponse and leaves the screen as is. No logged-in
	/// state means a cancel and a return to the login screen. Success continues with getUserInfo.
	/// </summary>
	static void LoginCallback(FBResult result)
	{
		if (result.Error != null)
		{
			lastResponse = "Error Response:\n" + result.Error;
		}
		else if (!FB.IsLoggedIn)
		{
			FacebookInterfaceDebug(result.Text);
			lastResponse = "Login cancelled by Player";
			// Static method, so it reaches the menu instance through Poller.brivetoMainMenu.
			Poller.brivetoMainMenu.currentGUIMethod = Poller.brivetoMainMenu.CreateLoginUI;
		}
		else
		{
			lastResponse = "Login was successful!";
			getUserInfo();
		}
		FacebookInterfaceDebug(lastResponse);
	}

	/// <summary>
	/// Must be started as a coroutine. After 10 seconds both branches do the same thing: init, with
	/// any exception sent to the empty debug method, then a login attempt anyway.
	/// </summary>
	IEnumerator ReloginWithFb()
	{
		yield return new WaitForSeconds(10);
		
		
		if(!FB.IsLoggedIn)
		{
			try
			{
				initFacebook();
			}
			catch(Exception e)
			{
				FacebookInterfaceDebug(" the exception" + e);
			}
			loginWithFacebook();
		}
		else
		{
			try
			{
				initFacebook();
			}
			catch(Exception e)
			{
				FacebookInterfaceDebug("the exception" +e);
			}
			loginWithFacebook();

		}
	}

	/// <summary>
	/// Waits 3 seconds and retries init and login only if the user is still not logged in.
	/// </summary>
	IEnumerator RetryForLogin()
	{
		yield return new WaitForSeconds(3);
		if(!FB.IsLoggedIn)
		{
			initFacebook();
			loginWithFacebook();
		}
	}
	public static void logoutFromFacebook()
	{
		FB.Logout();
	}
	
	#endregion
	
	#region PRIVATE_FUNCTIONS
	/// <summary>
	/// Starts the wait animation and asks the Graph API for id, name and first_name.
	/// retrieveUserInfo handles the reply.
	/// </summary>
	static void getUserInfo()
	{
		waitAnimation ();
		FB.API("me?fields=id,name,first_name", Facebook.HttpMethod.GET, retrieveUserInfo);
	}
	
	/// <summary>
	/// On error it returns without starting the game login. The reply must be a JSON object with
	/// "id" and "first_name". A missing key makes the dictionary indexer throw.
	/// </summary>
	static void retrieveUserInfo(FBResult result) 
	{
		if (result.Error != null) {
			FacebookInterfaceDebug ("error occur>>" + result.Error);
			return;
		}
		Dictionary<string, object> dict = Json.Deserialize(result.Text) as Dictionary<string, object>;
		facebookId=dict["id"].ToString();
		playerName=dict["first_name"].ToString();
		// The friend request is asynchronous, so loginInGame runs at once without waiting for the
		// friend list.
		getFriends();
		loginInGame();

	}
	
	static void getFriends()
	{
		FacebookInterfaceDebug ("inside get friends");
		
		FB.API("me/friends?fields=id,name,first_name", Facebook.HttpMethod.GET, friendListHandler);
	}
	
	/// <summary>
	/// Rebuilds friendList and friendFacebookIdList from the reply's "data" array. The whole body
	/// sits in try, so bad JSON or a missing field goes only to the empty debug method.
	/// </summary>
	static void friendListHandler(FBResult result) 
	{
		try
		{
			if (result.Error != null) {
				FacebookInterfaceDebug (result.Error);
			} else {
				FacebookInterfaceDebug("in here friendListHandler:" +  result.Text);
				
				Dictionary<string,object> dict = Json.Deserialize (result.Text) as Dictionary<string,object>;
				// Cleared before refilling because Dictionary.Add throws on a key that already
				// exists. A duplicate id within one reply still throws and leaves the list partly
				// filled.
				friendList.Clear ();
				friendFacebookIdList=new FriendFacebookIdList();
				
				friendFacebookIdList.friends=new List<string>();
				
				for( int i = 0; i < ((List<object>)dict ["data"]).Count ; i ++)
				{
					Friend friend = new Friend ();
					friend.id = ( ( (IDictionary)((List<object>)dict ["data"]) [i]) ["id"].ToString ());
					friendFacebookIdList.friends.Add(friend.id);
					friend.name = (((IDictionary)((List<object>)dict ["data"]) [i])["name"].ToString()) ;
					friend.first_name = (((IDictionary)((List<object>)dict ["data"]) [i])["first_name"].ToString()) ;
					friendList.Add (friend.id , friend);
				}				
				FacebookInterfaceDebug(friendList.Count+" friends found");
				// The list is sent to the game server only when loggedIn is already true at the
				// moment the reply arrives.
				if(loggedIn)
					sendFacebookFriendList();
				
			}
		}
		catch(Exception e)
		{
			FacebookInterfaceDebug("exception in friend list handler\n" + e.StackTrace);
		}
	}
	
	/// <summary>
	/// Logs an analytics event named by joining the current window name and the invite constant,
	/// then opens the friend selector.
	/// </summary>
	public static void inviteFriend(string msg)
	{
		Debug.Log(FlurryEvent.windowName);
		FlurryEvent.logEvent (FlurryEvent.windowName + FlurryEvent.INVITE_FB_FRIEND);
		CallAppRequestAsFriendSelector(msg);
	}
	static void CallAppRequestAsFriendSelector(string msg)
	{
		FriendSelectorMessage = msg;
		// The app_non_users filter limits the selector to friends who do not use the app.
		FriendSelectorFilters = "[\"app_non_users\"]";
		int? maxRecipients = null;
		// An empty FriendSelectorMax leaves maxRecipients null, which means no limit. A value that
		// fails to parse stores the exception message in status and also leaves it null.
		if(FriendSelectorMax != string.Empty)
		{
			try
			{
				maxRecipients = int.Parse(FriendSelectorMax);
			}
			catch(Exception e)
			{
				status=e.Message;
			}
		}
		// For example, "a,b" becomes ["a","b"]. An empty string gives null, so nobody is excluded.
		string[] excludeIds = (FriendSelectorExcludeIds == string.Empty) ? null : FriendSelectorExcludeIds.Split(',');
		// If recipients not specified, Facebook will open a friend selector and the user can pick a single friend or multiple friends.
		FB.AppRequest(FriendSelectorMessage, null, FriendSelectorFilters, excludeIds, maxRecipients, FriendSelectorData, FriendSelectorTitle, facebookInviteCallback);
		
	}
	
	/// <summary>
	/// Sends the request straight to the one given id, with no selector and at most one recipient.
	/// </summary>
	public static void inviteFriend(string fbId,string msg)
	{
		FB.AppRequest(msg,new string[] { fbId },null,null,1,string.Empty, "Invite Buddy", facebookInviteCallback);
	}
	/// <summary>
	/// On success it reads the "to" list and forwards the recipient ids to the game server.
	/// </summary>
	private static void facebookInviteCallback(FBResult result) 
	{
		FacebookInterfaceDebug (result.Error + ":\n" + result.Text);
		if (result.Error == null) 
		{
			Dictionary<string, object> dict = Json.Deserialize (result.Text) as Dictionary<string, object>;
			if (dict.ContainsKey ("to") && ((List<object>)dict["to"]).Count>0) {
				string showList=null;
				for (var i = 0; i < ((List<object>)dict["to"]).Count; i++) {
					// showList starts null, and concatenation treats null as empty. For ["1","2"]
					// this gives ",1" and then ",1,2". Substring(1) removes the leading comma,
					// leaving "1,2".
					showList+=","+((List<object>)dict["to"])[i];
				}
				Debug.Log(showList.Substring(1));
				Poller.sendMesg("facebook friend invitation sent","{\"friendFacebookId\":\"" + showList.Substring(1) + "\"}");	
			}
		}
	}
	/// <summary>
	/// For prevLevelNo 3 and newLevelNo 4 the text reads "… just advanced from Level 3 to Level 4
	/// in Teen Patti." The post links homePageURL with appIconURL as its picture, and the result is
	/// only logged.
	/// </summary>
	public static void shareNewLevel(string name, int newLevelNo, int prevLevelNo)
	{
		
		FlurryEvent.logEvent (FlurryEvent.windowName + FlurryEvent.SHARE_NEW_LEVEL);
		shareMessageWithLinkAndLinkToImage = name+" just advanced from Level "+prevLevelNo+" to Level "+newLevelNo+" in Teen Patti.";
		
		FB.Feed(string.Empty, homePageURL, "New Level Achieved", string.Empty, shareMessageWithLinkAndLinkToImage, appIconURL, string.Empty, string.Empty, string.Empty, string.Empty, null, messagePostResult);
		
	}
	static void messagePostResult(FBResult result)
	{
		FacebookInterfaceDebug (result.Error + ":" + result.Text);
	}
	
	/// <summary>
	/// Needs both facebookId and playerName, which retrieveUserInfo sets. When a guest record
	/// exists, its userId goes into the fifth LoginDetail argument.
	/// </summary>
	public static void loginInGame()
	{
		if (facebookId != null && playerName != null)
		{
			if (guest == null)
			{
				loginDetail = new LoginDetail (facebookId, playerName, publicKey, profilePicUrl, null, null, null);
			}
			else
			{
				loginDetail = new LoginDetail (facebookId, playerName, publicKey, profilePicUrl, guest.userId, null, null);
			}
			
			setLoginType (facebookLoginText);
			Debug.Log("loginDetail:"+loginDetail.facebookId+":"+loginDetail.name+"\n"+loginDetail.profilePicture);
			waitAnimation ();
			// Static method, so the server login runs on the instance held by
			// Poller.brivetoMainMenu.
			Poller.brivetoMainMenu.loginInBRIVETOPoker();
		}
		else
		{
			Debug.Log("facebook id is null");
		}
	}
	#endregion
	#endregion
	
	#region DAILY_BONUS
	
	/// <summary>
	/// Returns true on the first call of each calendar day and false after that, keeping the last
	/// bonus date in the "stored" PlayerPrefs key.
	/// </summary>
	public bool CheckForDailyBonus()
	{
		// ToShortDateString uses the current culture, so the stored text follows that culture's
		// date format.
		TodayDate =  DateTime.Today.ToShortDateString();
		PlayerPrefs.SetString("today", TodayDate);
		DateStored = PlayerPrefs.GetString("stored");
		Debug.Log("Today's " + TodayDate);
		Debug.Log("StoredDate " + DateStored);
		
		// The first launch has no "stored" key, and GetString then returns an empty string. That
		// differs from today's date, so the first check returns true.
		if( TodayDate != DateStored)
		{
			// Reads back the "today" value written above and saves it as the new stored date.
			DateStored = PlayerPrefs.GetString("today");
			PlayerPrefs.SetString("stored", DateStored);
			return true;
		}
		return false;
	}

	#endregion
	
	
	
	#region ONLINE_FRIENDS_UI
	
	/// <summary>
	/// Reassigns shared fields, so another popup's whiteBoard or titleText is replaced. It also
	/// changes the vertical scrollbar look on GUI.skin for every GUI that uses that skin.
	/// </summary>
	private void loadOnlineFriendsImages()
	{
		whiteBoard = Resources.Load(ONLINE_FRIENDS_PATH + "OnlineFriends") as Texture2D;
		blackStrip = Resources.Load(ONLINE_FRIENDS_PATH + "LineStrip") as Texture2D;
		redButtonNormal = Resources.Load(LOGIN_IN_PATH + "GuestLogin") as Texture2D;
		redButtonActive = Resources.Load(LOGIN_IN_PATH + "GuestLogin_Press") as Texture2D;
		titleText = Resources.Load(ONLINE_FRIENDS_PATH + "RedStrip") as Texture2D;
		//Slider bar
		GUI.skin.verticalScrollbar.normal.background = Resources.Load(TABLE_LIST_PATH + "vSliderBar")as Texture2D;
		GUI.skin.verticalScrollbarThumb.normal.background = Resources.Load(TABLE_LIST_PATH + "vSliderThumb")as Texture2D;
		
		loadPlayerAvatar();
	}
	
	private void loadPlayerAvatar()
	{
		// Loads avatars 0 to TOTAL_PLAYER_AVATARS − 1 by appending the index to
		// teenPattiFacesPath.
		avatarImages = new Texture2D[TOTAL_PLAYER_AVATARS];
		
		for (int i = 0; i < avatarImages.Length; i++)
		{
			avatarImages[i] = Resources.Load(teenPattiFacesPath + i) as Texture2D;
		}
	}
	
	#endregion ONLINE_FRIENDS_UI
	
	#region TABLE_CREATION_UI
	
	/// <summary>
	/// Builds a 52-entry map from rank plus suit letter to card texture, for example "Qh" for
	/// Heart_Q. The dictionary is recreated each call, so calling again does not hit duplicate
	/// keys.
	/// </summary>
	public void loadCards()
	{
		playingCards = new Dictionary<string, Texture2D>();
		
		Texture2D texture2D = null;
		for(int i = 1; i <= 13; i++)
		{
			string cardValue = i + string.Empty;
			// Only ace and 10 to 13 need a letter. Ranks 2 to 9 keep their digit.
			if(i > 9 || i == 1)
			{
				switch(i)
				{
				case 1: 
					cardValue = "A";
					break;
				case 10: 
					cardValue = "T";
					break;
				case 11: 
					cardValue = "J";
					break;
				case 12: 
					cardValue = "Q";
					break;
				case 13: 
					cardValue = "K";
					break;
				}
			}
			
			texture2D = Resources.Load("TeenPatti/PlayingCards/Club_" + cardValue) as Texture2D;
			playingCards.Add(cardValue + "c", texture2D);
			
			texture2D = Resources.Load("TeenPatti/PlayingCards/Diamond_" + cardValue) as Texture2D;
			playingCards.Add(cardValue + "d", texture2D);
			texture2D = Resources.Load("TeenPatti/PlayingCards/Heart_" + cardValue) as Texture2D;
			playingCards.Add(cardValue + "h", texture2D);
			texture2D = Resources.Load("TeenPatti/PlayingCards/Spade_" + cardValue) as Texture2D;
			playingCards.Add(cardValue + "s", texture2D);
		}
		
		// The card back is stored separately from the face map.
		playingCardBack = Resources.Load("TeenPatti/PlayingCards/cardBack") as Texture2D;
	}
	
	#endregion
	
	#region LEVEL_CLEARED
	
	/// <summary>
	/// Skips loading while levelPatch and whiteTabBtnActive are both set. Otherwise it unloads
	/// popup images first and then loads the level-cleared set.
	/// </summary>
	public void loadLevelClearedPopUpImages()
	{
		
		
		
		
		if(levelPatch != null && whiteTabBtnActive != null )
			return;
		unloadPopUpImages();
		titleText = Resources.Load("TeenPatti/LevelCleared/Level_Cleared-Rib") as Texture2D;
		levelPatch = Resources.Load("TeenPatti/LevelCleared/Level_Cleared BG") as Texture2D;
		whiteTabBtnNormal = Resources.Load("TeenPatti/LevelCleared/Fb_Normal") as Texture2D;
		whiteTabBtnActive = Resources.Load("TeenPatti/LevelCleared/Fb_Press") as Texture2D;
		redButtonNormal = Resources.Load("TeenPatti/TableList/JoinTable") as Texture2D;
		redButtonActive = Resources.Load("TeenPatti/TableList/JoinTable_Press") as Texture2D;
		transparentImage = Resources.Load("TeenPatti/CommonPopUp/transparentImage") as Texture2D;
	}
	
	#endregion LEVEL_CLEARED
	
	#region INVITE_TO_PLAY
	
	/// <summary>
	/// No guard, so these three textures load again on every call.
	/// </summary>
	private void loadInviteToPlayPopUpImages()
	{
		inviteToPlayPopUpBG = Resources.Load(INVITE_TO_PLAY_PATH + "inviteToPlayPopUpBG") as Texture2D;
		joinBtnNormal = Resources.Load(INVITE_TO_PLAY_PATH + "joinBtnNormal") as Texture2D;
		joinBtnActive = Resources.Load(INVITE_TO_PLAY_PATH + "joinBtnActive") as Texture2D;
	}
	
	#endregion INVITE_TO_PLAY
	
	#region AUTOPOP_ADD_BUDDY
	
	/// <summary>
	/// whiteBoard and priceBanner are filled only when empty. A texture already placed there, such
	/// as the profile loader's whiteBoard, is kept.
	/// </summary>
	public void loadIngamePopUpImages()
	{

		if(whiteBoard==null)
			whiteBoard = Resources.Load(IN_GAME_POP_UP_PATH + "AddBuddyPopUp/addBuddyPopUpBG") as Texture2D;
		if(priceBanner==null)
			priceBanner = Resources.Load(IN_GAME_POP_UP_PATH + "AddBuddyPopUp/StarMark") as Texture2D;						
		// Returns when all four add-buddy textures are present. Otherwise it unloads popup images
		// and loads the set again.
		if(levelPatch != null && transparentImage != null && playerProfileBGInPopUps != null && logoImage != null)
			return;

		unloadPopUpImages();
		if(invitation != null)
		{
			// When an invitation is pending, the inviter's face loads in a coroutine alongside the
			// textures below.
			StartCoroutine(loadInviteePlayerFace(invitation.userWhoInvited));
		}
		levelPatch = Resources.Load(IN_GAME_POP_UP_PATH + "AddBuddyPopUp/StarMark") as Texture2D;
		logoImage = Resources.Load(IN_GAME_POP_UP_PATH + "AddBuddyPopUp/RedStrip") as Texture2D;
		playerProfileBGInPopUps = Resources.Load(IN_GAME_POP_UP_PATH + "AddBuddyPopUp/ProfilePicFrame") as Texture2D;
		redButtonNormal = Resources.Load("TeenPatti/TableList/JoinTable") as Texture2D;
		redButtonActive = Resources.Load("TeenPatti/TableList/JoinTable_Press") as Texture2D;
		transparentImage = Resources.Load("TeenPatti/CommonPopUp/transparentImage") as Texture2D;
		
		
	}
	
	#endregion AUTOPOP_ADD_BUDDY
	
	#region CUSTOMIZE_PRIVATE_TABLE
	
	/// <summary>
	/// Fills the private-table textures and reads the current big blind and speed from
	/// sessionDetail.config. A non-null textureArray and onOffButtonBG count as already loaded.
	/// </summary>
	private void loadCustomizePrivateTable()
	{
		if(textureArray != null && onOffButtonBG != null)
			return;
		
		// Nine slots are allocated, and indexes 0 to 7 are filled below. textureArray is also used
		// by the daily bonus loader, which checks it for null.
		textureArray = new Texture2D[9];
		privateTableBigBlind = sessionDetail.config.bigBlind;
		isFastTable = sessionDetail.config.speed.Equals("fast");
		
		// progress is the matching blind's index divided by the number of blind types. Index 2 of
		// 5 gives 0.4. With no match progress is unchanged, and with several matches the last one
		// wins.
		for (int i = 0; i < bigBlindTypes.Count; i++)
		{
			if(privateTableBigBlind == bigBlindTypes[i])
			{
				progress = (float)i/(float)bigBlindTypes.Count;
				Debug.Log(i + ":" +progress);
				Debug.Log(privateTableBigBlind + ":" + bigBlindTypes[i]);
			}			
		}
		titleText = Resources.Load(ONLINE_FRIENDS_PATH + "RedStrip") as Texture2D;
		textureArray[0] = Resources.Load(LOBBY_PATH + "bg-create-table") as Texture2D;
		textureArray[1] = Resources.Load(TABLE_LIST_PATH + "Fast") as Texture2D;
		textureArray[2] = Resources.Load(TABLE_LIST_PATH + "Fast_Press") as Texture2D;
		textureArray[3] = Resources.Load(TABLE_LIST_PATH + "Slow") as Texture2D;
		textureArray[4] = Resources.Load(TABLE_LIST_PATH + "Slow_Press") as Texture2D;		
		textureArray[5] = Resources.Load(TAKE_SEAT_PATH + "SlideBar_Base") as Texture2D;
		textureArray[6] = Resources.Load(TAKE_SEAT_PATH + "SlideBar_Depth") as Texture2D;
		textureArray[7] = Resources.Load(TAKE_SEAT_PATH + "BlueBar") as Texture2D;
		
		onOffButtonBG = Resources.Load(TABLE_LIST_PATH + "FastSlow_Base") as Texture2D;
		selectBtnNormal = Resources.Load(LOBBY_PATH + "onlineFriendNormal") as Texture2D;
		selectBtnActive = Resources.Load(LOBBY_PATH + "onlineFriendActive") as Texture2D;
		whiteTabBtnNormal = Resources.Load(TAKE_SEAT_PATH + "Slider_Normal") as Texture2D;
		whiteTabBtnActive = Resources.Load(TAKE_SEAT_PATH + "Slider_Over") as Texture2D;
		// The drag thumb's track width comes from the slide-bar depth texture in slot 6.
		initDragThumb(320, 390, ((Texture)textureArray[6]).width);
	}
	
	#endregion CUSTOMIZE_PRIVATE_TABLE
	
	#region INFORM_PLAYER_NOTIFICATION
	
	/// <summary>
	/// The notification popup uses the same textures as avatar selection.
	/// </summary>
	public void loadNotificationPopUpImages()
	{
		loadAvatarSelectionImages();
	}
	
	
	#endregion INFORM_PLAYER_NOTIFICATION
	
	#region AVATAR_SELECTION
	
	/// <summary>
	/// Unloads all images on every call, with no guard, then loads whiteBoard and the logo.
	/// </summary>
	public void loadAvatarSelectionImages()
	{
		unloadAllImages();
		whiteBoard = Resources.Load(MISCELLANEOUS_PATH + "whiteBoard") as Texture2D;
		loadLogo();
	}
	
	#endregion AVATAR_SELECTION
	
	#region PLAYER_PROFILE
	
	/// <summary>
	/// Skips while the three profile textures are set. Otherwise it unloads all images, loads the
	/// profile set and rebuilds the card map.
	/// </summary>
	public void loadPlayerProfileImages()
	{
		if(playerProfileBGInPopUps != null && rowBG != null && heading != null)
		{
			return;
		}
		unloadAllImages();
		
		playerProfileBGInPopUps = Resources.Load(PLAYER_PROFILE_PATH + "WhiteBackground")as Texture2D;
		rowBG = Resources.Load(SOCIAL_PATH + "NameBoard") as Texture2D;
		heading = Resources.Load(SOCIAL_PATH + "TopBorder") as Texture2D;
		titleText = Resources.Load(ONLINE_FRIENDS_PATH + "RedStrip") as Texture2D;
		whiteBoard = Resources.Load(ONLINE_FRIENDS_PATH + "OnlineFriends") as Texture2D;
		whiteTabBtnNormal = Resources.Load(PLAYER_PROFILE_PATH + "MuBuddiesButton") as Texture2D;
		whiteTabBtnActive = Resources.Load(PLAYER_PROFILE_PATH + "MuBuddiesButton_Press") as Texture2D;
		priceBanner=Resources.Load(IN_GAME_POP_UP_PATH + "AddBuddyPopUp/StarMark") as Texture2D;
		
		loadCards();
	}
	
	#endregion PLAYER_PROFILE
	
	#region DAILY_BONUS
	
	/// <summary>
	/// Returns early whenever textureArray is non-null. Otherwise it fills seven daily-bonus slots,
	/// indexes 0 to 6.
	/// </summary>
	private void loadDailyBonusPopUp()
	{
		if(textureArray != null)
			return;
		
		unloadPopUpImages();
		textureArray = new Texture2D[7];
		textureArray[0] = Resources.Load(COMMON_POP_UP_PATH + "transparentImage") as Texture2D;
		textureArray[1] = Resources.Load(DAILY_BONUS_PATH + "gradiant strip") as Texture2D;
		textureArray[2] = Resources.Load(ONLINE_FRIENDS_PATH + "RedStrip") as Texture2D;
		textureArray[3] = Resources.Load(DAILY_BONUS_PATH + "all coins bg") as Texture2D;
		textureArray[4] = Resources.Load(DAILY_BONUS_PATH + "chips_bg") as Texture2D;
		textureArray[5] = Resources.Load(DAILY_BONUS_PATH + "DollarSymbol") as Texture2D;
		textureArray[6] = Resources.Load(DAILY_BONUS_PATH + "right sign") as Texture2D;
	}
	
	#endregion DAILY_BONUS
}
