/*
 * Draws immediate-mode Unity GUI screens and popups for the lobby and table: the achievement
 * board, a player profile popup with Add Buddy or gift buttons, avatar selection on a swipe list,
 * the incoming buddy request window and a chat popup. Every method redraws its whole layout on
 * each call and learns about clicks from the return value of GUI.Button, so actions run inside
 * those if-blocks. They all reuse the shared commonButtonStyle and commonClickButtonStyle objects,
 * so each draw sets every style field it depends on before using it. Screen changes happen by
 * assigning the currentGUIMethod delegate or clearing flags such as isAddBuddyPopUp and
 * isAcceptBuddyWindow. Server requests go through Poller.sendMesg with JSON text built by string
 * concatenation, and analytics go through FlurryEvent.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// This is the  main controller for TeenPatti game.
/// and entry point for initializing different UI screem.
/// </summary>
public partial class BRIVETO_MainMenu : MonoBehaviour
{
	/// <summary>
	/// Draws the achievement list.
	/// </summary>
	public void drawAchievementList ()
	{
		
		// Centers the texture with (SCREEN_WIDTH - width) / 2; for example, a screen width of 1024
		// and a texture width of 800 give x = 112.
		GUI.DrawTexture (new Rect ((SCREEN_WIDTH-cardsBG.width)/2, (SCREEN_HEIGHT-cardsBG.height)/2, cardsBG.width, cardsBG.height), cardsBG);
		GUI.DrawTexture (new Rect ((SCREEN_WIDTH-whiteBoard.width)/2, 20, whiteBoard.width, whiteBoard.height), whiteBoard);
		GUI.DrawTexture (new Rect ((SCREEN_WIDTH-cardAndCoinImage.width)/2, 100, cardAndCoinImage.width, cardAndCoinImage.height), cardAndCoinImage);
		int titleTextRectPosX = (SCREEN_WIDTH - titleText.width) / 2-5;
		int titleTextRectPosY = 35;
		// These style changes stay on the shared object after this method returns, which is why
		// every other popup sets its own text color, size, background and alignment again.
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		GUI.DrawTexture (new Rect (titleTextRectPosX, titleTextRectPosY, titleText.width, titleText.height), titleText);
		GUI.Label (new Rect (titleTextRectPosX + 25, titleTextRectPosY, titleText.width, titleText.height), getString ("ACHIEVEMENT", preferedLanguage), commonButtonStyle);
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		// (SCREEN_WIDTH + titleText.width) / 2 is the right edge of the centered title, so the
		// close button sits inside that edge, 10 pixels in from it.
		titleTextRectPosX = (SCREEN_WIDTH + titleText.width) / 2 - closePopUpNormal.width-10;
		titleTextRectPosY = 33;
		int closeButtonOffset = 10;
		// Closing destroys the swipe container and returns to the lobby. The second, unstyled
		// button repeats the same actions and widens the clickable area by closeButtonOffset on
		// every side, making it 20 pixels wider and taller than the icon.
		if (GUI.Button (new Rect (titleTextRectPosX, titleTextRectPosY, closePopUpNormal.width, closePopUpNormal.height), string.Empty, commonClickButtonStyle)) {
			destroySwipeList ();
			currentGUIMethod = CreateLobbyUI;
			Sound.playCloseButtonClicked();
		}
		if (GUI.Button (new Rect (titleTextRectPosX - closeButtonOffset, titleTextRectPosY - closeButtonOffset, closePopUpNormal.width + closeButtonOffset * 2, closePopUpNormal.height + closeButtonOffset * 2), string.Empty, new GUIStyle ())) {
			currentGUIMethod = CreateLobbyUI;
			destroySwipeList ();
			Sound.playCloseButtonClicked();
		}
	}
	/// <summary>
	/// Adds the buddy pop up.
	/// </summary>
	public void AddBuddyPopUp ()
	{
		// addBuddy holds the profile to show; with no profile nothing is drawn.
		if (addBuddy == null) {
			return;
		}
		// Images are requested before the whiteBoard check, so the popup is skipped until that
		// texture is available.
		loadIngamePopUpImages ();

		// isSelf picks both the avatar source and whether the bottom button offers a gift instead
		// of Add Buddy.
		bool isSelf = sessionDetail.userId.Equals (addBuddy.userId); 
		if (whiteBoard == null) {
			return;
		}

		// Rects inside the group are relative to its origin until the matching EndGroup. The group
		// starts 10 pixels above the bottom of the logo bar drawn later.
		GUI.BeginGroup (new Rect ((SCREEN_WIDTH - whiteBoard.width) / 2, logoImage.height - 10, whiteBoard.width, whiteBoard.height), whiteBoard);
		int yOffset = 15;
		int xOffset = 15;
		GUI.DrawTexture (new Rect (xOffset, yOffset, playerProfileBGInPopUps.width, playerProfileBGInPopUps.height), playerProfileBGInPopUps);
		// The avatar is the player's own image, a cached face keyed by user id, or no background
		// when none is cached.
		if (isSelf) {
			commonButtonStyle.normal.background = playerProfileImage;
		} else if (pokerFaces.ContainsKey (addBuddy.userId)) {
			commonButtonStyle.normal.background = pokerFaces [addBuddy.userId];
		} else {
			commonButtonStyle.normal.background = null;
		}
		GUI.Label (new Rect (xOffset, yOffset, playerProfileBGInPopUps.width, playerProfileBGInPopUps.height), string.Empty, commonButtonStyle);
                                        
		xOffset = 85;
		yOffset = 105;
		commonButtonStyle.fontSize = 16;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		GUI.DrawTexture (new Rect (xOffset, yOffset, priceBanner.width, priceBanner.height), priceBanner);
		commonButtonStyle.normal.background = null;
		// The level number starts at the banner's midpoint and fills only its right half.
		GUI.Label (new Rect ((xOffset + priceBanner.width / 2), yOffset, 
		           priceBanner.width / 2, priceBanner.height), addBuddy.levelNo.ToString (), commonButtonStyle);

		commonButtonStyle.fontSize = 20;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		int textStartPosX = 235;
		int btnWidth = 200;
		int BtnHeight = 30;
		// GUIPosY is the row index, and each row sits at yOffset + 30 * GUIPosY; for example, the
		// third row (GUIPosY 2) is at 15 + 60 = 75.
		int GUIPosY = 0;
		xOffset = 140;
		yOffset = 15;
		GUI.Label (new Rect (xOffset, yOffset + BtnHeight * GUIPosY, btnWidth, BtnHeight), 
		           limitName (addBuddy.name, MAX_NAME_LENGTH), commonButtonStyle);
		commonButtonStyle.fontSize = 18;
		GUIPosY++;
		GUI.Label (new Rect (xOffset, yOffset + BtnHeight * GUIPosY, btnWidth, BtnHeight), 
		           getString ("Chips In Hand:", preferedLanguage) + formatAmount (addBuddy.chipsInhand), commonButtonStyle);
		GUIPosY++;
		GUI.Label (new Rect (xOffset, yOffset + BtnHeight * GUIPosY, btnWidth, BtnHeight), 
		           getString ("Hands Played: ", preferedLanguage) + addBuddy.handsPlayed, commonButtonStyle);
		GUIPosY++;
		GUI.Label (new Rect (xOffset, yOffset + BtnHeight * GUIPosY, btnWidth, BtnHeight), 
		           getString ("Tournaments: ", preferedLanguage) + addBuddy.sitNGoPlayed, commonButtonStyle);
		GUIPosY++;
		GUI.Label (new Rect (xOffset, yOffset + BtnHeight * GUIPosY, btnWidth, BtnHeight), 
		           getString ("Highest Win: ", preferedLanguage) + formatAmount (addBuddy.highestWin), commonButtonStyle);
		// The Best Hand row is added only for a non-empty hand. drawBestHand draws the cards at x
		// 235 on that same row, to the right of the label.
		if (addBuddy.highestHand != null && addBuddy.highestHand.Length > 0) {
			GUIPosY++;
			GUI.Label (new Rect (xOffset, yOffset + BtnHeight * GUIPosY, btnWidth, BtnHeight), 
			           getString ("Best Hand: ", preferedLanguage), commonButtonStyle);
			drawBestHand (textStartPosX, yOffset + BtnHeight * GUIPosY, commonButtonStyle.fontSize, addBuddy.highestHand);
		}
		
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		int addBuddyBtnWidth = redButtonNormal.width;
		// The texture width is overwritten, so the button is always 120 pixels wide.
		addBuddyBtnWidth = 120;
		commonClickButtonStyle.fontSize = 20;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		
		xOffset = 10;
		// The bottom button takes the y of the last stats row, 15 + 30 * 4 = 135, or 165 when the
		// Best Hand row was added. Its x of 10 keeps it left of the labels at 140.
		yOffset += BtnHeight * GUIPosY;
		// Add Buddy is offered only when this player has a nonzero seat number, the profile is
		// someone else's, and that user id is not already in registeredFriend.
		bool showAddBuddy = gameState.thisPlayerSeatNo != 0 && !isSelf
			&& (registeredFriend.Count == 0 || !registeredFriend.ContainsKey (addBuddy.userId));
		if (showAddBuddy) {
			// A guest login gets no Add Buddy button at all. Otherwise a click closes the popup
			// and sends a "buddy request" carrying the target user id.
			if (!guest.lastLoginType.Equals (guestLoginText) && GUI.Button (
				new Rect (xOffset, yOffset, addBuddyBtnWidth, redButtonNormal.height), getString ("Add Buddy", preferedLanguage), commonClickButtonStyle)) {
				isAddBuddyPopUp = false;
				string arg = "{\"userId\":\"" + addBuddy.userId + "\"}";
				Poller.sendMesg ("buddy request", arg);
				Sound.playCommonButtonClicked();
			}
		} else {
			// This branch covers your own profile ("Buy Gift") and players the Add Buddy rule
			// excluded ("Send Gift"). Both close the profile, open the gift shop and reset
			// isIconsLoaded.
			string str1="Send Gift";
			if (isSelf)
				str1= "Buy Gift";
			if (GUI.Button (new Rect (xOffset, yOffset, addBuddyBtnWidth, redButtonNormal.height), getString(str1, preferedLanguage), commonClickButtonStyle)) {
				isAddBuddyPopUp = false;
				giftShopOpen = true;
				isIconsLoaded = false;
				Sound.playCommonButtonClicked();
			}
		}

		GUI.EndGroup ();

		// The title bar is drawn after EndGroup, in screen coordinates, and appears above the
		// group because it is drawn later.
		int titleTextRectPosX = (SCREEN_WIDTH - logoImage.width) / 2 - 5;
		int titleTextRectPosY = 0;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize = 30;
		GUI.DrawTexture (new Rect (titleTextRectPosX, titleTextRectPosY, logoImage.width, logoImage.height), logoImage);
		commonButtonStyle.normal.background = null;
		GUI.Label (new Rect (titleTextRectPosX + 25, titleTextRectPosY, logoImage.width, logoImage.height)
		           , getString ("Player Profile", preferedLanguage), commonButtonStyle);
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		titleTextRectPosX = (SCREEN_WIDTH + logoImage.width) / 2 - closePopUpNormal.width;
		// Centers the close icon vertically in the logo bar, then raises it 4 pixels.
		titleTextRectPosY = titleTextRectPosY + (logoImage.height - closePopUpNormal.height) / 2 - 4;
		int closeButtonOffset = 10;
		if (GUI.Button (new Rect (titleTextRectPosX, titleTextRectPosY, closePopUpNormal.width, closePopUpNormal.height), string.Empty, commonClickButtonStyle)) {
			isAddBuddyPopUp = false;
			Sound.playCloseButtonClicked();
		}
		// An invisible, larger hit area around the close icon has the same effect as the icon
		// itself.
		if (GUI.Button (new Rect (titleTextRectPosX - closeButtonOffset, titleTextRectPosY - closeButtonOffset, closePopUpNormal.width + closeButtonOffset * 2, closePopUpNormal.height + closeButtonOffset * 2), string.Empty, GUIStyle.none)) {
			isAddBuddyPopUp = false;
			Sound.playCloseButtonClicked();
		}
	}
	/// <summary>
	/// Determines whether the last login was through Facebook.
	/// </summary>
	/// <returns><c>true</c> if the last login was through Facebook; otherwise, <c>false</c>.</returns>
	public static bool isFBLogin ()
	{
		// Static, so it reads only the static guest record and the Facebook login text.
		return guest.lastLoginType.Equals (facebookLoginText);
	}
	/// <summary>
	/// Destroies the swipe list.
	/// </summary>
	private void destroySwipeList ()
	{
		// Removes the swipe list by looking up its tag, so this works without keeping a reference
		// from createSwipeList.
		Destroy (GameObject.FindGameObjectWithTag ("SwipeContainer"));
	}
	/// <summary>
	/// Createses the swipe list.
	/// </summary>
	/// <param name="count">Count.</param>
	private void createSwipeList (int count)
	{
		// Loads the prefab from a Resources path, instantiates it, and asks its SwipeElement to
		// build count entries.
		GameObject swipeContainer = (GameObject)Instantiate (Resources.Load ("TeenPatti/Prefab/SwipeContainer"));
		swipeContainer.gameObject.GetComponent<SwipeElement> ().createSwipeElementList (count);
	}
	/// <summary>
	/// Shows the avatar selection screen.
	/// </summary>
	public  void showAvatarSelectionScreen ()
	{
		// Ten avatars, plus one extra entry for Facebook logins. The submit handler maps that last
		// index to avatar id -1.
		int numberOfElements = 10;
		if (isFBLogin ())
			numberOfElements++;
		createSwipeList (numberOfElements);
		
		// The screen to return to must be saved before currentGUIMethod is overwritten; submit
		// uses it to go back to the settings screen.
		previousMethod = currentGUIMethod;
		currentGUIMethod = playerAvatarSelectionScreen;
		FlurryEvent.windowName = FlurryEvent.AVATAR_SELECTION_SCREEN;
		loadPlayerAvatarSelectionImages ();
		SwipeSettingGUI.loadAvatarSelectionResources ();
	}
	/// <summary>
	/// Players the avatar selection screen.
	/// </summary>
	public void playerAvatarSelectionScreen ()
	{
		// Name entry appears only on a first-time login that did not come from settings and is not
		// a Facebook login.
		bool isFirstLogin = sessionDetail.firstTimeLogin && (previousMethod != SettingScreenUI) && !guest.lastLoginType.Equals (facebookLoginText);
		GUI.DrawTexture (new Rect ((SCREEN_WIDTH - titleText.width) / 2, 30, titleText.width, titleText.height), titleText);
		GUI.DrawTexture (new Rect ((SCREEN_WIDTH - cardsBG.width) / 2, (SCREEN_HEIGHT - cardsBG.height) / 2, cardsBG.width, cardsBG.height), cardsBG);
		GUI.DrawTexture (new Rect ((SCREEN_WIDTH - glowBtn.width) / 2 - 10, 40, glowBtn.width, glowBtn.height), glowBtn);
		if (isFirstLogin) {
			editableText = inputBox (editableText, (SCREEN_WIDTH - textField.width) / 2,
			                         435, textField.width, textField.height, false, TextAnchor.MiddleCenter, null, DEFAULT_USER_NAME_TEXT);
		}
		commonClickButtonStyle.fontSize = 24;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.normal.background = blackButtonNormal;
		commonClickButtonStyle.active.background = blackButtonActive;
		if (GUI.Button (new Rect ((SCREEN_WIDTH - blackButtonNormal.width) / 2, 550, blackButtonNormal.width, blackButtonNormal.height), getString ("Submit", preferedLanguage), commonClickButtonStyle)) {
			if (isFirstLogin) {
				// An empty name or the placeholder text becomes "Guest". The name is then trimmed,
				// stored in the session and sent through changeName.
				if (string.IsNullOrEmpty (editableText) || editableText.Equals ("Enter Your Name")) {
					editableText = "Guest";
				}
				editableText = editableText.Trim ();
				sessionDetail.name = editableText;
				changeName (editableText);
			}
			// For a Facebook login, the last swipe position stores -1. For example, if
			// NumberOfLevel is 11 and currentValue is 10, -1 is stored; any other position is
			// stored as the avatar id.
			if (isFBLogin () && SwipeControl.currentValue == SwipeControl.SharedInstance.NumberOfLevel - 1) {
				sessionDetail.playerAvtarId = -1;
			} else {
				sessionDetail.playerAvtarId = SwipeControl.currentValue;
			}
			// The face and avatar are refreshed only after playerAvtarId is set, so both use the
			// new id.
			updateDefaultPokerFace ();
			setPlayerAvatar (sessionDetail.playerAvtarId);
			// Returns to settings when opened from there, otherwise to the lobby, then removes the
			// swipe list and logs the chosen id.
			if (previousMethod == SettingScreenUI) {
				currentGUIMethod = previousMethod;
			} else
				currentGUIMethod = CreateLobbyUI;
			destroySwipeList ();
			Dictionary<string, string> selectedAvatar = new Dictionary<string, string> ();
			selectedAvatar.Add ("Avatar_Selected", sessionDetail.playerAvtarId.ToString ());
			FlurryEvent.logEventWithParameters (FlurryEvent.windowName + FlurryEvent.AVATAR_SELECTED, selectedAvatar);
			Sound.playCommonButtonClicked();
		}
	}
	/// <summary>
	/// This method will display when ever some one will send buddy request
	/// </summary>
	private void acceptBuddyWindow ()
	{
		// With no pending requests the window is not drawn.
		if (gameState.buddyRequests == null || gameState.buddyRequests.Count == 0) {
			return;
		}
		
		loadIngamePopUpImages ();
		// While the exit-game popup is open, the controls drawn after this line ignore input.
		GUI.enabled = !isExitGamePopUp;
		// Only the newest request, the last in the list, is shown. Once it is removed, a later
		// call shows the one before it.
		int requestIndex = gameState.buddyRequests.Count - 1;
		int xOffset = 0;
		int yOffset = 0;
		int btnWidth = 105;
		int btnHeight = 105;
		int groupBoxWidth = 335;
		int groupBoxHeight = 230;
		GUI.BeginGroup (new Rect ((SCREEN_WIDTH - groupBoxWidth) / 2,
		                         logoImage.height - 10, groupBoxWidth, groupBoxHeight));
		GUI.DrawTexture (new Rect (xOffset, yOffset, groupBoxWidth, groupBoxHeight)
		                 , whiteBoard);
		
		Texture2D profileToUse = defaultPlayerProfile;
		string buddyRequestId = gameState.buddyRequests [requestIndex].userId;
		
		if (buddyRequestId.Equals (sessionDetail.userId)) {
			profileToUse = playerProfileImage;
		} else {
			if (pokerFaces.ContainsKey (buddyRequestId)) {
				profileToUse = pokerFaces [buddyRequestId];
			} else {
				profileToUse = defaultPlayerProfile;
			}
		}

		xOffset = 15;
		yOffset = 15;
		GUI.DrawTexture (new Rect (xOffset, yOffset, btnWidth, btnHeight), profileToUse);
		commonButtonStyle.alignment = TextAnchor.UpperLeft;
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.normal.background = null;

		xOffset = 140;
		btnHeight = 30;
		GUI.Label (new Rect (xOffset, yOffset, btnWidth, btnHeight), 
		           gameState.buddyRequests [requestIndex].name, commonButtonStyle);
		commonButtonStyle.fontSize = 20;
		yOffset = 50;
		btnWidth = 160;
		commonButtonStyle.normal.textColor = Color.grey;
		// Word wrap is turned on for this one label and off again right after, so later users of
		// the shared style do not wrap.
		commonButtonStyle.wordWrap = true;
		GUI.Label (new Rect (xOffset, yOffset, btnWidth, btnHeight), 
		           "wants to add you as a buddy", commonButtonStyle);
		commonButtonStyle.wordWrap = false;
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;

		xOffset = 20;
		yOffset = 150;
		btnWidth = redButtonNormal.width;
		btnHeight = redButtonNormal.height;
		commonClickButtonStyle.fontSize = 20;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		
		// Reject and Accept both remove this request, clear isAcceptBuddyWindow, notify the server
		// and log the action.
		if (GUI.Button (new Rect (xOffset, yOffset, btnWidth, btnHeight), getString ("Reject", preferedLanguage), commonClickButtonStyle)) {
			rejectRequest (requestIndex);
			Sound.playCommonButtonClicked();
		}
		xOffset = 180;
		
		if (GUI.Button (new Rect (xOffset, yOffset, btnWidth, btnHeight), getString ("Accept", preferedLanguage), commonClickButtonStyle)) {
			acceptRequest (requestIndex);
			Sound.playCommonButtonClicked();
		}
		
		GUI.EndGroup ();
		
		xOffset = (SCREEN_WIDTH - logoImage.width) / 2 - 5;
		yOffset = 0;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize = 26;
		GUI.DrawTexture (new Rect (xOffset, yOffset, logoImage.width, logoImage.height), logoImage);
		commonButtonStyle.normal.background = null;
		GUI.Label (new Rect (xOffset + 15, yOffset, logoImage.width, logoImage.height)
		           , getString ("NEW BUDDY REQUEST", preferedLanguage), commonButtonStyle);
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		xOffset = (SCREEN_WIDTH + logoImage.width) / 2 - closePopUpNormal.width;
		yOffset = yOffset + (logoImage.height - closePopUpNormal.height) / 2 - 4;
		int closeButtonOffset = 10;
		// Closing the window is treated the same as rejecting the request.
		if (GUI.Button (new Rect (xOffset, yOffset, closePopUpNormal.width, closePopUpNormal.height), string.Empty, commonClickButtonStyle)) {
			rejectRequest (requestIndex);
			Sound.playCloseButtonClicked();
		}
		if (GUI.Button (new Rect (xOffset - closeButtonOffset, yOffset - closeButtonOffset, closePopUpNormal.width + closeButtonOffset * 2, closePopUpNormal.height + closeButtonOffset * 2), string.Empty, GUIStyle.none)) {
			rejectRequest (requestIndex);
			Sound.playCloseButtonClicked();
		}
	}
	/// <summary>
	/// /Rejectes the request.
	/// </summary>
	/// <param name="buddyIndex">Buddy index.</param>
	private void rejectRequest (int buddyIndex)
	{
		// The user id is read before the removal, while the index still points at this request.
		// Remove deletes the first element equal to it.
		string arg = "{\"userId\":\"" + gameState.buddyRequests [buddyIndex].userId + "\"}";
		gameState.buddyRequests.Remove (gameState.buddyRequests [buddyIndex]);
		isAcceptBuddyWindow = false;
		Poller.sendMesg ("buddy rejected", arg);
		Dictionary<string, string> parameter = new Dictionary<string, string> ();
		parameter.Add (FlurryEvent.ACTION, FlurryEvent.REJECTED);
		logFlurryEvent (parameter);
	}
	/// <summary>
	/// Accepts the request.
	/// </summary>
	/// <param name="buddyIndex">Buddy index.</param>
	private void acceptRequest (int buddyIndex)
	{
		string arg = "{\"userId\":\"" + gameState.buddyRequests [buddyIndex].userId + "\"}";
		// Same order as in rejectRequest: build the argument first, then remove the entry.
		gameState.buddyRequests.Remove (gameState.buddyRequests [buddyIndex]);
		Poller.sendMesg ("buddy accepted", arg);
		isAcceptBuddyWindow = false;
		Dictionary<string, string> parameter = new Dictionary<string, string> ();
		parameter.Add (FlurryEvent.ACTION, FlurryEvent.ACCEPTED);
		logFlurryEvent (parameter);

		
	}
	/// <summary>
	/// Logs the flurry event.
	/// </summary>
	/// <param name="parameter">Parameter.</param>
	private void logFlurryEvent (Dictionary<string, string> parameter)
	{
		// The event name is the current window name with the buddy-request suffix; the parameter
		// records accepted or rejected.
		FlurryEvent.logEventWithParameters (FlurryEvent.windowName + FlurryEvent.BUDDY_REQUEST, parameter);
	}
	/// <summary>
	/// Draws the chat pop up.
	/// </summary>
	private void chatPopUpVisible ()
	{
		loadChatPopUpImages ();
		int xOffset = 0, yOffset = 0;
		int groupWidth = whiteBoard.width;
		int groupHeight = whiteBoard.height;
		// The chat panel is placed at the fixed screen position (635, 65), not computed from
		// SCREEN_WIDTH.
		GUI.BeginGroup (new Rect (635, 65, groupWidth, groupHeight));
		GUI.DrawTexture (new Rect (xOffset, yOffset, groupWidth, groupHeight), whiteBoard);
		commonButtonStyle.normal.background = null;
		commonClickButtonStyle.fontSize = 16;
		commonButtonStyle.fontSize = 16;
		commonButtonStyle.normal.textColor = Color.gray;
		commonClickButtonStyle.normal.textColor = Color.gray;
		commonClickButtonStyle.normal.background = null;
		commonClickButtonStyle.active.background = chatInputArea;
		commonClickButtonStyle.alignment = TextAnchor.MiddleLeft;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		commonClickButtonStyle.wordWrap = true;
		int chatHeight = chatInputArea.height;
		int chatBarWidth = bottomBar.width;
		
		GUI.BeginGroup (new Rect (xOffset, yOffset, chatBarWidth, chatHeight));

		commonButtonStyle.wordWrap = true;
		// The text area keeps at most 200 characters, and its contents are stored back in the
		// playerChatInput field on every call.
		playerChatInput = GUI.TextArea (new Rect (0, 0, chatBarWidth, chatHeight), playerChatInput, 200, commonButtonStyle);

		commonButtonStyle.wordWrap = false;

		GUI.DrawTexture (new Rect (5, chatHeight - bottomBar.height, bottomBar.width, bottomBar.height), bottomBar);
		commonButtonStyle.normal.background = sendButtonNormal;

		GUI.EndGroup ();
		// The inner group has ended, so this send button is positioned relative to the outer
		// panel. When getEnterKey returns true, the || short-circuits and the button is not drawn
		// on that call.
		if (getEnterKey () || GUI.Button (new Rect (
			                                   chatInputArea.width - sendButtonNormal.width * 3 / 2,
			                                   (chatHeight - sendButtonNormal.height) / 2, 
			                                   sendButtonNormal.width, sendButtonNormal.height), string.Empty, commonButtonStyle)) {
			sendChat (playerChatInput);
		}
		// Each canned message row is an invisible button with a label 10 pixels to its right. Row
		// i sits at chatHeight * i + 50; for example, a height of 40 puts row 2 at y 130.
		for (int i = 0; i < customChatMessages.Length; i++) {

			if (GUI.Button (new Rect (0, chatHeight * i + 50, chatInputArea.width, chatInputArea.height), string.Empty, commonClickButtonStyle)) {
				sendChat (getString (customChatMessages [i], preferedLanguage));
			}
			GUI.Label (new Rect (10, chatHeight * i + 50, chatInputArea.width, chatInputArea.height), getString (customChatMessages [i], preferedLanguage), commonClickButtonStyle);
		}
		// The click style is left word-wrapped after this popup.
		commonClickButtonStyle.wordWrap = true;
		GUI.EndGroup ();
	}
	/// <summary>
	/// Sends the chat.
	/// </summary>
	/// <param name="playerChatInput">Player chat input.</param>
	private void sendChat (string playerChatInput)
	{

		// Input that is empty or only whitespace is ignored after trimming.
		playerChatInput = playerChatInput.Trim ();
		if (playerChatInput != string.Empty) {
			string json = "send mesg";
			// The message is escaped before it is put into the JSON, with a newline at the end.
			string arg = "{\"mesg\":\"" + playerChatInput.Replace ("\\", "\\\\").Replace ("\"", "\\\"") + "\\n\"}";
			Poller.sendMesg (json, arg);
			// The parameter hides the field, so this.playerChatInput is needed to clear the stored
			// input; isChat = false then closes the chat.
			this.playerChatInput = string.Empty;
			isChat = false;
			FlurryEvent.logEvent (FlurryEvent.windowName + FlurryEvent.GAME_CHAT);
			Sound.playCommonButtonClicked();
		}
	}
}
