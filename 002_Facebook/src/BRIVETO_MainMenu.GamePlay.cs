/*
 * Draws the in-game table screen of a three-card betting game with Unity's immediate-mode GUI, so
 * every call redraws everything and reacts to clicks made in that same pass. CreateGamePlayUI
 * first decides whether an overlay should block the table, then draws the top buttons and the
 * table art. It then calls displayInGame, which loops over the seats and calls displayPlayerInfo
 * (and through it displayInHandCards) for each occupied one. After that, betCommands draws the
 * action bar, and one pop-up is chosen by a fixed priority chain. All of these share mutable
 * state: GUI.enabled, the GUI scale, the reused commonButtonStyle and commonClickButtonStyle
 * objects, and the virtualSeatNumber field. Each step therefore sets whatever it needs before
 * drawing and restores GUI.enabled where later steps depend on it.
 */
using UnityEngine;
using System;
using System.Linq;


public partial class BRIVETO_MainMenu : MonoBehaviour
{
    /// <summary>
    /// Button clicks here only flip flags or send messages through Poller.sendMesg; the flags are
    /// read on the next GUI pass, which draws the matching pop-up.
    /// </summary>
    public void CreateGamePlayUI()
    {


        if (pokerTable == null)
        {
            Sound.playIngameMusic();
            loadInGameImages();
            editableText = string.Empty;
        }
        FlurryEvent.windowName = FlurryEvent.INGAME_SCREEN;
        // Exit confirmation, notification and error messages count as top-level pop-ups; while one
        // is shown, even the pop-ups in the chain below are drawn disabled.
        bool isPopUpDisplaying = isExitGamePopUp || !string.IsNullOrEmpty(notificationMessage) || !string.IsNullOrEmpty(errorMessage);
        // The table is interactive only when no overlay, pending invitation, new-buddy notice,
        // side-show request, pending buddy request or next-hand wait is present. The same
        // conditions drive the pop-up chain at the end.
        bool isGUIEnabled = !isPopUpDisplaying && !isInGameMenuPopUp && !isChat && !isAddBuddyPopUp && !isLevelCleared && !waitingForNexthand && !giftShopOpen
                            && !isTakeSeatPopUp && !isInvitationToTakeSeatPopUp && invitation == null && newBuddy == null && sideShowRequestSender == null
                            && (gameState.buddyRequests == null || gameState.buddyRequests.Count == 0);
        // With an overlay up, everything drawn afterwards is greyed out, and the card-flip
        // animation is given a different guiDepth so it layers differently against the overlay.
        if (!isGUIEnabled)
        {
            GUI.enabled = false;
            CardflipAnimations.guiDepth = 5;
        }
        else
        {
            CardflipAnimations.guiDepth = 0;
        }

        int yOffset = 8;
        // Only used to size the rules box: 540 - 80 gives a 460-high window.
        int ingameMenuHeight = 540;

        //display exit button
        commonClickButtonStyle.normal.background = backButtonNormal;
        commonClickButtonStyle.active.background = backButtonActive;
        // The back button does not leave the table; it only opens the in-game pause menu pop-up.
        if (GUI.Button(new Rect(8, yOffset, backButtonNormal.width, backButtonNormal.height), string.Empty, commonClickButtonStyle))
        {
            isInGameMenuPopUp = true;
            Sound.playCommonButtonClicked();
        }

        commonClickButtonStyle.normal.background = settingNormal;
        commonClickButtonStyle.active.background = settingActive;
        // previousMethod keeps the current screen so the settings screen can return here, and
        // isFromLobby = false marks that it was opened from the game.
        if (GUI.Button(new Rect(885, yOffset, settingNormal.width, settingNormal.height), string.Empty, commonClickButtonStyle))
        {
            isFromLobby = false;
            previousMethod = currentGUIMethod;
            currentGUIMethod = SettingScreenUI;
            Sound.playCommonButtonClicked();
        }

        commonClickButtonStyle.normal.background = infoBtnNormal;
        commonClickButtonStyle.active.background = infoBtnActive;
        // The rules text is built from live table values; for example, with bigBlind 10 the
        // maximum chaal shown is 10 × MAX_CHAAL_MUTIPLIER.
        if (GUI.Button(new Rect(82, yOffset, infoBtnNormal.width, infoBtnNormal.height), string.Empty, commonClickButtonStyle))
        {
            string message = BULLET_POINT + "You can play maximum 4 blinds. After that you will see your cards automatically.\n\n"
                                + BULLET_POINT + "Your maximum chaal can be of " + (tableDetail.table.bigBlind * MAX_CHAAL_MUTIPLIER) + " chips\n\n"
                                + BULLET_POINT + "Pot limit is " + tableDetail.table.potLimit + " chips. When pot limit is reached, each player will be forced to show cards and results will declared. ";

            string gameValues = "\n\nBoot amount on this table is " + tableDetail.table.bigBlind;
            showInformation(50, 50, 760, ingameMenuHeight - 80, message, 30, gameValues);
        }

        commonClickButtonStyle.normal.background = addCoinsBtnNormal;
        commonClickButtonStyle.active.background = addCoinsBtnActive;
        // Adding chips needs a seat (seat number 0 means the viewer is not seated, as the
        // empty-seat buttons below also assume), a table that is not sit-and-go, and no blocking
        // overlay.
        GUI.enabled = !tableDetail.table.isSitNgo && isGUIEnabled && gameState.thisPlayerSeatNo > 0;
        if (GUI.Button(new Rect(156, yOffset, addCoinsBtnNormal.width, addCoinsBtnNormal.height), string.Empty, commonClickButtonStyle))
        {
            Poller.sendMesg("add chips", null);
            Sound.playCommonButtonClicked();
        }
        
		GUI.enabled = isGUIEnabled;
        commonClickButtonStyle.normal.background = chatButtonNormal;
        commonClickButtonStyle.active.background = chatButtonActive;

		// The chat button uses a narrower rule than isGUIEnabled, so it stays clickable while the
		// chat pop-up itself is open. Because it toggles isChat, a second click closes the chat.
		GUI.enabled = !isPopUpDisplaying && !isInGameMenuPopUp && !isInvitationToTakeSeatPopUp ;
        if (GUI.Button(new Rect(815, yOffset, chatButtonNormal.width, chatButtonNormal.height), string.Empty, commonClickButtonStyle))
        {
			isChat = !isChat;
            recievedMessage = null;
            Sound.playCommonButtonClicked();
        }
		// Restores the table-wide enable state for the drawing below.
		GUI.enabled = isGUIEnabled;

		// Centres each texture horizontally; ">> 1" halves the spare width. For example, a
		// 400-wide texture on a 960-wide screen starts at x 280. The chair, table and dealer are
		// drawn in that order, so each later texture covers the earlier ones.
		GUI.DrawTexture(new Rect((SCREEN_WIDTH - dealerChair.width) >> 1, 0, dealerChair.width, dealerChair.height), dealerChair);
		GUI.DrawTexture(new Rect((SCREEN_WIDTH - pokerTable[0].width) >> 1, 0, pokerTable[0].width, pokerTable[0].height), pokerTable[0]);
		GUI.DrawTexture(new Rect((SCREEN_WIDTH - defaultDealerAvtar.width) >> 1, 0, defaultDealerAvtar.width, defaultDealerAvtar.height), defaultDealerAvtar);
		
        displayInGame(isGUIEnabled);
        
        // GUI.enabled equals isGUIEnabled at this point, and betCommands restores this value when
        // it finishes.
        betCommands(GUI.enabled);

        unlockAchievement();

        #region displayPop-UPwise

        // Only the first true condition in this chain is drawn each pass; lower-priority pop-ups
        // wait until the ones above close. Each pop-up stays interactive unless an exit,
        // notification or error pop-up is showing.
        if (isInvitationToTakeSeatPopUp)
        {
            GUI.enabled = !isPopUpDisplaying;
            MyBuddiesPopUp();
        }
        else if (sideShowRequestSender != null)
        {
            GUI.enabled = !isPopUpDisplaying;
            showSideShowPopUp();
        }
        else if (newBuddy != null)
        {
            GUI.enabled = !isPopUpDisplaying;
            newBuddyNotification();
        }
        else if (invitation != null)
        {
            GUI.enabled = !isPopUpDisplaying;
            acceptInviteToPlayPopUp();
        }
        else if (gameState.buddyRequests != null && gameState.buddyRequests.Count > 0)
        {
            GUI.enabled = !isPopUpDisplaying;
            acceptBuddyWindow();
        }
        else if (isInGameMenuPopUp)
        {
            GUI.enabled = !isPopUpDisplaying;
            inGamePauseMenuPopUp();
        }
        else if (isTakeSeatPopUp)
        {
            GUI.enabled = !isPopUpDisplaying;
            TakeSeatPopUp();
        }
        else if (giftShopOpen)
        {
            GUI.enabled = !isPopUpDisplaying;
            GiftShop();
        }
        else if (waitingForNexthand)
        {
            GUI.enabled = !isPopUpDisplaying;
            WaitForNextHandPopUp();
        }
        else if (isAddBuddyPopUp)
        {
            GUI.enabled = !isPopUpDisplaying;
            AddBuddyPopUp();
        }
        else if (isLevelCleared)
        {
            GUI.enabled = !isPopUpDisplaying;
            LevelClearedPopUp();
        }
        else if (isChat)
        {
            GUI.enabled = !isPopUpDisplaying;
            chatPopUpVisible();
        }
        else
        {
            // Chat bubbles are drawn only when no pop-up is open, with input fully re-enabled.
            GUI.enabled = true;
            displayChatBubble();
            displayDealerChatBubble();
        }

        #endregion
    }

    #region displayInGamePlayer

    /// <summary>
    /// Draws one seat: profile picture, turn timer, last action, chips, name, level, cards, gift
    /// and bet amount. GUI.enabled is cached on entry and restored at the end, so a folded seat is
    /// greyed without affecting the seats drawn after it.
    /// </summary>
    private void displayPlayerInfo(Player player, bool folded, bool isWinner)
    {
        bool isThisPlayerInfo = player.seatNo == gameState.thisPlayerSeatNo;
        bool cachedGUIEnable = GUI.enabled;//added to handle enabling for profile picture,imagine gui enable true from here and false from outside all these calls

        GUI.enabled = cachedGUIEnable && !folded;

        commonButtonStyle.fontSize = 30;
        float timerValue = 0f;
        // timerValue is the fraction of the turn left; for example, 7500 of 15000 gives 0.5. It
        // stays 0 when no time remains.
        if (gameState.timeRemaining > 0)
        {
            timerValue = gameState.timeRemaining / gameState.duration;
        }

        // The returned index selects this seat's row in playerPosition, profilePicPos and
        // handCardsPos, so the same server seat can land in a different screen position.
        int virtualSeatNumber = getSeatNumber(player.seatNo);

        // The picture is the viewer's own image, a cached face keyed by userId, or the default. If
        // the chosen texture is null, a bundled face is loaded by avatar id modulo 10; for
        // example, id 23 uses suffix 3.
        Texture2D playerProfilePic = null;
        if (player.userId.Equals(sessionDetail.userId))
        {
            playerProfilePic = playerProfileImage;
        }
        else if (pokerFaces.ContainsKey(player.userId))
        {
            playerProfilePic = pokerFaces[player.userId];
        }
        else
        {
            playerProfilePic = defaultPlayerProfile;
        }

        if (playerProfilePic == null)
        {
            playerProfilePic = Resources.Load(teenPattiFacesPath + (player.playerAvtarId % 10)) as Texture2D;
        }

        commonButtonStyle.normal.textColor = Color.white;

        float scale = 1;
        // Other players are drawn at 0.75 scale. Positions are divided by the scale so the scaled
        // matrix still lands them near their layout spot; displayInGame resets the scale after
        // each seat.
        if (!isThisPlayerInfo)
        {
            scale = 0.75f;
            setGUIScale(scale, scale);
        }
        float positionOffset = 55;
        // At scale 1 this gives x unchanged. At 0.75 it is x × 2.25 / 1.5 = 1.5x, which pushes
        // other seats further out than plain 1/0.75 scaling would (y uses 1/0.75 ≈ 1.33).
        float playerPosX = playerPosition[virtualSeatNumber, 0] * (3 - scale) / (2 * scale);
        float playerPosY = playerPosition[virtualSeatNumber, 1] / scale;
        float giftIconPosition = 0;
        int giftWidth = 62;
        float profilePicHeight = 141;
        float profilePicWidht = profilePicHeight;
        int padding = 10;

        // Everything inside this group is positioned relative to the seat's top-left corner.
        GUI.BeginGroup(new Rect(playerPosX, playerPosY, PLAYER_PROFILE_WIDTH, PLAYER_PROFILE_HEIGHT));
        
        GUI.DrawTexture(new Rect(profilePicPos[virtualSeatNumber], 0, profilePicWidht, profilePicHeight), framePokerFace);

        commonButtonStyle.normal.background = playerProfilePic;
        GUI.Label(new Rect(profilePicPos[virtualSeatNumber] + padding, padding, profilePicWidht - padding * 2, profilePicHeight - padding * 2), string.Empty, commonButtonStyle);
        commonButtonStyle.normal.background = null;

        // An invisible button over the same rect as the picture label makes the picture clickable.
        // The click opens the add-buddy pop-up for this player and clears whiteBoard.
        if (GUI.Button(new Rect(profilePicPos[virtualSeatNumber] + padding, padding, profilePicWidht - padding * 2, profilePicHeight - padding * 2), string.Empty, commonButtonStyle))
        {
            isAddBuddyPopUp = true;
            addBuddy = player;//holds the details of the player to whom the add buddy popup is meant
            whiteBoard = null;
            Sound.playCommonButtonClicked();
        }

        // The timer is shown only on the seat whose turn it is, and only while time remains.
        bool displayTimer = !folded && gameState.nextTurnSeatNo == player.seatNo && timerValue > 0;
        if (displayTimer)
        {
            float quarterTurnTime = gameState.duration / 4000f;
            // duration is in milliseconds, so quarterTurnTime is a quarter of the turn in seconds,
            // rounded up. With duration 15000 that is 3.75, rounded up to 4, so the heartbeat
            // plays once the whole seconds left (4.9 truncates to 4) reach 4 or fewer.
            bool playHeartBeat = (int)(timerValue * (gameState.duration / 1000f)) <= (int)(quarterTurnTime > (int)quarterTurnTime ? quarterTurnTime + 1 : quarterTurnTime);
            if (playHeartBeat)
            {
                // The heartbeat stops in the last 4% of the turn, which is the final 0.6 s of a
                // 15000 ms turn.
                if (timerValue > 0.04f)
                    Sound.playHeartBeat();
            }
            playTimerAnimation(timerValue, profilePicPos[virtualSeatNumber], 0, profilePicWidht, profilePicHeight);
        }


        commonButtonStyle.fontSize = 20;
        commonButtonStyle.alignment = TextAnchor.MiddleCenter;
        string playerActionText = null;

        // A winning seat shows "Winner!!" instead of its last action.
        if (!isWinner)
            playerActionText = player.lastActionDesc;
        else if (isWinner)
            playerActionText = "Winner!!";

        // Known action names load the texture of the same name. Anything else, including
        // "Winner!!", uses the "side show" texture as the badge background.
        switch (playerActionText)
        {
            case "side show":
            case "packed":
            case "double":
            case "chaal":
            case "accepted":
            case "rejected":
                lastActionDesc = Resources.Load("TeenPatti/InGame/" + playerActionText) as Texture2D;
                break;
            default:
                lastActionDesc = Resources.Load("TeenPatti/InGame/side show") as Texture2D;
                break;
        }
        padding = 10;
        commonButtonStyle.normal.background = null;
        if (!string.IsNullOrEmpty(playerActionText))
        {
            // If the badge texture fails to load, the action text is only logged and nothing is
            // drawn.
            if (lastActionDesc == null)
            {
                Debug.Log(playerActionText);
            }
            else
            {
                GUI.DrawTexture(new Rect(profilePicPos[virtualSeatNumber] + padding - 2, profilePicHeight - lastActionDesc.height - 9, lastActionDesc.width, lastActionDesc.height), lastActionDesc);
                // The text is title-cased, for example "side show" becomes "Side Show", before
                // being looked up in the preferred language.
                GUI.Label(new Rect(profilePicPos[virtualSeatNumber] + padding - 2, profilePicHeight - lastActionDesc.height - 9, lastActionDesc.width, lastActionDesc.height), getString(toTitleCase(playerActionText), preferedLanguage),
                          commonButtonStyle);
            }
        }



        padding = 0;

        commonButtonStyle.alignment = TextAnchor.MiddleLeft;
        //Player chips and level name
        GUI.BeginGroup(new Rect(0, profilePicHeight, playerBG.width, playerBG.height), playerBG);
        commonButtonStyle.normal.background = null;
        if (GUI.Button(new Rect(0, 0, playerBG.width, playerBG.height), string.Empty, commonButtonStyle))
        {
            isAddBuddyPopUp = true;
            addBuddy = player;//holds the details of the player to whom the add buddy popup is meant
            whiteBoard = null;
            Sound.playCommonButtonClicked();
        }
        GUI.Label(new Rect(5, 5, 80, 30), formatAmount(player.chipsOnTable), commonButtonStyle);
        GUI.Label(new Rect(5, 40, 185, 30), limitName(player.name, MAX_NAME_LENGTH), commonButtonStyle);

        commonButtonStyle.alignment = TextAnchor.MiddleCenter;
        GUI.Label(new Rect(180, 5, 20, 30), formatAmount(player.levelNo), commonButtonStyle);

        // This badge is drawn only for an active player who is no longer blind, that is, one who
        // has seen their cards.
        if (player.active && !player.isBlind)
        {
            GUI.DrawTexture(new Rect(170, 45, freeText.width, freeText.height), freeText);
        }
        GUI.EndGroup();
        // Closes the panel group and then the seat group, in that order.
        GUI.EndGroup();

        // Cards are placed in absolute coordinates, 55 units left of the seat position, while the
        // seat's scale is still in effect.
        displayInHandCards(playerPosX - positionOffset, playerPosY, player, isWinner, GUI.enabled, folded);

        if (winAnimation != null && isWinner)
        {
            // The last argument is true for virtual seats 0–3 and false for the rest.
            winAnimation.onGUI(playerPosX + profilePicPos[virtualSeatNumber], playerPosY, profilePicWidht, profilePicHeight, virtualSeatNumber < 4);
        }


        commonClickButtonStyle.fontSize = 20;
        commonClickButtonStyle.normal.background = blackButtonNormal;
        commonClickButtonStyle.active.background = blackButtonActive;
        // "See" appears only on the viewer's own seat, while still blind, active and not folded,
        // and before a result is in. Clicking it asks the server to open the cards.
        if (player.seatNo == gameState.thisPlayerSeatNo && gameWon == null && player.active && !player.folded && player.isBlind)
        {
			if (GUI.Button(new Rect(playerPosX - positionOffset - 50, playerPosY + 10, 80, 50), "See", commonClickButtonStyle))
            {

                Sound.playCommonButtonClicked();
                Poller.sendMesg("open cards", null);
            }
        }

        //display gift icon
        if (player.gifts != null && player.gifts.Length > 0)
        {
            // Only the most recently received gift is shown; the player's gift ids index the gifts
            // table to get the icon name.
            giftIcon = Resources.Load("TeenPatti/GiftShop/Gift_Icons/" + gifts[player.gifts[player.gifts.Length - 1]].name) as Texture2D;

            // For virtual seats 0–3 the icon sits left of the picture; for the others it sits to
            // the right. padding is 0 here, so the offsets are only the gift width and picture
            // width.
            if (virtualSeatNumber < 4)
            {
                giftIconPosition = playerPosX + profilePicPos[virtualSeatNumber] - giftWidth + padding;
            }
            else
            {
                giftIconPosition = playerPosX + profilePicWidht - padding * 2;
            }

            commonButtonStyle.normal.background = giftIcon;
            GUI.Label(new Rect(giftIconPosition, playerPosY + profilePicHeight - giftWidth - padding, giftWidth, giftWidth), string.Empty, commonButtonStyle);
        }

        //display total bet amount of each player
        if (player.chipsInPot > 0)
        {
            // The bet label is raised by its own height above the seat, and seats above index 3
            // are shifted 55 instead of 35 to the left of their card position.
            playerPosY -= betAmtLabel.height;
            int posjst = 35;
            if (virtualSeatNumber > 3)
            {
                posjst = 55;
            }
            giftIconPosition = playerPosX + handCardsPos[virtualSeatNumber] - posjst;
            commonButtonStyle.normal.background = null;
            GUI.DrawTexture(new Rect(giftIconPosition, playerPosY + 10, betAmtLabel.width, betAmtLabel.height), betAmtLabel);
            GUI.Label(new Rect(giftIconPosition + 20, playerPosY + 10, betAmtLabel.width, betAmtLabel.height), formatAmount(player.chipsInPot), commonButtonStyle);
        }



        // Restores the caller's enable state, undoing the folded greying and any changes made
        // inside.
        GUI.enabled = cachedGUIEnable;
    }

    #endregion

    #region displayInGame

    /// <summary>
    /// Draws the pot, the winning hand's name and every seat. Empty seats become take-seat buttons
    /// for an unseated viewer and invite buttons for a seated one.
    /// </summary>
    private void displayInGame(bool guiEnable)
    {
        commonButtonStyle.normal.background = null;
        commonButtonStyle.fontSize = 30;
        commonButtonStyle.normal.textColor = Color.white;
        commonButtonStyle.alignment = TextAnchor.MiddleCenter;
        if (gameState.totPotAmt > 0)
        {
            commonButtonStyle.normal.background = potChips;
			// The pot badge is drawn only when the pot holds chips, centred like the table art.
			GUI.Label(new Rect((SCREEN_WIDTH - potChips.width) >> 1, 290, potChips.width, potChips.height), formatAmount(gameState.totPotAmt), commonButtonStyle);
        }
		
        commonButtonStyle.normal.textColor = Color.white;
        commonButtonStyle.fontSize = 32;
        // The winning hand's name is taken from the first winner entry only.
        if (potWinner != null && potWinner.winners.Length > 0 && potWinner.winners[0].handDescription != null)
        {
            drawOutlinedText(Color.white, Color.black, TextAnchor.MiddleCenter, commonButtonStyle.fontSize, 0, 240, SCREEN_WIDTH, 25, getString(potWinner.winners[0].handDescription, preferedLanguage));
        }
        commonButtonStyle.normal.background = whiteButton;
        commonButtonStyle.normal.textColor = Color.black;

        //displaying all players
        for (int i = 1; i < playerPosition.Length / 2; i++)
        {
            // virtualSeatNumber is a shared field; displayPlayerInfo's card drawing overwrites it
            // with the same value for this seat.
            virtualSeatNumber = getSeatNumber(i);
            if (gameState.allottedSeats != null && gameState.allottedSeats.ContainsKey(i))
            {
                Player player = gameState.allottedSeats[i];
                bool winner = false;
                if (potWinner != null)
                {
                    winner = checkForWinner(player.seatNo);
                }

                // A seat counts as folded only when it is also active.
                bool folded = player.active && player.folded;
                commonButtonStyle.normal.background = null;
                displayPlayerInfo(player, folded, winner);
                
                // The dealer's five-second warning fires once when the current player has under 5
                // s left and there is no result. The shown flag then blocks repeats, and the Show
                // and Side Show buttons also set it.
                if (gameState.nextTurnSeatNo == player.seatNo && !PhraseCategory.fiveSecsLeft.shown && (gameState.timeRemaining / 1000f) < 5 && player.active && gameWon == null)
                {
                    showGeneralPhrases(PhraseCategory.fiveSecsLeft, sessionDetail.dealerAvtarId);
                    PhraseCategory.fiveSecsLeft.shown = true;
                }
                // Folded seats get a greyed hand-strength meter, after which the loop's own enable
                // state is restored.
                if (folded)
                {
                    GUI.enabled = false;
                }
                displayHandStrengthMeter(playerPosition[virtualSeatNumber, 0] + profilePicPos[virtualSeatNumber] + 15, playerPosition[virtualSeatNumber, 1] + 30, player, folded);
                if (folded)
                {
                    GUI.enabled = guiEnable;
                }

                // Resets the scale set in displayPlayerInfo, so it does not carry over to the next
                // seat or to the bet bar.
                setGUIScale();
            }
            else
            {
                // An unseated viewer sees a take-seat button on each empty seat, except during a
                // sit-and-go that has already started.
                if (gameState.thisPlayerSeatNo == 0)
                {
                    if (!tableDetail.table.isSitNgo || !tableDetail.table.tournamentStarted) // not a tournament
                    {
                        GUI.BeginGroup(new Rect(playerPosition[virtualSeatNumber, 0], playerPosition[virtualSeatNumber, 1], PLAYER_PROFILE_WIDTH, PLAYER_PROFILE_HEIGHT));
                        playerIngameInfo.normal.background = emptySeatNormal;
                        playerIngameInfo.active.background = emptySeatActive;

                        if (GUI.Button(new Rect((PLAYER_PROFILE_WIDTH - emptySeatNormal.width) / 2, (PLAYER_PROFILE_HEIGHT - emptySeatNormal.height) / 2, emptySeatNormal.width, emptySeatNormal.height), string.Empty, playerIngameInfo))
                        {
                            requestedSeatNumber = i;
                            Sound.playCommonButtonClicked();
                            // A sit-and-go seat is taken at once for the entry fee; other tables
                            // open the buy-in pop-up prefilled with the minimum buy-in.
                            if (tableDetail.table.isSitNgo)
                            {
                                takeSeat(tableDetail.table.entryFee);
                            }
                            else
                            {
                                editableText = tableDetail.table.minBuyIn + string.Empty;
                                isTakeSeatPopUp = true;
                            }
                        }
                        // The glow is drawn only on even whole seconds of Time.time, so it blinks
                        // on and off once per second.
                        if ((int)Time.time % 2 == 0)
                        {
                            GUI.DrawTexture(new Rect((PLAYER_PROFILE_WIDTH - glowBtn.width) / 2, (PLAYER_PROFILE_HEIGHT - glowBtn.height) / 2, glowBtn.width, glowBtn.height), glowBtn);
                        }
                        GUI.EndGroup();
                    }
                }
                else if (!tableDetail.table.isSitNgo || !tableDetail.table.tournamentStarted)
                {
                    GUI.BeginGroup(new Rect(playerPosition[virtualSeatNumber, 0], playerPosition[virtualSeatNumber, 1], PLAYER_PROFILE_WIDTH, PLAYER_PROFILE_HEIGHT));
                    playerIngameInfo.normal.background = checkTrue;
                    playerIngameInfo.active.background = checkFalse;

					// A seated viewer can invite someone to each empty seat. When the button is
					// not clicked, the same texture is drawn again as a label.
					if (GUI.Button(new Rect((PLAYER_PROFILE_WIDTH - checkTrue.width) / 2, (PLAYER_PROFILE_HEIGHT - checkTrue.height) / 2, checkTrue.width, checkTrue.height), string.Empty, playerIngameInfo))
                    {
                        seatNumberToInviteOn = i;
                        isInvitationToTakeSeatPopUp = true;
                        Sound.playCommonButtonClicked();
                    }
                    else
                    {
						GUI.Label(new Rect((PLAYER_PROFILE_WIDTH - checkTrue.width) / 2, (PLAYER_PROFILE_HEIGHT - checkTrue.height) / 2, checkTrue.width, checkTrue.height), string.Empty, playerIngameInfo);
                    }
                    GUI.EndGroup();
                }
            }
        }

    }

    #endregion

	#region displayCards
    

    /// <summary>
    /// Draws a seat's three cards 30 units apart, in one of three ways. Nothing is drawn until
    /// cardDealt marks the seat. Any known hand is drawn face up, reading hand[0] through hand[2].
    /// Otherwise three card backs are shown while the player is active, not folded, holding cards
    /// and the result is still pending.
    /// </summary>
    private void displayInHandCards(float playerXPos, float playerYPos, Player player, bool isWinner, bool guiEnable, bool folded)
    {
        int padding = 30;

        virtualSeatNumber = getSeatNumber(player.seatNo);
        float initialPosition = playerXPos + handCardsPos[virtualSeatNumber];
        float cardTwo = initialPosition + padding;
        float cardThree = cardTwo + padding;
        float cardWidth = ingameCardW;
        float cardHeight = ingameCardH;
        float cardYPosition = playerYPos + 10;

        bool showCards = player.hand != null && player.hand.Length > 0;
        if (!cardDealt[player.seatNo])
        {
            return;
        }

        if (isWinner && player.hand != null && player.hand.Length > 0)
        {
            GUI.DrawTexture(new Rect(initialPosition, cardYPosition, cardWidth, cardHeight), playingCards[player.hand[0]]);
            GUI.DrawTexture(new Rect(cardTwo, cardYPosition, cardWidth, cardHeight), playingCards[player.hand[1]]);
            GUI.DrawTexture(new Rect(cardThree, cardYPosition, cardWidth, cardHeight), playingCards[player.hand[2]]);
        }
        else if (showCards)
        {
            GUI.DrawTexture(new Rect(initialPosition, cardYPosition, cardWidth, cardHeight), playingCards[player.hand[0]]);
            GUI.DrawTexture(new Rect(cardTwo, cardYPosition, cardWidth, cardHeight), playingCards[player.hand[1]]);
            GUI.DrawTexture(new Rect(cardThree, cardYPosition, cardWidth, cardHeight), playingCards[player.hand[2]]);
        }
        else if (!player.folded && player.active && player.noOfCardsInHand > 0 && gameWon == null)
        {
            GUI.DrawTexture(new Rect(initialPosition, cardYPosition, cardWidth, cardHeight), playingCardBack);
            GUI.DrawTexture(new Rect(cardTwo, cardYPosition, cardWidth, cardHeight), playingCardBack);
            GUI.DrawTexture(new Rect(cardThree, cardYPosition, cardWidth, cardHeight), playingCardBack);
        }
    }
	#endregion

    #region betCommands

    /// <summary>
    /// Draws the bottom action bar at y 570. Each button gets its own enable rule, and the caller's
    /// enable state is restored at the end.
    /// </summary>
    private void betCommands(bool guiEnable)
    {
        commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
        commonClickButtonStyle.normal.background = blackButtonNormal;
        commonClickButtonStyle.active.background = blackButtonActive;
        commonClickButtonStyle.normal.textColor = Color.white;
        commonClickButtonStyle.active.textColor = Color.white;
        commonClickButtonStyle.fontSize = 30;

        int actionButtonWidth = 120;

        // Betting actions need the viewer's own turn, a seat, time left, and no side-show request
        // or pause menu.
        bool commandsOn = sideShowRequestSender == null && !isInGameMenuPopUp && gameState != null && gameState.nextTurnSeatNo == gameState.thisPlayerSeatNo
                          && gameState.allottedSeats.ContainsKey(gameState.thisPlayerSeatNo) && gameState.timeRemaining > 0;



        GUI.BeginGroup(new Rect(0, 570, SCREEN_WIDTH, blackButtonNormal.height));
		// Pack does not require the viewer's turn; it is enabled whenever the viewer is seated,
		// active, not folded and no result is in.
		GUI.enabled = !isInGameMenuPopUp && gameWon == null && gameState.allottedSeats.
			ContainsKey(gameState.thisPlayerSeatNo) && gameState.allottedSeats[gameState.thisPlayerSeatNo].active && !gameState.allottedSeats[gameState.thisPlayerSeatNo].folded;
            
        if (GUI.Button(new Rect(215, 0, actionButtonWidth, blackButtonNormal.height), getString("Pack", preferedLanguage), commonClickButtonStyle))
        {
            sendBetCommand("fold");
            Sound.playIngameClick();
        }


        GUI.enabled = commandsOn;

        long amountReq = 0;
        long amountMax = 0;
        if (commandsOn)
        {
            // Blind players pay minBet and seen players pay double; the cap follows the same rule.
            // For example, with minBet 20 and blindBetLimit 100, a blind player needs 20 (cap 100)
            // and a seen player needs 40 (cap 200). A requirement above the cap is clamped to it.
            amountReq = gameState.allottedSeats[gameState.thisPlayerSeatNo].isBlind ? gameState.minBet : gameState.minBet * 2;
            amountMax = gameState.allottedSeats[gameState.thisPlayerSeatNo].isBlind ? tableDetail.table.blindBetLimit : tableDetail.table.blindBetLimit * 2;
        }
        if (amountReq > amountMax)
        {
            amountReq = amountMax;
        }

        bool chaalEnabled = commandsOn && gameState.allottedSeats[gameState.thisPlayerSeatNo].chipsOnTable >= amountReq;
        GUI.enabled = chaalEnabled;
        if (GUI.Button(new Rect(625, 0, actionButtonWidth, blackButtonNormal.height), getString("Chaal", preferedLanguage), commonClickButtonStyle))
        {
            sendBetCommand("call");
            Sound.playChaal();
        }
		
		// Show is offered only when exactly two players are active. Side Show needs the table's
		// side-show flag and any other active count, and it sends the same "show" message.
		GUI.enabled = chaalEnabled && gameState.activePlayerCount == 2;
		if (GUI.Button(new Rect(95, 0, actionButtonWidth, blackButtonNormal.height), getString("Show", preferedLanguage), commonClickButtonStyle))
        {
            PhraseCategory.fiveSecsLeft.shown = true;
            Poller.sendMesg("show", null);
            Sound.playIngameClick();
        }

        GUI.enabled = chaalEnabled && gameState.isSideShow && gameState.activePlayerCount != 2;
		if (GUI.Button(new Rect(750, 0, blackButtonNormal.width, blackButtonNormal.height), getString("Side Show", preferedLanguage), commonClickButtonStyle))
        {
            PhraseCategory.fiveSecsLeft.shown = true;
            Poller.sendMesg("show", null);
            Sound.playIngameClick();
        }

        // Double bet amount double because when player sees card he have to pay double of the amount which was showing on bet button earlier
        amountReq = amountReq * 2;
        // The 2x raise is enabled only if the doubled amount fits both the player's chips and the
        // cap. For example, a seen player at 40 needs 80 ≤ 200. If minBet is 120, the seen
        // requirement 240 is clamped to 200, the doubled 400 exceeds the cap, and 2x is disabled.
        GUI.enabled = commandsOn && gameState.allottedSeats[gameState.thisPlayerSeatNo].chipsOnTable >= amountReq && amountReq <= amountMax;
		if (GUI.Button(new Rect(30, 0, infoBtnNormal.width, blackButtonNormal.height), getString("2x", preferedLanguage), commonClickButtonStyle))
        {
            sendBetCommand("raise");
            Sound.playDouble();
        }


        // On private tables a disabled "Private Table" label is drawn across the bar, on top of
        // the buttons.
        if (tableDetail.table.ownerId != null)
        {
            commonButtonStyle.normal.background = null;
            commonButtonStyle.alignment = TextAnchor.MiddleCenter;
            commonButtonStyle.normal.textColor = Color.white;
            commonButtonStyle.fontSize = 30;
            GUI.enabled = false;
            GUI.Label(new Rect(0, 0, SCREEN_WIDTH, blackButtonNormal.height), getString("Private Table", preferedLanguage), commonButtonStyle);
        }
        GUI.EndGroup();
        // Restores the enable state passed in by CreateGamePlayUI.
        GUI.enabled = guiEnable;
    }

    #endregion
    
    /// <summary>
    /// Returns true as soon as any online buddy is not in the table's userId-to-seat map, and false
    /// when none qualify or the buddy list is empty.
    /// </summary>
    private bool haveBuddyToInvite()
    {
        foreach (OnlineFriend item in onlineBuddies.Values)
        {
            if (!gameState.playerSeatNo.ContainsKey(item.userId))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Capitalises the first letter of each space-separated word and leaves the rest unchanged, for
    /// example "side show" to "Side Show". Null or empty input is returned as is, and the trailing
    /// space is trimmed.
    /// </summary>
    string toTitleCase(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }

        string[] words = text.Split(new char[] { ' ' });
        text = string.Empty;
        foreach (string word in words)
        {
            text = text + word.Substring(1).Insert(0, word[0].ToString().ToUpper()) + " ";
        }
        return text.Trim();
    }
}
