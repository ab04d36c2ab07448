/*
 * Draws the in-game table, a casino chooser, a name-entry popup and the dealer and table, and it
 * drives the login retry loops. It uses Unity's immediate-mode GUI. Every drawing method reuses
 * the shared styles commonButtonStyle, commonClickButtonStyle and playerIngameInfo, so each block
 * sets the style fields it needs before it draws. Screens change by assigning currentGUIMethod,
 * and previousMethod holds where a close or reconnect returns to. loginInBRIVETOPoker starts
 * doLogin, which calls itself again through Invoke every 0.3 s until it logs in or gives up.
 * loginFast runs the same kind of loop every 6 s.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class BRIVETO_MainMenu : MonoBehaviour
{
	#region Other Screen Methods

	/// <summary>
	/// guiEnable is the GUI.enabled value to restore after a folded player's controls have been
	/// drawn greyed out.
	/// </summary>
	private void displayerInGame(bool guiEnable)
	{
		// Fraction of the turn time still left. For example, timeRemaining 5000 of duration 20000
		// gives 0.25. It stays 0 when no time remains, which turns off the turn-timer branch
		// below.
		float scaleRectRatio = 0f;
		if (gameState.timeRemaining > 0)
				scaleRectRatio = (float)gameState.timeRemaining / (float)gameState.duration;

		// The shared style still holds whatever the previous draw left, so the pot block resets
		// background, size, colour and alignment first.
		commonButtonStyle.normal.background = null;
		commonButtonStyle.fontSize = 30;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		if (gameState.totPot != null && gameState.totPot.Length > 0 && gameState.totPotAmt > 0)
		{
			commonButtonStyle.normal.background = potChips;
			GUI.Label (ScaleRect.scaledRect(450, 280, potChips.width, potChips.height), string.Empty, commonButtonStyle);
		}

		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize = 32;
		if (potWinner != null && potWinner.winners.Length > 0 && potWinner.winners [0].handDescription != null) {
			drawOutlinedText(Color.white,Color.black,TextAnchor.MiddleCenter, commonButtonStyle.fontSize,0, 440, SCREEN_WIDTH, 25, getString(potWinner.winners [0].handDescription,preferedLanguage));
		}

		commonButtonStyle.normal.background = whiteButton;
		commonButtonStyle.normal.textColor = Color.black;
		// playerPosition rows hold an (x, y) pair, so Length/2 is the row count. Index 0 is
		// skipped; with 10 rows, seats 1 to 9 are drawn.
		for (int index =1;index < (playerPosition.Length/2); index++) {
			// getSeatNumber turns the table seat index into the screen position row. The result is
			// kept in the virtualSeatNumber field and used for all coordinates below.
			virtualSeatNumber = getSeatNumber (index);
			// While a new accomplishment, buddy or invitation is pending, the controls at screen
			// position 6 are drawn as plain labels instead of buttons.
			bool disableActualSeatAddBuddy = (newAccomplishments != null || newBuddy != null || invitation != null) && virtualSeatNumber == 6;
			if (gameState.allottedSeats != null && gameState.allottedSeats.ContainsKey (index)) {
				Player p = gameState.allottedSeats [index];
				bool winner = false;
				if (potWinner != null) {
					winner = checkForWinner (p.seatNo);
				}
				bool playerFolded = p.active && p.folded;
				commonButtonStyle.normal.background = null;
				int addBuddyMargin = 10;
				int giftIconXpadding = 0;
				// Gift buttons with an empty style sit only on the local player's own seat. They
				// use the same rectangles as the gift icons drawn further down. giftIcon here
				// holds the texture last loaded at the Resources.Load calls below, on an earlier
				// pass.
				if (gameState.thisPlayerSeatNo == p.seatNo && !disableActualSeatAddBuddy) {
					if (p.gifts != null && giftIcon != null && p.gifts.Length > 0) {
						giftIconXpadding = (playerPosition [virtualSeatNumber, 0] - giftIcon.width / 3);
						// At positions 7 and 8 the gift icons sit past the right edge of the
						// player panel, not on its left.
						if (virtualSeatNumber == 7 || virtualSeatNumber == 8) {
							giftIconXpadding = giftIconXpadding + playerBG.width - 10;
						}
						if (GUI.Button (ScaleRect.scaledRect (giftIconXpadding, playerPosition [virtualSeatNumber, 1], giftIcon.width, giftIcon.height), string.Empty,new GUIStyle())) {
							toggleGiftLock (gifts [p.gifts [p.gifts.Length - 1]].giftId);
						}
						if (p.gifts.Length > 1 && GUI.Button (ScaleRect.scaledRect (giftIconXpadding, playerPosition [virtualSeatNumber, 1] + giftIcon.height, giftIcon.width, giftIcon.height), string.Empty, new GUIStyle())) {
							toggleGiftLock (gifts [p.gifts [p.gifts.Length - 2]].giftId);
						}
					}
				}

				// An invisible button covers the player panel, inset 10 px on each side. A click
				// opens the add-buddy popup for this player and clears whiteBoard. When no click
				// happens, a label keeps the same look.
				if (!disableActualSeatAddBuddy && GUI.Button (ScaleRect.scaledRect (playerPosition [virtualSeatNumber, 0] + addBuddyMargin, playerPosition [virtualSeatNumber, 1] + addBuddyMargin, playerBG.width - addBuddyMargin * 2, playerBG.height - addBuddyMargin * 2), string.Empty, commonButtonStyle)) {
					isAddBuddyPopUp = true;
					addBuddy = p;
					whiteBoard = null;
				} else {
					GUI.Label (ScaleRect.scaledRect (playerPosition [virtualSeatNumber, 0] + addBuddyMargin, playerPosition [virtualSeatNumber, 1] + addBuddyMargin, playerBG.width - addBuddyMargin * 2, playerBG.height - addBuddyMargin * 2), string.Empty, commonButtonStyle);
				}
				// A folded player is greyed by disabling the GUI. It is set back to guiEnable
				// before EndGroup, disabled again for the gifts and meter, and restored at the end
				// of the seat.
				if (playerFolded) {
					GUI.enabled = false;
				}
				// Inside this group, coordinates are relative to the panel's top-left corner.
				GUI.BeginGroup (ScaleRect.scaledRect (playerPosition [virtualSeatNumber, 0], playerPosition [virtualSeatNumber, 1], playerBG.width, playerBG.height));
				commonButtonStyle.alignment = TextAnchor.MiddleCenter;
				commonButtonStyle.normal.background = playerBG;
				GUI.Label (ScaleRect.scaledRect (0, 0, playerBG.width, playerBG.height), string.Empty, commonButtonStyle);
				Texture2D tempTexture = null;
				// Picks the avatar: the local user's own profile image, then a cached face keyed
				// by userId, then the default picture.
				if (p.userId.Equals(sessionDetail.userId))
				{
					tempTexture = playerProfileImage;
				} 
				else if (pokerFaces.ContainsKey(p.userId))
				{
					tempTexture = pokerFaces[p.userId];
				}
				else
				{
					tempTexture = defaultPlayerProfile;
				}
				commonButtonStyle.normal.background = tempTexture;
				
				GUI.Label(ScaleRect.scaledRect(24,51, 115,108), string.Empty, commonButtonStyle);
				commonButtonStyle.normal.background = framePokerFace;
				// The frame is 4 px larger on every side than the picture drawn just before it, so
				// it surrounds the picture.
				GUI.Label(ScaleRect.scaledRect(20,47, 123,116), string.Empty, commonButtonStyle);


				// The five-second warning phrase plays once. Its shown flag blocks repeats. It
				// plays when it is this player's turn, under 5000 ms remain, the player is active
				// and no game win is showing.
				if (gameState.nextTurnSeatNo == p.seatNo && !PhraseCategory.fiveSecsLeft.shown && (gameState.timeRemaining / 1000f) <5 && p.active && gameWon==null) {
					showGeneralPhrases(PhraseCategory.fiveSecsLeft,sessionDetail.dealerAvtarId);
					PhraseCategory.fiveSecsLeft.shown = true;
				}
				commonButtonStyle.normal.background = null;

				commonButtonStyle.normal.textColor = Color.white;
				commonButtonStyle.fontSize = 24;
				int nameX = 20;//<=xpos
				int nameY = 15;//<=ypos
				int nameWidth = 120;
				int nameHeight = 40;
				// The name area has three cases: the player whose turn it is gets the name and
				// timer effects, other players get the last action or the name, and a pot winner
				// gets "Winner!!".
				if (!playerFolded && gameState.nextTurnSeatNo== p.seatNo && scaleRectRatio > 0) {
					commonButtonStyle.normal.background = null;
					GUI.Label (ScaleRect.scaledRect (nameX, nameY, nameWidth, nameHeight), limitName (p.name,MAX_NAME_LENGTH), commonButtonStyle);
					// sensitive is a quarter of the turn, in seconds.
					float sensitive = gameState.duration / 4000f;

					// Compares whole seconds left with sensitive rounded up. With duration 20000,
					// sensitive is 5.0 and the threshold is 5, so ratio 0.2 (4 s) ticks. With
					// 15000, 3.75 rounds up to a threshold of 4.
					bool last3SecTick = (int)(scaleRectRatio * (gameState.duration / 1000)) <= (int)(sensitive > (int)sensitive ? sensitive + 1 : sensitive);  
					if (last3SecTick)   
					{   
						// The heartbeat sound stops once 4% or less of the turn remains, but the
						// blink goes on.
						if (scaleRectRatio > 0.04f)
						{  
							Sound.playHeartBeat();   
						}   
						blinkTexture(0,0, UnlockGamePopup_popbg.width, UnlockGamePopup_popbg.height, UnlockGamePopup_popbg);
					} 

				} else if (!winner)
				{
					// If the last action is null or only whitespace, the name is shown instead.
					if (p.lastActionDesc == null || p.lastActionDesc.Trim().Equals(string.Empty)) {
						GUI.Label (ScaleRect.scaledRect (nameX, nameY, nameWidth, nameHeight), limitName (p.name,MAX_NAME_LENGTH), commonButtonStyle);
					} else {
						GUI.Label (ScaleRect.scaledRect (nameX, nameY, nameWidth, nameHeight), getString(p.lastActionDesc, preferedLanguage), commonButtonStyle);
					}
				}
				else if (winner)
				{
					GUI.Label (ScaleRect.scaledRect (nameX, nameY, nameWidth, nameHeight), getString("Winner!!", preferedLanguage), commonButtonStyle);
				}
				
				playerIngameInfo.normal.background = null;
				
				commonButtonStyle.fontSize = 24;
				commonButtonStyle.alignment = TextAnchor.MiddleCenter;
				commonButtonStyle.normal.textColor = Color.black;
				commonButtonStyle.alignment = TextAnchor.MiddleLeft;
				// Chips on the table, with a "$" in front, at the bottom of the panel.
				GUI.Label (ScaleRect.scaledRect (50,150, 90, 40), "$"+formatAmount (p.chipsOnTable), commonButtonStyle);
				if (playerFolded) {
					GUI.enabled = guiEnable;
				}
				GUI.EndGroup ();
				commonButtonStyle.fontSize = 24;
				commonButtonStyle.normal.textColor = Color.white;
				commonButtonStyle.alignment = TextAnchor.MiddleCenter;

				if (playerFolded) {
					GUI.enabled = false;
				}

				// p.gifts holds indexes into the gifts array. The newest gift is drawn at the top
				// and the one before it one icon height lower. Each icon is loaded from Resources
				// by gift name on every pass.
				if (p.gifts != null && p.gifts.Length > 0) {
					giftIcon = Resources.Load ("Gift_Icons/" + gifts [p.gifts [p.gifts.Length - 1]].name) as Texture2D;
					giftIconXpadding = (playerPosition [virtualSeatNumber, 0] - giftIcon.width / 3);
					if (virtualSeatNumber == 7 || virtualSeatNumber == 8) {
						giftIconXpadding = giftIconXpadding + playerBG.width - 10;
					}
					commonButtonStyle.normal.background = giftIcon;
					GUI.Label (ScaleRect.scaledRect (giftIconXpadding, playerPosition [virtualSeatNumber, 1], giftIcon.width, giftIcon.height), string.Empty, commonButtonStyle);
					// lockedGiftId -1 means no gift is locked. The half-size lock marker is drawn
					// only over the local player's own matching gift.
					if (sessionDetail.lockedGiftId != -1 && gameState.thisPlayerSeatNo == p.seatNo && sessionDetail.lockedGiftId == gifts [p.gifts [p.gifts.Length - 1]].giftId) {
						GUI.DrawTexture (ScaleRect.scaledRect (giftIconXpadding, playerPosition [virtualSeatNumber, 1], cardAndCoinImage.width / 2, cardAndCoinImage.height / 2), cardAndCoinImage);
					}
					if (p.gifts.Length > 1) {
						giftIcon = Resources.Load ("Gift_Icons/" + gifts [p.gifts [p.gifts.Length - 2]].name) as Texture2D;
						commonButtonStyle.normal.background = giftIcon;
						GUI.Label (ScaleRect.scaledRect (giftIconXpadding, playerPosition [virtualSeatNumber, 1] + giftIcon.height, giftIcon.width, giftIcon.height), string.Empty, commonButtonStyle);
						if (sessionDetail.lockedGiftId != -1 && gameState.thisPlayerSeatNo == p.seatNo && sessionDetail.lockedGiftId == gifts [p.gifts [p.gifts.Length - 2]].giftId) {
							GUI.DrawTexture (ScaleRect.scaledRect (giftIconXpadding, playerPosition [virtualSeatNumber, 1] + giftIcon.height, cardAndCoinImage.width / 2, cardAndCoinImage.height / 2), cardAndCoinImage);
						}
					}
				}
				// The hand strength meter goes 150 px right of and 20 px below the panel's corner.
				displayHandStrengthMeter(playerPosition [virtualSeatNumber, 0]+150, playerPosition [virtualSeatNumber, 1]+20, p, playerFolded);

				// The freeText badge is drawn at the panel corner for players who are active and
				// not blind.
				if (p.active && !p.isBlind) {
					commonButtonStyle.normal.background = freeText;
					GUI.Label (ScaleRect.scaledRect (playerPosition [virtualSeatNumber, 0], playerPosition [virtualSeatNumber, 1], freeText.width, freeText.height), string.Empty, commonButtonStyle);
				}
				
				if (playerFolded) {
					GUI.enabled = guiEnable;
				}

			} else {
				// For an empty seat while the local player has no seat (seat 0), a take-seat
				// button is shown unless a sit-and-go tournament has already started.
				if (gameState.thisPlayerSeatNo == 0) {
					if (!tableDetail.table.isSitNgo || !tableDetail.table.tournamentStarted){
						GUI.BeginGroup (ScaleRect.scaledRect (playerPosition [virtualSeatNumber, 0], playerPosition [virtualSeatNumber, 1], playerBG.width, playerBG.height));
						playerIngameInfo.normal.background = emptySeatNormal;
						playerIngameInfo.active.background = emptySeatActive;
						if (!disableActualSeatAddBuddy && GUI.Button (ScaleRect.scaledRect ((playerBG.width - emptySeatNormal.width) / 2, (playerBG.height - emptySeatNormal.height) / 2, emptySeatNormal.width, emptySeatNormal.height), string.Empty, playerIngameInfo)) {
							// A sit-and-go seat is taken at once for the entry fee. Any other
							// table opens the take-seat popup with the minimum buy-in filled in.
							requestedSeatNumber = index;
							if (tableDetail.table.isSitNgo) {
								takeSeat (tableDetail.table.entryFee);
							} else {
								editableText = tableDetail.table.minBuyIn + string.Empty;
								isTakeSeatPopUp = true;
							}
						}
						else {
							GUI.Label (ScaleRect.scaledRect ((playerBG.width - emptySeatNormal.width) / 2, (playerBG.height - emptySeatNormal.height) / 2, emptySeatNormal.width, emptySeatNormal.height), string.Empty, playerIngameInfo);
						}
						GUI.EndGroup ();
					}
				} else if (onlineBuddies != null && onlineBuddies.Count > 0) {
					if (!tableDetail.table.isSitNgo || !tableDetail.table.tournamentStarted){
						if (haveBuddyToInvite ()) {
							GUI.BeginGroup (ScaleRect.scaledRect (playerPosition [virtualSeatNumber, 0], playerPosition [virtualSeatNumber, 1], playerBG.width, playerBG.height));
							playerIngameInfo.normal.background = checkTrue;
							playerIngameInfo.active.background = checkFalse;
							if (!disableActualSeatAddBuddy && GUI.Button (ScaleRect.scaledRect ((playerBG.width - checkTrue.width) / 2, (playerBG.height - checkTrue.height) / 2, checkTrue.width, checkTrue.height), string.Empty, playerIngameInfo)) {
								seatNumberToInviteOn = index;
								isInvitationToTakeSeatPopUp = true;
							}
							else {
								GUI.Label (ScaleRect.scaledRect ((playerBG.width - checkTrue.width) / 2, (playerBG.height -checkTrue.height) / 2, checkTrue.width, checkTrue.height), string.Empty, playerIngameInfo);
							}
							GUI.EndGroup ();	
						}
					}
					
				}
			}
		}
		
		for (int index =1;index < (playerPosition.Length/2); index++) {
			if (gameState.allottedSeats != null && gameState.allottedSeats.ContainsKey (index)) {
				Player p = gameState.allottedSeats [index];
				bool winner = false;
				if (potWinner != null) {
					winner = checkForWinner (p.seatNo);
				}
			}
		}
	}


	#endregion

	#region Change Casino

	/// <summary>
	/// Shows five rows of 48 px. The slider range is the height of the hidden rows: 8 casinos give
	/// (8 - 5) * 48 = 144. With no casinos, nothing is drawn.
	/// </summary>
	private void changeCasinoPopUp (int windowId)
	{
		int marginTop = 0;
		int scrollHeight = 48;
		int casinoTableWidth = 350;
		int numbersToShowOnScreen = 5;
		if (sessionDetail.casinos == null || sessionDetail.casinos.Length == 0) {
			return;
		}
		int totalScrollHeight = sessionDetail.casinos.Length * scrollHeight - numbersToShowOnScreen * scrollHeight;
		GUI.DrawTexture (ScaleRect.scaledRect (0, 0, giftPopUp.width, giftPopUp.height), giftPopUp);
		commonClickButtonStyle.normal.textColor = Color.black;
		commonClickButtonStyle.active.textColor = Color.black;
		commonClickButtonStyle.normal.background = whiteBtnNormal;
		commonClickButtonStyle.active.background = whiteBtnActive;
		// Cancel and Select both close the list and reset the scroll. Select also calls
		// changeCasino with the selected row's casino number.
		if (GUI.Button (ScaleRect.scaledRect (20,  giftPopUp.height - whiteBtnNormal.height - 10, whiteBtnNormal.width, whiteBtnNormal.height), getString("Cancel",preferedLanguage), commonClickButtonStyle)) {
			isCasinoList = false;
			vSliderValue = 0.0f;
		}
		if (GUI.Button (ScaleRect.scaledRect (whiteBtnNormal.width + 20 + 10,  giftPopUp.height - whiteBtnNormal.height - 10, whiteBtnNormal.width, whiteBtnNormal.height), getString("Select",preferedLanguage), commonClickButtonStyle)) {
			isCasinoList = false;
			vSliderValue = 0.0f;
			changeCasino(sessionDetail.casinos[selectedCasinoIndex].casinoNo);
		}
		// With exactly five casinos the slider is shown but its range is 0 to 0.
		if (sessionDetail.casinos.Length >= numbersToShowOnScreen) {
			vSliderValue = GUI.VerticalSlider (ScaleRect.scaledRect (giftPopUp.width - casinoScroll.verticalSlider.fixedWidth - 10, 5, casinoScroll.verticalSlider.fixedWidth, casinoScroll.verticalSlider.fixedHeight), vSliderValue, marginTop, totalScrollHeight, casinoScroll.verticalSlider, casinoScroll.verticalSliderThumb);
		}

		// The outer group clips to the five visible rows. The inner group moves up by
		// vSliderValue, which scrolls the list.
		GUI.BeginGroup (ScaleRect.scaledRect (10, 10, casinoTableWidth, numbersToShowOnScreen * scrollHeight));
		
		GUI.BeginGroup (ScaleRect.scaledRect (0, -vSliderValue, casinoTableWidth, sessionDetail.casinos.Length * scrollHeight));
		
		commonButtonStyle.fontSize = 30;
		commonButtonStyle.normal.textColor = Color.gray;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;

		for (int index = 0; index < sessionDetail.casinos.Length; index++) {
			GUI.Label (ScaleRect.scaledRect (0, scrollHeight * index, casinoTableWidth, scrollHeight), sessionDetail.casinos[index].casinoName, commonButtonStyle);
			// A button with an empty style over each label makes the whole row selectable.
			if (GUI.Button (ScaleRect.scaledRect (0, scrollHeight * index, casinoTableWidth, scrollHeight), string.Empty,new GUIStyle())) {
				selectedCasinoIndex = index;
			}
		}
		commonButtonStyle.normal.textColor = Color.white;
		// The selected name is drawn again in white, 10 px lower, over its grey row.
		GUI.Label (ScaleRect.scaledRect (0, 10 + scrollHeight * selectedCasinoIndex, 250, 30), sessionDetail.casinos[selectedCasinoIndex].casinoName, commonButtonStyle);

		GUI.EndGroup ();
		GUI.EndGroup ();
		
		// Runs after drawing so that a click on Cancel or Select on this pass unloads the popup at
		// once.
		if (!isCasinoList) {
			unloadCasinoPopUp ();
		}
	}

	private void drawDealerAndTable ()
	{
		// A dealerAvtarId of -1 falls back to position entry 0.
		int dealerId = 0;
		if(sessionDetail.dealerAvtarId !=-1)
		{
			dealerId = sessionDetail.dealerAvtarId;
		}
		DealerPosition dealer = DealerPosition.dealerPositions[dealerId];
		// Centres the stacked table parts vertically. For example, height 720 minus parts of 300
		// and 200 leaves 220, and >> 1 gives 110.
		int tableYpos = (SCREEN_HEIGHT - pokerTable [0].height - pokerTable [1].height) >> 1;
		// Later GUI draws cover earlier ones. Each isThreeBack or isFourBack flag draws that top
		// half before the dealer, so the dealer appears in front of it. Otherwise that half is
		// drawn after the dealer and covers it.
		if (dealer.isThreeBack) {
			GUI.DrawTexture (ScaleRect.scaledRect (0, tableYpos, pokerTable [1].width, pokerTable [1].height), pokerTable [1]);
		}
		if (dealer.isFourBack) {
			GUI.DrawTexture (ScaleRect.scaledRect (pokerTable [1].width, tableYpos, pokerTable [1].width, pokerTable [1].height), pokerTable [2]);
		}
		
		GUI.DrawTexture(ScaleRect.scaledRect(dealer.xPos, 0, defaultDealerAvtar.width, defaultDealerAvtar.height), defaultDealerAvtar);
		
		if (!dealer.isThreeBack) {
			GUI.DrawTexture (ScaleRect.scaledRect (0, tableYpos, pokerTable [1].width, pokerTable [1].height), pokerTable [1]);
		}
		if (!dealer.isFourBack) {
			GUI.DrawTexture (ScaleRect.scaledRect (pokerTable [1].width, tableYpos, pokerTable [1].width, pokerTable [1].height), pokerTable [2]);
		}
		
		// The bottom part, pokerTable[0], goes under the two top halves and is drawn last.
		GUI.DrawTexture (ScaleRect.scaledRect (0, tableYpos + pokerTable [1].height, pokerTable [0].width, pokerTable [0].height), pokerTable [0]);
	}
	#endregion

	#region Public Method

	/// <summary>
	/// Ignores its argument and calls the overload with no parameters.
	/// </summary>
	public void CreateGamePlayUI(int dummy)
	{
		CreateGamePlayUI();
	}
	#endregion
	#region Login Resend

	private static string getAccessToken()
	{
		// Only the BRIVETO login type returns a token, which is its email id. Every other login
		// type gives null.
		if (guest.lastLoginType.Equals(BRIVETOLoginText)) {
			return loginDetail.brivetoEmailId;
		}
		return null;
	}

	public void loginInBRIVETOPoker()
	{
		// The short delay starts the doLogin polling loop.
		Invoke("doLogin", 0.01f);
	}

	public void loginFast ()
	{
		// Counts calls through Poller.loginFastAttempt. Calls at 0 and 1 send a request; the third
		// call sees 2 > 1 and switches to the reconnect screen, with Login as the screen to return
		// to.
		if (Poller.isLoginFast) {
			if (Poller.loginFastAttempt > 1) {
				Sound.stop ();
				Poller.loginFastAttempt = 0;
				Poller.brivetoMainMenu.previousMethod = new GUIMethod(Poller.brivetoMainMenu.Login);
				Poller.brivetoMainMenu.currentGUIMethod = new GUIMethod(Poller.brivetoMainMenu.reconnectScreen);
			} else {
				Poller.lastRequestTime = DateTime.Now;
				// exceptionMessage gets the name and time, and then whatever sendMesg returns is
				// appended to it.
				exceptionMessage = Poller.brivetoMainMenu.sessionDetail.name + " " + DateTime.Now.Hour + ":" + DateTime.Now.Minute;
				Poller.loginFastAttempt++;
				// The message body is built by hand. The name is escaped, and the current hour
				// and minute are added to it.
				exceptionMessage += 
					Poller.sendMesg("login fast", "{\"userId\":\"" 
						+ Poller.disconnectedUser 
						+ "\",\"publicKey\":\"" 
						+ publicKey
						+ "\",\"name\":\"" 
						+ (Poller.brivetoMainMenu.sessionDetail.name ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"") + " " + DateTime.Now.Hour + ":" + DateTime.Now.Minute + "\"}"
						);
				// Schedules the next try on Poller.brivetoMainMenu, not on this object, 6 s later.
				Poller.brivetoMainMenu.Invoke ("loginFast", 6f);
			}
		}
	}

	/// <summary>
	/// A polling loop. Once loggedIn is set it resets the counter and stops scheduling itself.
	/// Otherwise it polls every 0.3 s but sends at most once every 3 s.
	/// </summary>
	private void doLogin()
	{
		Poller.lastRequestTime = DateTime.Now;
		if (loggedIn) {
			loginAttempt = 0;
		} else {
			// The give-up check runs before the 3 s wait. With sends at 0, 3 and 6 s, loginAttempt
			// reaches 3 at the third send, so the poll at 6.3 s already switches to the reconnect
			// screen unless loggedIn was set.
			if (loginAttempt > 2) {
				stopWaitAnimation();
				loginAttempt = 0;
				Sound.stop();
				Poller.brivetoMainMenu.previousMethod = new GUIMethod(Poller.brivetoMainMenu.Login);
				Poller.brivetoMainMenu.currentGUIMethod = new GUIMethod(Poller.brivetoMainMenu.reconnectScreen);
				
			} else if((DateTime.Now - lastLoginAttempt).TotalSeconds < 3){
				Invoke("doLogin", 0.3f);
			}
			else {
				loginAttempt++;
				// A guest login clears the Facebook id and email so they are left out of the
				// serialised body.
				if (guest != null && guest.lastLoginType.Equals(guestLoginText)) {
					loginDetail.facebookId = null;
					loginDetail.brivetoEmailId = null;
				}
				string mesgType = "login";
				// The whole loginDetail object is serialised with LitJson as the message body.
				string mesgBody = JsonMapper.ToJson(loginDetail);
				waitAnimation();
				
				lastLoginAttempt = DateTime.Now;
				Poller.lastRequestTime = DateTime.Now;
				Poller.sendMesg(mesgType,mesgBody);
				Invoke("doLogin", 0.3f);
			}
		}
	}

	#endregion

	#region Enter Name Poup

	public void enterNamePopUp ()
	{
		// The popup's textures are loaded only when first needed, with textField as the marker.
		if (textField == null) {
			loadEnterNamePopUpImages();
		}
		commonBGTexture = this.commonLobbyBG;
		int boardWidth = 585;
		int boardHeight = 437;
		GUI.DrawTexture(ScaleRect.scaledRect((SCREEN_WIDTH - boardWidth)/2,(SCREEN_HEIGHT - boardHeight)/2,boardWidth, boardHeight), whiteBoard);
		GUI.BeginGroup(ScaleRect.scaledRect((SCREEN_WIDTH - boardWidth)/2,(SCREEN_HEIGHT - boardHeight)/2,boardWidth, boardHeight));
		
		drawTitleText(Color.white, Color.black, 48, 0, 80, boardWidth, 60, "Please Enter Name");

		commonButtonStyle.normal.background = textField;
		commonButtonStyle.fontSize = (int)ScaleRect.scaledHeight(18 * fontScale);
		commonClickButtonStyle.fontSize = (int)ScaleRect.scaledHeight(18 * fontScale);
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		GUI.Label (ScaleRect.scaledRect ((boardWidth - textField.width) / 2, (boardHeight - textField.height) / 2, textField.width, textField.height), string.Empty, commonButtonStyle);
		// Any name longer than MAX_NAME_LENGTH after trimming is trimmed and cut on every pass,
		// which also drops its outer whitespace.
		if (editableText.Trim().Length>MAX_NAME_LENGTH){
			editableText = editableText.Trim().Remove(MAX_NAME_LENGTH);
		}
		commonButtonStyle.normal.background = null;
		// The field is named so that FocusControl can keep keyboard focus on it on every pass.
		GUI.SetNextControlName("PlayerName");
		GUI.BeginGroup (ScaleRect.scaledRect((boardWidth - (textField.width - 20) ) / 2, (boardHeight - textField.height) / 2, textField.width  - 20, textField.height));
		editableText = GUI.TextField (ScaleRect.scaledRect (0, 0, textField.width - 20, textField.height), editableText, commonButtonStyle);
		GUI.EndGroup ();

		GUI.FocusControl("PlayerName");


		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		if (GUI.Button (ScaleRect.scaledRect ((boardWidth - redSmallButtonWidth) / 2, 285, redSmallButtonWidth, redButtonMediumHeight), getString("Change",preferedLanguage), commonClickButtonStyle))
		{
			// An empty name sets errorMessage and sends nothing. Otherwise the name is sent with
			// backslashes and quotes escaped for JSON.
			if (editableText.Trim().Equals(string.Empty))
			{
				errorMessage = "Please enter name";
			}
			else
			{
				string mesgBody = "{\"name\":\"" + editableText.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"}";
				Poller.sendMesg("change name", mesgBody);
			}
			GUI.FocusControl(null);
		}
		// The close buttons below lie outside the board's group, so they use screen coordinates.
		GUI.EndGroup();
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		if (GUI.Button(ScaleRect.scaledRect((SCREEN_WIDTH + boardWidth) / 2 - 70, (SCREEN_HEIGHT - boardHeight) / 2, closePopUpNormal.width, closePopUpNormal.height), string.Empty, commonClickButtonStyle))
		{
			currentGUIMethod = previousMethod;
		}
		// A larger 93 x 87 invisible button around the close icon also returns to the previous
		// screen.
		if (GUI.Button(ScaleRect.scaledRect((SCREEN_WIDTH + boardWidth) / 2 - 80, (SCREEN_HEIGHT - boardHeight) / 2 - 10, 93, 87), string.Empty, new GUIStyle()))
		{
			currentGUIMethod = previousMethod;
		}
	}

	public bool getEnterKey()
	{
		// True only when this frame's input is exactly a newline and over a second has passed
		// since the last accepted Enter. keyDownStart changes only when Enter is accepted.
		if (Input.inputString.Equals("\n") && Time.time - keyDownStart > 1f)
		{
			keyDownStart = Time.time;
			return true;
		}
		return false;
	}

	#endregion

	#region Change Avatar
	
	public void nextAvatarSelectionScreen()
	{
		// Both avatars chosen (dealer id above -1, player id above -2) lead to the lobby. A dealer
		// id of -1 opens the dealer picker, and every other case opens the poker-face picker.
		if (sessionDetail.dealerAvtarId > -1 && sessionDetail.playerAvtarId > -2)
		{
			currentGUIMethod = new GUIMethod(CreateLobbyUI);
		}
		else if(sessionDetail.dealerAvtarId == -1)
		{
			currentGUIMethod = new GUIMethod(FemaleDealerAvatar);
		}
		else
		{
			currentGUIMethod = new GUIMethod(FemalePokerFace);
		}
	}
	#endregion
}
