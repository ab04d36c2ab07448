/*
 * Draws the main menu's immediate-mode Unity GUI screens: a level-cleared popup, a leaderboard
 * popup, the lobby with its scrolling game-type carousel, and a static helper that spawns a
 * chips-added animation. Each drawing method makes GUI calls, which Unity only accepts during an
 * OnGUI pass, and screens switch by assigning a method to currentGUIMethod (CreateLobbyUI,
 * PlayerProfilePopUp, drawOnlineFriends, SettingScreenUI). The two shared styles,
 * commonButtonStyle and commonClickButtonStyle, are changed in place by every method, so each sets
 * the fields it needs before drawing. GUI.enabled is used to make lobby controls inert while a
 * popup or message is pending, and each BeginGroup or BeginScrollView must be closed by its End
 * call on every path, including early returns.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public partial class BRIVETO_MainMenu : MonoBehaviour {

	/// <summary>
	/// Draws a 335x250 board at the top centre showing the new level number and its chip reward. A
	/// Skip button always appears; after a Facebook login it sits at x 180 beside a share button at
	/// x 30. Both buttons clear isLevelCleared and call updateLevelDetail.
	/// </summary>
	private void LevelClearedPopUp () {
		loadLevelClearedPopUpImages();
		int xPosIs = 0;
		int yPosIs = 0;
		int widthIs = 105;
		int heightIs = 105;
		int whiteBoardWidth = 335;
		int whiteBoardHeight = 250;

		// Child rects below are relative to this group, which is centred horizontally at y 0, for
		// example x = (SCREEN_WIDTH - 335) / 2.
		GUI.BeginGroup(new Rect((SCREEN_WIDTH - whiteBoardWidth)/2,yPosIs,whiteBoardWidth,whiteBoardHeight));

		GUI.DrawTexture (new Rect (0,0,whiteBoardWidth,whiteBoardHeight), levelPatch);

		// The shared style still holds whatever the previous screen set, so alignment, size,
		// colour and background are all reset here.
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.normal.background = null;

		xPosIs = 35;
		heightIs = 30;

		yPosIs = 80;
		GUI.Label (new Rect (xPosIs,yPosIs,widthIs,heightIs), "NEW LEVEL : "+currentLevel.levelNo, commonButtonStyle);

		yPosIs = 110;
		GUI.Label (new Rect (xPosIs,yPosIs,widthIs,heightIs), "CHIPS REWARD : "+currentLevel.chipsAwarded, commonButtonStyle);

		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;

		xPosIs = 180;
		yPosIs = 160;
		widthIs = redButtonNormal.width;
		heightIs = redButtonNormal.height;

		commonClickButtonStyle.fontSize = 20;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;

		// Without the share button the Skip button is centred: x = (335 - red button width) / 2
		// replaces the fixed 180.
		if (!guest.lastLoginType.Equals (facebookLoginText)) {
			xPosIs = (whiteBoardWidth -widthIs)/2;	
		}

		if(GUI.Button(new Rect(xPosIs,yPosIs,widthIs,heightIs),getString ("Skip",preferedLanguage),commonClickButtonStyle)) {
			isLevelCleared = false;
			updateLevelDetail();
			Sound.playCommonButtonClicked();
		}

		if(guest.lastLoginType.Equals(facebookLoginText)){
			xPosIs = 30;

			commonClickButtonStyle.normal.background = whiteTabBtnNormal;
			commonClickButtonStyle.active.background = whiteTabBtnActive;
			if(GUI.Button(new Rect(xPosIs,yPosIs,whiteTabBtnNormal.width,whiteTabBtnNormal.height),string.Empty,commonClickButtonStyle)) {
				isLevelCleared = false;
				// Sharing runs before updateLevelDetail, so it receives the level numbers as they
				// stand before that update.
				shareNewLevel(sessionDetail.name,currentLevel.levelNo,sessionDetail.levelNo);
				updateLevelDetail();
				Sound.playCommonButtonClicked();
			}
			// Caption under the share button; widthIs and heightIs still hold the red button's
			// size from above.
			yPosIs = 205;
			commonButtonStyle.fontSize = 18;
			commonButtonStyle.normal.textColor = Color.grey;
			GUI.Label (new Rect (xPosIs,yPosIs,widthIs,heightIs), "Share With Facebook", commonButtonStyle);
		}

		GUI.EndGroup();

		// Drawn after EndGroup in screen coordinates, so the title overlays the top edge of the
		// board.
		GUI.DrawTexture (new Rect ((SCREEN_WIDTH - titleText.width)/2,0,titleText.width,titleText.height), titleText);

	}


	/// <summary>
	/// Shows the global or friends ranking, chosen by isGlobal, in a centred board. Two tabs toggle
	/// isGlobal and call onLeaderboardSelected. The rows scroll only when there are more than six.
	/// On the global tab the chips column sits at x 695. On the friends tab it moves to 485,
	/// freeing x 700 for a gifts column with per-row Send Chips buttons.
	/// </summary>
	public void createLeaderboardUI () {

		loadPokerSocialImages ();
		List<Buddy> buddyList = null;
		if (isGlobal) {
			buddyList = globalLeaderBoard;
		} else {
			buddyList = leaderBoard;
		}
		int width = rowBG.width;
		int height = 72;
		int space = 0;
		int buddyListCount = buddyList.Count;
		int scrollBarWidth = 40;
		int singleScreenRowsCount = 6;
		// Example: 9 entries give a scroll view whose content is 9 * 72 = 648 high inside a 6 * 72
		// = 432 viewport; 6 or fewer are drawn in a plain group instead.
		bool isScroll = singleScreenRowsCount < buddyListCount;

		int whiteBoardWidth = whiteBoard.width;
		int whiteBoardHeight = whiteBoard.height;

		#region UI Prerequisties

		commonButtonStyle.normal.background = null;
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		commonButtonStyle.fontSize = 24;

		commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.fontSize = 20;
		#endregion


		// Centred on screen with whiteBoard as the group background; closed at the end of the
		// method or just before each tab's early return.
		GUI.BeginGroup (new Rect ((SCREEN_WIDTH - whiteBoardWidth)/2, (SCREEN_HEIGHT - whiteBoardHeight)/2, whiteBoardWidth, whiteBoardHeight), whiteBoard);

		GUI.DrawTexture (new Rect (0, 55, pokerSocialPopUpBG.width, pokerSocialPopUpBG.height),pokerSocialPopUpBG);
		GUI.DrawTexture (new Rect (0, 55, heading.width, heading.height),heading);

		#region GUI Tab BUtton

		int whiteTabWidth = whiteTabBtnNormal.width;
		int whiteTabHeight = whiteTabBtnNormal.height;

		int posY = 55;
		int posX = 0;

		if (isGlobal) {
			commonClickButtonStyle.normal.background = whiteTabBtnNormal;
			commonClickButtonStyle.active.background = whiteTabBtnNormal;
		} else {
			commonClickButtonStyle.normal.background = greyButtonNormal;
			commonClickButtonStyle.active.background = greyButtonActive;
		}
		// A click toggles only when the list is not already global. EndGroup balances the board
		// group before the return, which skips the rest of this pass so the rows are next drawn
		// from the newly selected list.
		if (GUI.Button (new Rect (3, posY, whiteTabWidth, whiteTabHeight), getString("GLOBAL",preferedLanguage), commonClickButtonStyle)) {
			Sound.playCloseButtonClicked();
			if (!isGlobal) {
				isGlobal = !isGlobal;
				onLeaderboardSelected ();
			}
			GUI.EndGroup();
			return;
		}

		if (isGlobal) {
			commonClickButtonStyle.normal.background = greyButtonNormal;
			commonClickButtonStyle.active.background = greyButtonActive;
		} else {
			commonClickButtonStyle.normal.background = whiteTabBtnNormal;
			commonClickButtonStyle.active.background = whiteTabBtnNormal;
		}
		// Same handling as the GLOBAL tab, toggling only when the global list is showing.
		if (GUI.Button (new Rect (205, posY, whiteTabWidth, whiteTabHeight), getString("FRIENDS",preferedLanguage), commonClickButtonStyle)) {
			Sound.playCloseButtonClicked();
			if (isGlobal) {
				isGlobal = !isGlobal;
				onLeaderboardSelected ();
			}
			GUI.EndGroup();
			return;
		}

		#endregion
		
		#region LeaderBoard


		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		posX = 25;
		posY = 100;
		whiteTabHeight = 40;
		// Header labels borrow the tab texture width as their label width.
		GUI.Label (new Rect (posX, posY, whiteTabWidth, whiteTabHeight), getString ("RANK", preferedLanguage), commonButtonStyle);

		posX = 185;
		GUI.Label (new Rect (posX, posY, whiteTabWidth, whiteTabHeight), getString ("NAME", preferedLanguage), commonButtonStyle);
		
		if (isGlobal) {
			posX = 695;
		} else {
			posX = 485;
		}
		GUI.Label (new Rect (posX, posY, whiteTabWidth, whiteTabHeight),getString("CHIPS WON",preferedLanguage), commonButtonStyle);

		if (!isGlobal) {
			GUI.Label (new Rect (700, posY, whiteTabWidth, whiteTabHeight),getString("GIFTS",preferedLanguage) , commonButtonStyle);
		}
		
		// The viewport is 40 wider than a row to leave room for the vertical bar; content is
		// exactly a row wide, so only vertical scrolling occurs.
		Rect rect = new Rect (0, 135, width + scrollBarWidth, (singleScreenRowsCount * (height + space)));
		Rect content_rect = new Rect (0, 0, width, (buddyListCount * (height + space)));

		if (isScroll) {
			// scrollPosition is a field, so the scroll offset survives from one GUI pass to the
			// next; the final true always shows the vertical bar.
			scrollPosition = GUI.BeginScrollView (rect, scrollPosition, content_rect, false, true);
		} else {
			GUI.BeginGroup(rect);
		}

		posY = 0;
		whiteTabHeight = height;
		for (int index = 0; index < buddyListCount; index++) {

			// The session user's row gets the rowSelected texture and white text. Other rows get
			// black text, and only even indexes draw rowBG, which makes alternating stripes.
			bool isMe = buddyList[index].userId.Equals(sessionDetail.userId);
			GUI.BeginGroup (new Rect (0, index * (height + space), width, height));
			
			if (isMe) {
				commonButtonStyle.normal.textColor = Color.white;
				GUI.DrawTexture(new Rect((width - rowBG.width)/2,0,rowBG.width, rowBG.height),rowSelected);
			} else {
				commonButtonStyle.normal.textColor = Color.black;
				if (index % 2 == 0) {
					GUI.DrawTexture(new Rect((width - rowBG.width)/2,0,rowBG.width, rowBG.height),rowBG);
				}
			}
			GUI.Label (new Rect (25, posY, whiteTabWidth, whiteTabHeight), (index + 1).ToString(), commonButtonStyle);
			whiteTabWidth = 60;
			whiteTabHeight = 60;
			Texture2D profileTexture = defaultPlayerProfile;
			// Avatar choice: an id of 0 or more indexes avatarImages. An id of -1 means a Facebook
			// picture: the session user uses playerProfileImage, others use the friendFaces cache
			// keyed by URL, and otherwise a download coroutine starts. Until then, and for ids
			// below -1, the default texture is shown.
			if (buddyList[index].playerAvtarId > -1) {
				profileTexture = avatarImages[buddyList[index].playerAvtarId];
			} else if (buddyList[index].playerAvtarId == -1) {
				string profileUrl = getFBProfilePicURL(buddyList[index].facebookId);
				if (isMe) {
					profileTexture = playerProfileImage;
				} else if (profileUrl != null && friendFaces != null && friendFaces.ContainsKey(profileUrl)) {
					profileTexture = friendFaces[profileUrl];
				} else if (profileUrl != null && !faceUrls.Contains(profileUrl)) {
					// The faceUrls check is what keeps later passes from starting another download
					// for a URL already listed there.
					StartCoroutine(loadFriendFaces(profileUrl));
				}
			}
			GUI.DrawTexture (new Rect (185, (height - whiteTabHeight)/2, whiteTabWidth, whiteTabHeight), profileTexture);
			GUI.Label (new Rect (280, posY, whiteTabWidth, whiteTabHeight),isMe ? getString ("You", preferedLanguage) : buddyList[index].name,commonButtonStyle);

			if (isGlobal) {
				posX = 695;
			} else {
				posX = 485;
			}
			
			GUI.Label (new Rect (posX, posY, whiteTabWidth, whiteTabHeight), formatAmount (buddyList[index].weeklyWinnings), commonButtonStyle);

			// Disables Send Chips for users who have already received a gift, and for everyone
			// while the exit popup is open.
			GUI.enabled =  !isExitGamePopUp && !chipGiftRecievedUserIds.Contains(buddyList[index].userId);
			// Only friends' rows other than the session user get the button; sendChipGifts
			// receives -1 and the row's user id.
			if (!isGlobal && !isMe && GUI.Button(new Rect(700 ,(height - redButtonNormal.height)/2, redButtonNormal.width, redButtonNormal.height),
			                                     getString("Send Chips" ,preferedLanguage) , commonClickButtonStyle)) {
				sendChipGifts(-1, buddyList[index].userId);
				Sound.playCloseButtonClicked();
			}
			GUI.EndGroup ();
			// Resets GUI.enabled after each row so one gifted user's disabled state does not carry
			// into the next row.
			GUI.enabled = !isExitGamePopUp;
		}

		if (isScroll) {
			GUI.EndScrollView ();
			detectTouch(rect,height + space, 0.1f );
		} else {
			GUI.EndGroup();
		}
		#endregion 
		
		// Closes the board group opened before the tabs; the title and close button below use
		// screen coordinates.
		GUI.EndGroup ();
		posX = (SCREEN_WIDTH - titleText.width)/2 - 5;
		posY = 35;
		
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize = 20;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		GUI.DrawTexture (new Rect (posX, posY, titleText.width, titleText.height), titleText);
		GUI.Label (new Rect (posX + 25, posY, titleText.width , titleText.height), getString ("LEADERBOARD", preferedLanguage), commonButtonStyle);
		
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		
		// Places the close button 10 pixels in from the right end of the centred title bar.
		posX = (SCREEN_WIDTH + titleText.width)/2 - closePopUpNormal.width - 10;
		int diff = 10;
		posY = 36;
		if (GUI.Button(new Rect(posX,posY,closePopUpNormal.width,closePopUpNormal.height), string.Empty, commonClickButtonStyle)){
			FlurryEvent.onCloseClicked();
			currentGUIMethod = CreateLobbyUI;
			Sound.playCloseButtonClicked();
		}
		// An invisible button reaching 10 pixels beyond the close button on every side, with the
		// same effect, which enlarges the area that closes the popup.
		if (GUI.Button(new Rect(posX - diff,posY - diff,closePopUpNormal.width + diff*2, closePopUpNormal.height + diff*2), string.Empty, new GUIStyle())){
			FlurryEvent.onCloseClicked();
			currentGUIMethod = CreateLobbyUI;
			Sound.playCloseButtonClicked();
		}
	}


	/// <summary>
	/// Draws the lobby: a background, a profile panel with an XP bar, invite and gift buttons, the
	/// online-friends button, and the game-type carousel. If spclBonusTime exists, it also draws
	/// the bonus timer, the top-right leaderboard, add-chips and settings buttons, and the
	/// private-table customisation.
	/// </summary>
	public void CreateLobbyUI () {
		// If any of these four textures is missing, the lobby items are reset and the lobby images
		// reloaded before anything is drawn.
		if (balance == null || moreGamesBtnNormal == null || progressBarBGTexture == null || redChipsIcon == null){
			resetLobbyItems();
			loadSelectGamePlayScreenImages();
		}

		// Lobby controls accept input only when there is no pending invitation, error, daily bonus
		// or notification and neither the exit nor the private-table popup is open.
		GUI.enabled = invitation == null && string.IsNullOrEmpty(errorMessage) && dailyBonus == null && string.IsNullOrEmpty(notificationMessage) && !isExitGamePopUp && !isPrivateTablePopUp;
		int posY = 0;

		int moreGamesBtnX = 10;
		FlurryEvent.windowName = FlurryEvent.LOBBY_SCREEN;

		GUI.DrawTexture (new Rect(0 ,0 ,SCREEN_WIDTH, SCREEN_HEIGHT), cardsBG);

		GUI.DrawTexture (new Rect((SCREEN_WIDTH - balance.width)/2 ,10 ,balance.width,balance.height), balance);

		GUI.BeginGroup (new Rect (20, posY, playerProfileBtn.width, playerProfileBtn.height), playerProfileBtn);
		commonButtonStyle.normal.background = null;
		commonButtonStyle.active.background = null;

		// The whole profile panel is an unstyled button; the current screen is saved in
		// previousMethod before switching to the profile popup.
		if (GUI.Button(new Rect (0, 0, playerProfileBtn.width, playerProfileBtn.height), string.Empty, commonButtonStyle)){
			Sound.playCommonButtonClicked();
			previousMethod = currentGUIMethod;
			currentGUIMethod = PlayerProfilePopUp;
		}

		commonButtonStyle.normal.background = playerProfileImage;
		GUI.Label (new Rect(15, 15, 60, 60), string.Empty, commonButtonStyle);
		int l1PosX = 80;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.fontSize = 18;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		GUI.Label (new Rect(l1PosX, 5, 200, 40), limitName(sessionDetail.name,MAX_NAME_LENGTH), commonButtonStyle);
		GUI.Label (new Rect(l1PosX, 40, 200, 20) , getString("Lv.",preferedLanguage) +sessionDetail.levelNo.ToString(), commonButtonStyle);
		
		GUI.DrawTexture (new Rect (l1PosX, 70, redChipsIcon.width / 2, redChipsIcon.height / 2), redChipsIcon);
		commonButtonStyle.normal.textColor = yellow;
		GUI.Label (new Rect (l1PosX + redChipsIcon.width / 2 + 10, 70, 200, redChipsIcon.height / 2), sessionDetail.chipsInHand.ToString(), commonButtonStyle);
		
		float scale = (float)sessionDetail.xp/(float)sessionDetail.xpToUnlockNextLevel;
		
		GUI.DrawTexture(new Rect(70 + l1PosX, 40,progressBarBGTexture.width, progressBarBGTexture.height),progressBarBGTexture);
		GUI.BeginGroup (new Rect(70 + l1PosX, 40, progressBarBGTexture.width * scale, progressBarBGTexture.height));
		GUI.DrawTexture (new Rect (0, 0, progressBarBGTexture.width, progressBarBGTexture.height),progressBarFGTexture);
		GUI.EndGroup ();

		GUI.EndGroup ();

		posY = 570;
		commonClickButtonStyle.normal.background = addFriendBtnNormal;
		commonClickButtonStyle.active.background = addFriendBtnActive;

		if (GUI.Button(new Rect (825,posY,addFriendBtnNormal.width,addFriendBtnNormal.height), string.Empty,commonClickButtonStyle)){
			string text = sessionDetail.name +" invites you to play Teen Patti";
			if(guest.lastLoginType.Equals(facebookLoginText))  {
				inviteFriend(text);
			} else {
				errorMessage = "To Invite friends, you will have to log in to your Facebook account.";
			}
			Sound.playCommonButtonClicked();
		}
		commonClickButtonStyle.normal.background = sendGiftsBtnNormal;
		commonClickButtonStyle.active.background = sendGiftsBtnActive;

		if (GUI.Button(new Rect (895,posY,sendGiftsBtnNormal.width,sendGiftsBtnNormal.height), string.Empty,commonClickButtonStyle)){
			getChipGifts();

			Sound.playCommonButtonClicked();
		}

		// Overlays the freeText badge on the gift button's right edge while new chip gifts are
		// waiting.
		if(sessionDetail.newChipGifts > 0){
			
			GUI.DrawTexture(new Rect(895 + sendGiftsBtnNormal.width - freeText.width ,posY , freeText.width, freeText.height) , freeText);
			
		}
		



		commonClickButtonStyle.fontSize = 20;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.normal.background = selectBtnNormal;
		commonClickButtonStyle.active.background = selectBtnActive;

		if (GUI.Button(new Rect (395,posY,selectBtnNormal.width,selectBtnNormal.height), getString("Online Friends",preferedLanguage),commonClickButtonStyle)){
			Sound.playCommonButtonClicked();
			currentGUIMethod = drawOnlineFriends;
		}
		gameTypeList ();

		// Returning here skips more than the bonus panel. The leaderboard, add-chips and settings
		// buttons and customizePrivateTable are also left out for this pass.
		if (spclBonusTime == null) {
			return;
		}
		GUI.BeginGroup (new Rect (15, SCREEN_HEIGHT - spclBonusTime.height - 10, spclBonusTime.width, spclBonusTime.height), spclBonusTime);

		commonButtonStyle.fontSize = 24;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.normal.background = msgBtnNormal;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		
		// Remaining bonus time. For example, 1 h 5 min 3 s left gives the text 01:05:03.
		TimeSpan ts = endBonusTime - DateTime.Now;
		bool isExpired = ts.TotalSeconds <= 0;
		l1PosX = 94;
		posY = (spclBonusTime.height - msgBtnNormal.height) / 2;
		string text1 = string.Empty;
		if (!isExpired && isGetBonusTimeLeft) {
			text1 = ts.Hours.ToString ("00") + ":" + ts.Minutes.ToString ("00") + ":" + ts.Seconds.ToString ("00");
			GUI.Label (new Rect (l1PosX, posY, msgBtnNormal.width, msgBtnNormal.height), string.Empty, commonButtonStyle);
			l1PosX += 75;
		}

		// Once the time runs out, the backdrop becomes a Claim button. A click sets endBonusTime
		// to now and sends the "add bonus chips" message through Poller.
		if (isExpired && isGetBonusTimeLeft) {
			commonClickButtonStyle.normal.background = msgBtnNormal;
			commonClickButtonStyle.active.background = msgBtnActive;

			commonClickButtonStyle.fontSize = 24;
			commonClickButtonStyle.normal.textColor = Color.black;
			commonClickButtonStyle.active.textColor = Color.black;
			if (GUI.Button(new Rect(l1PosX ,posY , msgBtnNormal.width, msgBtnNormal.height), string.Empty,commonClickButtonStyle)){
				endBonusTime = DateTime.Now;

				Poller.sendMesg ("add bonus chips", null);							
				Sound.playCommonButtonClicked();
				FlurryEvent.logEvent(FlurryEvent.windowName + FlurryEvent.COLLECT_SPECIAL_BONUS);
			}
			text1 = "Claim";
			commonButtonStyle.alignment = TextAnchor.MiddleCenter;
			l1PosX += 40;
		}
		commonButtonStyle.normal.background = null;
		
		// A single label carries either the countdown or "Claim", passed through getString with
		// the preferred language.
		GUI.Label (new Rect (l1PosX, posY, msgBtnNormal.width - redChipsIcon.width, msgBtnNormal.height), getString(text1,preferedLanguage), commonButtonStyle);
		GUI.EndGroup ();
		commonClickButtonStyle.normal.background = leaderBoardBtnNormal;
		commonClickButtonStyle.active.background = leaderBoardBtnActive;
		// moreGamesBtnX supplies the y coordinate (10) of the top-right button row.
		if (GUI.Button(new Rect(754, moreGamesBtnX, leaderBoardBtnNormal.width, leaderBoardBtnNormal.height), string.Empty, commonClickButtonStyle)){
			Sound.playCommonButtonClicked();
			getLeaderBoard();
		}
		commonClickButtonStyle.normal.background = addCoinsBtnNormal;
		commonClickButtonStyle.active.background = addCoinsBtnActive;

		if (GUI.Button (new Rect (825, moreGamesBtnX, addCoinsBtnNormal.width, addCoinsBtnNormal.height), string.Empty, commonClickButtonStyle)) {
			getChipsPackages ();
			Sound.playCommonButtonClicked ();
		}
		commonClickButtonStyle.normal.background = settingsBtnNormal;
		commonClickButtonStyle.active.background = settingsBtnActive;

		if (GUI.Button (new Rect (895, moreGamesBtnX, settingsBtnNormal.width, settingsBtnNormal.height), string.Empty, commonClickButtonStyle)) {
			// isFromLobby and previousMethod are set before switching to the settings screen.
			isFromLobby = true;
			previousMethod = currentGUIMethod;
			currentGUIMethod = SettingScreenUI;
			Sound.playCommonButtonClicked();
		}
		customizePrivateTable();
	}

	/// <summary>
	/// Draws the table-type tiles as a carousel with four tiles visible. Tiles are 230 wide with a
	/// spacing of -10, so each steps by 220 and overlaps its neighbour by 10, and the visible board
	/// is 4 * 220 + 10 = 890 wide. An arrow click sets moveGroupToX one step away and raises
	/// isPressed; moveView is then called on each pass while currGroupX differs from moveGroupToX.
	/// </summary>
	public void gameTypeList () {
		#region variables
		int forumItemCount = 4;
		int fullTableCount = selectTableTextures.Length;
		int textureWidth = 230;
		int textureHeight = 342;
		int space = -10;
		int pad = 0;
		int boardWidth = forumItemCount * (space+textureWidth) - space;
		int boardWidth1 = fullTableCount * (space+textureWidth) - space;
		#endregion

		#region ReviewLogic
		// The loop runs at most once, acting as an if. When the window runs past the last tile and
		// no move is pending, for example 5 tiles with startIndex 3 (3 + 3 > 5), it queues one
		// step left.
		while (startIndex+forumItemCount - 1 > fullTableCount && !isPressed) {
			isPressed = true;
			isLeft = true;
			moveGroupToX = currGroupX - (space+textureWidth);
			break;
		}
		
		if (currGroupX != moveGroupToX) {
			moveView();
		}
		
		#endregion
		commonClickButtonStyle.normal.background = rightArrowNormal;
		commonClickButtonStyle.active.background = rightArrowActive;
		// The right arrow appears only while startIndex + 4 <= tile count. With 5 tiles it is
		// shown at startIndex 1 and hidden at 2; the left arrow needs startIndex above 1.
		if (startIndex + forumItemCount <= fullTableCount && GUI.Button (new Rect (SCREEN_WIDTH - 10 - rightArrowNormal.width, 375, rightArrowNormal.width, rightArrowNormal.height), string.Empty, commonClickButtonStyle)) {
			if (!isPressed) {
				isLeft = false;
				isPressed = true;
				moveGroupToX = currGroupX + (space + textureWidth);
				Debug.Log (moveGroupToX + ":" +currGroupX);
			}
		}
		
		commonClickButtonStyle.normal.background = leftArrowNormal;
		commonClickButtonStyle.active.background = leftArrowActive;
		if (startIndex > 1 && GUI.Button (new Rect (10, 375, leftArrowNormal.width, leftArrowNormal.height), string.Empty, commonClickButtonStyle)) {
			if (!isPressed){
				isPressed = true;
				isLeft = true;
				moveGroupToX = currGroupX - (space+textureWidth);
			}
		}
		
		// The outer group is the fixed, centred window (>> 1 halves the spare width). The inner
		// group holds all tiles and is shifted left by currGroupX to scroll them.
		GUI.BeginGroup (new Rect ((SCREEN_WIDTH - boardWidth) >> 1, 185, boardWidth, textureHeight));
		GUI.BeginGroup (new Rect ( 0 - currGroupX, 0, boardWidth1, textureHeight));
		
		commonClickButtonStyle.active.background = glowBtn;
		commonClickButtonStyle.normal.background = null;
		// Runs from the last tile to the first, so lower-index tiles are drawn later and sit on
		// top of the 10-pixel overlap with the next tile.
		for (int index = selectTableTextures.Length-1; index >= 0; index--) {
			if (GUI.Button (new Rect ((space + textureWidth) * (index) + pad, pad, textureWidth-(pad*2),textureHeight-(pad*2)), string.Empty, commonClickButtonStyle)) {
				string param = null;
				string msg = null;

				selectedGameType = index;
				Sound.playGameTypeSelected();
				// Tile 0 sends tableTypes[0] as a quick-play request. Tiles 1 and 2 log table
				// selection or tournaments, pick a random casino and request its table list. Any
				// higher tile requests the big blind list for private tables.
				if (selectedGameType < 1) {
					msg = tableTypes[selectedGameType];
					waitAnimation();
					Poller.sendMesg (msg, param);
					FlurryEvent.logEvent(FlurryEvent.windowName + FlurryEvent.QUICK_PLAY);
				} else if (selectedGameType < 3) {
					if (selectedGameType == 1) {
						FlurryEvent.logEvent(FlurryEvent.windowName + FlurryEvent.TABLE_SELECTION);
					} else {
						FlurryEvent.logEvent(FlurryEvent.windowName + FlurryEvent.TOURNAMENTS);
					}
					// The casino is chosen at random, and its number and name are both taken from it.
					Casino casino = sessionDetail.casinos[random.Next(0 , sessionDetail.casinos .Length)];
					sessionDetail.casinoNo = casino.casinoNo;
                    onCasinoSelected (casino.casinoName);
					getTableListDetail(selectedGameType);
					// Leaves the loop, so the remaining lower-index tiles are not drawn this pass;
					// both groups are still closed below.
					break;
				} else {
					waitAnimation();
					Poller.sendMesg("get big blind list", null);
					FlurryEvent.logEvent(FlurryEvent.windowName + FlurryEvent.PRIVATE_TABLE);
				}
			}
			commonButtonStyle.normal.background = selectTableTextures[index];
			GUI.Label (new Rect ((space+textureWidth) * (index), 0, textureWidth, textureHeight), string.Empty, commonButtonStyle);
			// Records the chips in hand on every iteration, so the value matches the session at
			// the moment a table is chosen.
			chipsInHandWhileJoiningTable = sessionDetail.chipsInHand;
		}
		
		commonButtonStyle.normal.background = null;
		GUI.EndGroup ();
		GUI.EndGroup ();
		if (invitation != null) {
			GUI.enabled = true; 
			acceptInviteToPlayPopUp ();
		}

	}

	/// <summary>
	/// Static, so it can be called without a menu instance. It instantiates the AddChips prefab
	/// loaded from Resources and passes the text, position, font size and colour to its
	/// AddChipsAnimation component.
	/// </summary>
	public static void showChipsAdded (string text, float xPos, float yPos, int fontSize, Color color) {
		GameObject obj = ((GameObject)((GameObject)Instantiate(Resources.Load("TeenPatti/Prefab/AddChips"))));

		AddChipsAnimation addChipScript = obj.gameObject.GetComponent<AddChipsAnimation>() as AddChipsAnimation;
		addChipScript.InitValues(text, xPos, yPos, fontSize, color);
	}
}
