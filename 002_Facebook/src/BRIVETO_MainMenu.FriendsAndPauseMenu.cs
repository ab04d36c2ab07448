/*
 * Draws Unity immediate-mode GUI screens for friend lists, achievement and new-buddy popups, a
 * general notification popup, the online friends screen and the in-game pause menu; each GUI call
 * both draws and reports clicks for the current event. The methods share commonButtonStyle and
 * commonClickButtonStyle and overwrite their font size, colours, alignment and backgrounds, so
 * each method sets the fields it needs before drawing. Friend rows pick an avatar the same way
 * each time: a non-negative playerAvtarId indexes avatarImages, -1 uses a Facebook picture cached
 * in friendFaces by URL, and any other value keeps defaultPlayerProfile. Timed popups clear their
 * own state once they expire. Clicks send server messages through Poller.sendMesg, log through
 * FlurryEvent, or switch screens by assigning currentGUIMethod.
 */
using System;
using UnityEngine;
using LitJson;


public partial class BRIVETO_MainMenu : MonoBehaviour
{
    /// <summary>
    /// Draws one row per entry of registeredFriend, each in a group at y = index * (columnHeight +
    /// gapBtwRow); with columnHeight 90 and gap 0, the third row sits at y = 180. The width and
    /// height arguments are overwritten with 60 for the avatar and labels.
    /// </summary>
    private void showRegisteredFriend(float width, float height, float columnWidth, float columnHeight, float gapBtwRow) {
		string name = "sachet";
		int playerAvtarId = -2;
		string tempFaceBookId = null;
		string convertedAmount = "10155";
		string sendText = "Send Chips";
        // index is a class field that showOnlineFriend also uses, so it is reset here so the first
        // row starts at the top.
        index = 0;
		foreach (Buddy b in registeredFriend.Values) {
			GUI.BeginGroup (new Rect (0, index * (columnHeight + gapBtwRow), columnWidth, columnHeight));
			// Only even rows get the rowBG texture, so rows 0, 2, 4 are striped and odd rows stay
			// bare.
			if (index%2 == 0) {               
				GUI.DrawTexture(new Rect((columnWidth - rowBG.width)/2, 0, rowBG.width, rowBG.height), rowBG);
			}
			name = b.name;
			playerAvtarId = b.playerAvtarId;		
			tempFaceBookId = b.facebookId;
            convertedAmount = "$ " + formatAmount(b.chipsInHand);
			width = 60f;
			height = 60f;
			
			Texture2D player = defaultPlayerProfile;
			if (playerAvtarId > -1){
				player = avatarImages[playerAvtarId];
			} else if (playerAvtarId == -1) {
				string url = getFBProfilePicURL(tempFaceBookId);
				if (url!=null && friendFaces!=null && friendFaces.ContainsKey(url)){
					player = friendFaces[url];
				}else if (url!=null && !faceUrls.Contains(url)){
					StartCoroutine(loadFriendFaces(url));
				}
			}
			GUI.DrawTexture (new Rect (50, (columnHeight - height)/2, width, height), player);
            GUI.enabled = !isExitGamePopUp && !chipGiftRecievedUserIds.Contains(b.userId);
            if (GUI.Button(new Rect(700, (columnHeight - redButtonNormal.height)/2, redButtonNormal.width, redButtonNormal.height), getString(sendText, preferedLanguage), commonClickButtonStyle))
            {
                Sound.playCommonButtonClicked();
                sendChipGifts(-1L, b.userId);
            }
            commonButtonStyle.fontSize = 24;
			GUI.Label(new Rect(135,0,width,columnHeight), getString(name, preferedLanguage),commonButtonStyle);
			GUI.DrawTexture(new Rect(400,(columnHeight - redChipsIcon.height)/2,redChipsIcon.width,redChipsIcon.height), redChipsIcon);
	        GUI.Label(new Rect(485, 0, width, columnHeight), getString(convertedAmount, preferedLanguage), commonButtonStyle);
			GUI.EndGroup ();
            GUI.enabled = !isExitGamePopUp;
			index++;
		}
    }
    
    /// <summary>
    /// Lists onlineBuddies for the invite-to-seat popup. Friends already seated at the table are
    /// skipped before the row is drawn, and index only advances for drawn rows, so skipped friends
    /// leave no gap.
    /// </summary>
    private void showOnlineFriend(float width, float height, float columnWidth, float columnHeight, float gapBtwRow)
    {
		string name = "sachet";
		int playerAvtarId = -2;
		string tempFaceBookId = null;
		string convertedAmount = string.Empty;
		string sendText = "Invite";
        index = 0;
		// windowName becomes the prefix of the event logged when Invite is clicked.
		FlurryEvent.windowName = FlurryEvent.INVITATION_TO_TAKE_SEAT;
		foreach (OnlineFriend of in onlineBuddies.Values) {
            if (gameState.playerSeatNo.ContainsKey(of.userId)) {
                    continue;          
            }
			GUI.BeginGroup (new Rect (0, index * (columnHeight + gapBtwRow), columnWidth, columnHeight));
			if (index%2 == 0) {               
				GUI.DrawTexture(new Rect((columnWidth - rowBG.width)/2, 0, rowBG.width, rowBG.height), rowBG);
			}
			name = of.name;
			playerAvtarId = of.playerAvtarId;		
			tempFaceBookId = of.facebookId;
			width = 60f;
			height = 60f;
			
			Texture2D player = defaultPlayerProfile;
			if (playerAvtarId > -1){
				player = avatarImages[playerAvtarId];
			} else if (playerAvtarId == -1) {
				string url = getFBProfilePicURL(tempFaceBookId);
				if (url!=null && friendFaces!=null && friendFaces.ContainsKey(url)){
					player = friendFaces[url];
				}else if (url!=null && !faceUrls.Contains(url)){
					StartCoroutine(loadFriendFaces(url));
				}
			}
			GUI.DrawTexture (new Rect (50, (columnHeight - height)/2, width, height), player);
                if (GUI.Button(new Rect(700, (columnHeight - redButtonNormal.height)/2, redButtonNormal.width, redButtonNormal.height), getString(sendText, preferedLanguage), commonClickButtonStyle))
                {
                    Sound.playCommonButtonClicked();
                    // Clicking Invite closes the invitation popup and sends the invite for
                    // seatNumberToInviteOn on the current table, with the isFastTable flag.
                    isInvitationToTakeSeatPopUp = false;
					FlurryEvent.logEvent (FlurryEvent.windowName + FlurryEvent.INVITE_TO_PLAY);
					Poller.sendMesg("invite to join table", JsonMapper.ToJson(new InvitationToTakeSeat(of.userId, seatNumberToInviteOn, tableDetail.table, isFastTable)));
                }
			commonButtonStyle.fontSize = 24;
			GUI.Label(new Rect(135,0,width,columnHeight), getString(name, preferedLanguage),commonButtonStyle);
			GUI.DrawTexture(new Rect(400,(columnHeight - redChipsIcon.height)/2,redChipsIcon.width,redChipsIcon.height), redChipsIcon);
			GUI.EndGroup ();
			GUI.enabled = !isExitGamePopUp;
			index++;
		}
    }
    
    /// <summary>
    /// Shows a freshly received achievement for at most 6 seconds after achievementRecievedTime.
    /// After that, or when there is nothing to show, newAccomplishments and textureArray are
    /// cleared and nothing is drawn.
    /// </summary>
    private void unlockAchievement()
    {
        if (newAccomplishments==null || (Time.time - achievementRecievedTime) > 6)	{
            newAccomplishments = null;
            textureArray = null;
            return;
        }
        
		// After this call the code reads textureArray[0] to textureArray[3], so the array needs at
		// least four entries.
		loadNewAchievement ();
		
		int width = 560;
		int height = 530;
		
		// Entry 1 is drawn in screen coordinates at y = 50, outside the centred 560 x 530 group
		// that holds the other three.
		GUI.DrawTexture (new Rect ((SCREEN_WIDTH - textureArray[1].width)/2, 50, textureArray[1].width, textureArray[1].height), textureArray[1]);
				
		GUI.BeginGroup (new Rect ((SCREEN_WIDTH - width)/2, 150, width, height));
				
		GUI.DrawTexture (new Rect ((width - textureArray[3].width)/2, 60, textureArray[3].width, textureArray[3].height), textureArray[3]);
		GUI.DrawTexture (new Rect ((width - textureArray[2].width)/2, 270, textureArray[2].width, textureArray[2].height), textureArray[2]);	
		
		// Entry 0 is drawn last, so it covers entries 3 and 2 wherever they overlap.
		GUI.DrawTexture (new Rect ((width - textureArray[0].width)/2, 0, textureArray[0].width, textureArray[0].height), textureArray[0]);
		
		GUI.EndGroup ();	
		
    }
    
    /// <summary>
    /// Shows the buddy-added popup for 3.5 seconds after newBuddyTimeStart, then clears newBuddy.
    /// The OK button and the close buttons clear it sooner through closeNewBuddyPopUp.
    /// </summary>
    private void newBuddyNotification()
    {
        if ((Time.time - newBuddyTimeStart) > 3.5f) {
            newBuddy = null;
            return;
        }
        
		loadIngamePopUpImages ();	
		GUI.enabled = !isExitGamePopUp;
		
		int startX = 000;
		int startY = 000;
		int notificationWidth = 105;
		int notificationHeight = 105;
		
		
		//White Background
		
		int popUpWindowWidth = 335;
		int popUpWindowHeight = 230;
		
		// The white board starts at logoImage.height - 10, so its top 10 pixels sit under the logo
		// header drawn later in this method.
		GUI.BeginGroup(new Rect ((SCREEN_WIDTH - popUpWindowWidth )/2, logoImage.height - 10, popUpWindowWidth, popUpWindowHeight));
		GUI.DrawTexture(new Rect(startX, startY, popUpWindowWidth, popUpWindowHeight), whiteBoard);
		
		Texture2D playerPicture = defaultPlayerProfile;
		string profileUserId = newBuddy.userId;
		// The picture is the player's own profile image when the new buddy is this session's user,
		// then a cached entry from pokerFaces, else the default profile.
		if (profileUserId.Equals(sessionDetail.userId)) {
			playerPicture = playerProfileImage;
		} else if (pokerFaces.ContainsKey(profileUserId)) {
	        playerPicture = pokerFaces[profileUserId];
	    } else {
	        playerPicture = defaultPlayerProfile;
	    }
		
		startX = 15;
		startY = 15;
		
		GUI.DrawTexture(new Rect(startX, startY, notificationWidth, notificationHeight), playerPicture);
		
		// These settings change the shared label style for the rest of this pass; later screens
		// set their own values.
		commonButtonStyle.alignment = TextAnchor.UpperLeft;
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.normal.background = null;
		
		startX = 140;
		notificationHeight = 30;
		
		GUI.Label(new Rect (startX, startY, notificationWidth, notificationHeight), newBuddy.name, commonButtonStyle);
		
		
		commonButtonStyle.fontSize = 20;
		startY = 50;
		notificationWidth = 160;
		commonButtonStyle.normal.textColor = Color.grey;
		commonButtonStyle.wordWrap = true;
		GUI.Label(new Rect (startX, startY, notificationWidth, notificationHeight), "is now your buddy", commonButtonStyle);
		// Word wrap is switched off again right after the label, so later labels that use the
		// shared style do not wrap.
		commonButtonStyle.wordWrap = false;
		
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		
		startX = 20;
		startY = 150;
		
		notificationWidth = redButtonNormal.width;
		notificationHeight = redButtonNormal.height;
		
		commonClickButtonStyle.fontSize = 20;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		// Centres the OK button on the 335-pixel board: a 200-pixel button starts at (335 - 200) /
		// 2 = 67. This replaces the startX of 20 set above.
		startX = (popUpWindowWidth - notificationWidth) / 2;		
		if (GUI.Button (new Rect (startX, startY, notificationWidth, notificationHeight), getString("OK", preferedLanguage), commonClickButtonStyle)) {
			closeNewBuddyPopUp ();
			Sound.playCommonButtonClicked();
		}

		GUI.EndGroup(); //end of whitePopUpWindow
		
		//Logo Notification

		startX = (SCREEN_WIDTH - logoImage.width)/2 - 4;
		startY = 000;
		
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize = 26;
		
		GUI.DrawTexture(new Rect(startX, startY, logoImage.width, logoImage.height), logoImage);
		commonButtonStyle.normal.background = null;

		GUI.Label(new Rect (startX + 15, startY, logoImage.width, logoImage.height),getString("BUDDY ADDED", preferedLanguage), commonButtonStyle);
		
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		
		// (SCREEN_WIDTH + logoImage.width) / 2 is the logo's right edge, so the close button sits
		// flush against it, vertically centred on the logo minus 5 pixels.
		startX = (SCREEN_WIDTH + logoImage.width)/2 - closePopUpNormal.width;
		startY = startY + (logoImage.height - closePopUpNormal.height)/2 - 5;
				
		if (GUI.Button(new Rect (startX, startY, closePopUpNormal.width, closePopUpNormal.height), "", commonClickButtonStyle)) {
			closeNewBuddyPopUp ();		
			Sound.playCloseButtonClicked();
		}
		
		int closeFactor = 10;
		// An invisible button 10 pixels larger on each side around the close icon widens the tap
		// area. Either button closes the popup.
		if (GUI.Button(new Rect (startX - closeFactor, startY - closeFactor, closePopUpNormal.width + (closeFactor*2), closePopUpNormal.height + (closeFactor*2)), "", GUIStyle.none)) {
			closeNewBuddyPopUp ();			
			Sound.playCloseButtonClicked();
		}	
    }
    
    /// <summary>
    /// Clearing newBuddy is what ends the popup.
    /// </summary>
    void closeNewBuddyPopUp(){
		newBuddy = null;
	}
	
	/// <summary>
	/// Draws a modal message box for notificationMessage. It returns early when there is no message
	/// or when currentGUIMethod is the reconnect screen. The delegate comparison matches on the
	/// same target and method, not on the instance.
	/// </summary>
	public void notificationPopUp(){
		
        if (string.IsNullOrEmpty(notificationMessage) || currentGUIMethod == new GUIMethod(this.reconnectScreen)) {
            return;
        }
        
		loadErrorPopUpImages();
		
		// Forces controls on, so this popup stays clickable even when an earlier screen disabled
		// the GUI.
		GUI.enabled = true;
	
		int startX = 0;
		int startY = 0;
		int panelWidth = 0;
		int panelHeight = 0;
		
		int boardWidth = 650;
		int boardHeight = 365;
		
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonButtonStyle.normal.textColor = Color.grey;
		commonButtonStyle.normal.background = null;
				
		commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
		// errorPopUpImages is used as: 0 board, 1 divider, 2 and 3 button normal and active, 4
		// header. loadErrorPopUpImages must fill at least five entries.
		commonClickButtonStyle.normal.background = errorPopUpImages[2];
		commonClickButtonStyle.active.background = errorPopUpImages[3];
		commonClickButtonStyle.fontSize = 24;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		
				
        GUI.BeginGroup(new Rect ((SCREEN_WIDTH - boardWidth)/2, (SCREEN_HEIGHT - boardHeight) / 2, boardWidth, boardHeight));
		GUI.DrawTexture(new Rect(startX, startY, boardWidth, boardHeight), errorPopUpImages[0]);
		
		startX = (boardWidth - errorPopUpImages[1].width) / 2;
		panelWidth = errorPopUpImages[1].width;
		startY = 90;

		commonButtonStyle.fontSize = 22;
		startY = 100;
		panelHeight = 140;
		
		GUI.BeginGroup(new Rect(startX, startY, panelWidth, panelHeight));
		commonButtonStyle.wordWrap = true;
		GUI.Label(new Rect (0, 0, panelWidth, panelHeight), getString(notificationMessage, preferedLanguage), commonButtonStyle);
		commonButtonStyle.wordWrap = false;
		GUI.EndGroup();
		
		startY = 265;
		
		GUI.DrawTexture(new Rect(startX, startY, panelWidth, errorPopUpImages[1].height), errorPopUpImages[1]);
		startY = 285;
		
		string okString = "Ok";
		startX = (boardWidth - errorPopUpImages[2].width) / 2;
		
		// For the INSUFFICIENT_CHIPS title, Buy Chips sits one button width right of centre and
		// Cancel one button width left. With a 650 board and a 200-pixel button, centre is 225,
		// Buy Chips starts at 425 and is 260 wide, and Cancel starts at 25.
		if (!string.IsNullOrEmpty(notificationMessageTitle) && notificationMessageTitle.Equals(INSUFFICIENT_CHIPS)) {
			okString = "Cancel";
			startX = (boardWidth - errorPopUpImages[2].width) / 2 + errorPopUpImages[2].width;
			if (GUI.Button(new Rect(startX, startY, errorPopUpImages[2].width * 1.3f, errorPopUpImages[2].height), getString("Buy Chips", preferedLanguage), commonClickButtonStyle)) {
				notificationMessage = null;
		        notificationMessageTitle = null;
				getChipsPackages();
				
				// As on the OK path, the images are dropped, so the group is ended and the method
				// returns before the header reads errorPopUpImages[4]. Unlike OK, this path leaves
				// currentGUIMethod unchanged.
				errorPopUpImages = null;
				Sound.playCommonButtonClicked();
				GUI.EndGroup ();
				return;
			} else {
				startX = (boardWidth - errorPopUpImages[2].width) / 2 - errorPopUpImages[2].width;
			}
		} 
		
		if(GUI.Button(new Rect(startX, startY, errorPopUpImages[2].width, errorPopUpImages[2].height), getString(okString, preferedLanguage), commonClickButtonStyle))
		{
			notificationMessage = null;
	        notificationMessageTitle = null;
	        // Closing the popup restores the screen that was showing before it.
	        currentGUIMethod = previousMethod;
			errorPopUpImages = null;
			Sound.playCommonButtonClicked();
			// Ends the group and returns before the header, since the images array has just been set
			// to null.
			GUI.EndGroup ();
			return;
		}
		
		GUI.EndGroup ();
		
		
		//Notification header
		
		startX = (SCREEN_WIDTH - errorPopUpImages[4].width)/2 - 5;
		startY = (SCREEN_HEIGHT - boardHeight)/2 + 15;
		
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize = 24;
		GUI.DrawTexture(new Rect(startX, startY, errorPopUpImages[4].width, errorPopUpImages[4].height), errorPopUpImages[4]);
		
		if (!string.IsNullOrEmpty(notificationMessageTitle)) {		
			GUI.Label(new Rect (startX + 25, startY, errorPopUpImages[4].width, errorPopUpImages[4].height), getString(notificationMessageTitle, preferedLanguage), commonButtonStyle);		
		}
	}
	
    /// <summary>
    /// Shows every online friend, with no seated-player filter, on the white board. A Join Table
    /// button appears for each friend who has a table, plus a close button back to the lobby.
    /// Images load lazily the first time, when blackStrip is still null.
    /// </summary>
    public void drawOnlineFriends() {
		if (this.blackStrip == null) {
			initFriendFaces();		
            loadOnlineFriendsImages();
		}
		FlurryEvent.windowName = FlurryEvent.ONLINE_FRIENDS_SCREEN;
		int CARD_WIDTH = 815;
		int ROW_HEIGHT = 90;
		int ROW_BTW_GAP = 0;
		int totalFriends = onlineBuddies.Count;
		int SCROLLBAR_WIDTH = 40;
		int totalVisibleRow = 6;
		// With 6 visible rows of 90 pixels, a scroll view is used only for 7 or more friends. With
		// 8 friends the content is 720 high against a 540-pixel view.
		bool isScrollingRequired = totalVisibleRow < totalFriends;

		int width = whiteBoard.width;
        int height = whiteBoard.height;

		commonButtonStyle.normal.background = null;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		commonButtonStyle.fontSize = 24;

		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.fontSize = 24;
		
		GUI.BeginGroup(new Rect((SCREEN_WIDTH - width) / 2, (SCREEN_HEIGHT - height) / 2, width, height), whiteBoard);
		
		// The view is 40 pixels wider than a card to leave room for the vertical scrollbar, which
		// is always shown when scrolling.
		Rect displayRect = new Rect(50, 55, CARD_WIDTH + SCROLLBAR_WIDTH, totalVisibleRow * (ROW_HEIGHT + ROW_BTW_GAP));
		Rect scrollingRect = new Rect(0, 0, CARD_WIDTH, totalFriends * (ROW_HEIGHT + ROW_BTW_GAP));
		if (isScrollingRequired) {
			scrollPosition = GUI.BeginScrollView(displayRect, scrollPosition, scrollingRect, false, true);
		} else {
			// Without scrolling, a plain group with the same rect is opened so the closing call
			// below can match it.
			GUI.BeginGroup(displayRect);
		}
		
		int playerCardWidth = 60;  	
		int playerCardHeight = 60;
		int rowCounter = 0;
		foreach (OnlineFriend of in onlineBuddies.Values) {
			GUI.BeginGroup(new Rect(0, rowCounter * (ROW_HEIGHT + ROW_BTW_GAP), CARD_WIDTH, ROW_HEIGHT));
			playerCardWidth = 60;  	
			playerCardHeight = 60;
			Texture2D player = defaultPlayerProfile;
			if (of.playerAvtarId > -1) {
				player = avatarImages[of.playerAvtarId];
			} else if (of.playerAvtarId == -1) {
				string url = getFBProfilePicURL(of.facebookId);
				if (url != null && friendFaces != null && friendFaces.ContainsKey(url)) {
					player = friendFaces[url];
				} else if (url != null && !faceUrls.Contains(url)) {
					StartCoroutine(loadFriendFaces(url));
				}
			}
			GUI.DrawTexture (new Rect(0, (ROW_HEIGHT - playerCardHeight) / 2, playerCardWidth, playerCardHeight), player);
			
			playerCardWidth = 125;
			playerCardHeight = 50;
			// When of.table is null, the && stops the button from being drawn at all.
			if (of.table != null && GUI.Button(new Rect (CARD_WIDTH - playerCardWidth, (ROW_HEIGHT - playerCardHeight) / 2, playerCardWidth, playerCardHeight), getString("Join Table", preferedLanguage), commonClickButtonStyle)) {
				Sound.playCommonButtonClicked();
				Table ot = of.table;
				long entryMinimum = 0L;
				// The entry minimum passed on is the entry fee for Sit & Go tables and the minimum
				// buy-in for other tables.
				if (ot.isSitNgo) {
					entryMinimum = ot.entryFee; 
				} else {
					entryMinimum = ot.minBuyIn; 
				}
				joinTableOnInvite(ot.tableId, ot.tableName, ot.tableNo, entryMinimum, ot.isSitNgo,ot.ownerId, ot.casinoNo,ot.speed);
				FlurryEvent.logEvent (FlurryEvent.windowName + FlurryEvent.JOIN);
				ot = null;
			}
			
			// bottom strip
			
			GUI.DrawTexture (new Rect ((CARD_WIDTH - blackStrip.width) / 2, ROW_HEIGHT + ROW_BTW_GAP - blackStrip.height, blackStrip.width, blackStrip.height), blackStrip);
			
			// Name label
			GUI.Button (new Rect (100, 0, playerCardWidth, ROW_HEIGHT), getString(of.name, preferedLanguage), commonButtonStyle);
					
			GUI.EndGroup ();
			rowCounter++; 
		}
		
		if (isScrollingRequired) {
			GUI.EndScrollView ();
			// detectTouch is only called for the scroll view, with the view rect and the 90-pixel
			// row step.
			detectTouch(displayRect, ROW_HEIGHT + ROW_BTW_GAP, 0.1f);
		} else {
			GUI.EndGroup();
		}
		
		GUI.EndGroup();
		
		int startX = (SCREEN_WIDTH - titleText.width)/2 - 5;
		int startY = 35;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		GUI.DrawTexture(new Rect(startX, startY, titleText.width, titleText.height), titleText);
		GUI.Label(new Rect (startX + 25, startY, titleText.width, titleText.height), getString("ONLINE FRIENDS", preferedLanguage), commonButtonStyle);
		
		// The empty-list message is drawn only when onlineBuddies holds no entries.
		if (totalFriends == 0) {
			commonButtonStyle.fontSize = 30;
            commonButtonStyle.alignment = TextAnchor.MiddleCenter;
			GUI.Label (new Rect (0, 0, width, height), getString("NO ONLINE FRIENDS", preferedLanguage), commonButtonStyle);
        }
        
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;

		startX = (SCREEN_WIDTH + titleText.width)/2 - closePopUpNormal.width - 10;
		startY = 36;
		int closeFactor = 10;
		if (GUI.Button(new Rect (startX, startY, closePopUpNormal.width, closePopUpNormal.height), "", commonClickButtonStyle)) {
			FlurryEvent.onCloseClicked();
			currentGUIMethod = new GUIMethod(this.CreateLobbyUI);
			Sound.playCloseButtonClicked();
		}
		
		// An invisible button with a 10-pixel margin around the close icon enlarges the tap area.
		// Both buttons return to the lobby.
		if (GUI.Button(new Rect (startX - closeFactor, startY - closeFactor, closePopUpNormal.width + (closeFactor*2), closePopUpNormal.height + (closeFactor*2)), "", new GUIStyle())) {		
			FlurryEvent.onCloseClicked();
			currentGUIMethod = new GUIMethod(this.CreateLobbyUI);
			Sound.playCloseButtonClicked();
		}
	}
	
	/// <summary>
	/// Draws the pause menu with one button per INGAME_MENU entry, stacked at counter * (button
	/// height + 40) + 25. Any click closes the menu and clears isChangeTable before acting. Entry 0
	/// only closes the menu, entry 1 leaves the seat, entry 2 changes table, and entry 3 leaves the
	/// table for the lobby.
	/// </summary>
	private void inGamePauseMenuPopUp()
	{

		loadPauseMenuPopUp();

		GUI.DrawTexture(new Rect ((SCREEN_WIDTH - pokerSocialPopUpBG.width)/2, (SCREEN_HEIGHT - pokerSocialPopUpBG.height)/2, pokerSocialPopUpBG.width, pokerSocialPopUpBG.height), pokerSocialPopUpBG);
		
		int startX = (SCREEN_WIDTH - whiteBoard.width)/2;
		int startY = 117;
		
		int width= 555;
		int height = 420;
		
		FlurryEvent.windowName = FlurryEvent.PAUSE_MENU_SCREEN;
		
		GUI.BeginGroup(new Rect(startX, 160, whiteBoard.width, whiteBoard.height), whiteBoard);
		
		commonClickButtonStyle.fontSize = 26;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.normal.background = whiteTabBtnNormal;
		commonClickButtonStyle.active.background = whiteTabBtnActive;
		
		int gap = 40;
		for(int counter = 0; counter < INGAME_MENU.Length; counter++){
            // Entry 1, leave seat, is disabled when thisPlayerSeatNo is 0. Every entry is disabled
            // while the exit popup is open.
            GUI.enabled = ((counter!=1 || gameState.thisPlayerSeatNo!=0) && !isExitGamePopUp);
            if(GUI.Button(new Rect((whiteBoard.width - whiteTabBtnNormal.width)/2, counter * (whiteTabBtnNormal.height + gap) + 25, whiteTabBtnNormal.width, whiteTabBtnNormal.height), getString(INGAME_MENU[counter], preferedLanguage), commonClickButtonStyle))
			{	
                isInGameMenuPopUp = false;
                isChangeTable = false;
				string messageId = FlurryEvent.CONTINUE;
				Sound.playCommonButtonClicked();
                switch(counter){
                	case 1:{
                		Poller.sendMesg("leave seat", null);
						messageId = FlurryEvent.LEAVE_TABLE;
						break;
					}
                	case 2:{
                		Poller.sendMesg("leave table", null);
                        isChangeTable = true;
						// After leaving the table, game type 0 sends the matching tableTypes
						// message, and any other type calls refreshTables.
						if (selectedGameType == 0) {
                            Poller.sendMesg(tableTypes[selectedGameType], null);
						} else {
							refreshTables();
						}
						messageId = FlurryEvent.CHANGE_TABLE;
						break;
					}
					case 3:{
						Poller.sendMesg("leave table", null);
						messageId = FlurryEvent.BACK_TO_LOBBY;
						break;
					}
					default:{
						break;
					}
                }
				// Every choice except entry 0 starts the wait animation. The event logged is
				// windowName followed by the choice's id.
				if (counter > 0) {
					waitAnimation();
				}
				FlurryEvent.logEvent (FlurryEvent.windowName + messageId);
			}
		}
		
		GUI.EndGroup();
		
		// The GENERAL tab label is drawn at y = 117, above the board group that starts at y = 160.
		startX = (SCREEN_WIDTH - whiteBoard.width)/2;
		startY = 117;
		
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.normal.background = rowSelected;
		GUI.Label(new Rect(startX, startY, rowSelected.width, rowSelected.height), getString("GENERAL", preferedLanguage), commonButtonStyle);
		
		startX = (SCREEN_WIDTH - titleText.width)/2 - 5;
		startY = 45;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		GUI.DrawTexture(new Rect(startX, startY, titleText.width, titleText.height), titleText);
		GUI.Label(new Rect (startX + 25, startY, titleText.width, titleText.height), getString("PAUSE MENU", preferedLanguage), commonButtonStyle);		
	
	}
}
