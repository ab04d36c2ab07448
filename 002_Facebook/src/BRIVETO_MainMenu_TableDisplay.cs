/*
 * Draws several parts of the main menu's immediate-mode GUI and picks the dealer's chat lines
 * after a hand. The parts are the private-table big-blind picker, three bottom-left pop-ups (table
 * invitation, new buddy, new accomplishment), the invite-a-buddy grid, and a full-screen black
 * fill. Every drawing method changes the shared commonButtonStyle and commonClickButtonStyle, and
 * those changes stay on the styles after the method returns, so each method sets every property it
 * needs before it draws. A pop-up closes when its data field (invitation, newBuddy,
 * newAccomplishments) is set to null, so its next call returns early. isThisPlayerWon must run
 * before getWinPhrase, because it stores the curPlayerWinner that getWinPhrase reads.
 */
using UnityEngine;
using System;
using LitJson;

public partial class BRIVETO_MainMenu : MonoBehaviour
{
    /// <summary>
    /// Changes the skin's vertical slider track and thumb sizes in place and returns the same skin
    /// object, so assigning the result back changes nothing beyond the mutation itself.
    /// </summary>
    public GUISkin setVerticalScroll(GUISkin skin, int thumbWidth, int thumbHeight, int sliderWidth, int sliderHeight)
    {
        skin.verticalSlider.fixedWidth = sliderWidth;
        skin.verticalSlider.fixedHeight = sliderHeight;

        skin.verticalSliderThumb.fixedWidth = thumbWidth;
        skin.verticalSliderThumb.fixedHeight = thumbHeight;

        return skin;
    }

    /// <summary>
    /// Leaves the private-table configuration view by restoring the previous GUI method. It zeroes
    /// the shared scroll offset so the next list opens at the top, closes the big-blind list, and
    /// resets the scrollbar to a 62x122 thumb on a 62x400 track.
    /// </summary>
    public void resetConfigurePrivateTableVariable()
    {
        currentGUIMethod = previousMethod;
        vSliderValue = 0.0f;
        isPrivateTableList = false;
        avatarScrollBar = setVerticalScroll(avatarScrollBar, 62, 122, 62, 400);
    }

    /// <summary>
    /// Draws the scrolling big-blind picker inside the bet label texture. Three nested groups are
    /// used: the outer one is the label, the middle one is a viewport that starts one row
    /// (blackPatch height) down and clips the list, and the inner one is the full list shifted up
    /// by vSliderValue. Clicking a row stores its amount in privateTableBigBlind and closes the
    /// list.
    /// </summary>
    void bigBlindAmtList(float xPos, float yPos)
    {
        int lableHeight = betAmtLabel.height + 10;
        int lableWidth = betAmtLabel.width;
        GUI.BeginGroup(new Rect(xPos, yPos, lableWidth, lableHeight));
        GUI.DrawTexture(new Rect(0, 0, lableWidth, lableHeight), betAmtLabel);

        // index is a field, not a local, and is reset here so that the row positions below start
        // at zero on every frame.
        index = 0;
        int minSlider = 0;
        int maxItemToShow = 7;

        int blackPatchHeight = blackPatch.height;

        // The outer group is already open, so it has to be closed before returning or the GUI
        // group stack would be left unbalanced.
        if (bigBlindTypes == null)
        {
            GUI.EndGroup();
            return;
        }

        // The scroll range is the height of the rows that do not fit in a seven-row window. With
        // 10 amounts and 40-pixel rows it is 400 - 280 = 120, and with exactly 7 amounts it is 0.
        int maxSlider = (bigBlindTypes.Count * blackPatchHeight) - (maxItemToShow * blackPatchHeight);

        // The slider is drawn only from seven entries up. With fewer entries vSliderValue is left
        // unchanged, so its value from the last list still offsets this one until
        // resetConfigurePrivateTableVariable zeroes it.
        if (bigBlindTypes.Count >= maxItemToShow)
        {
            vSliderValue = GUI.VerticalSlider(new Rect(lableWidth - avatarScrollBar.verticalSlider.fixedWidth,
                blackPatchHeight + 10, avatarScrollBar.verticalSlider.fixedWidth, avatarScrollBar.verticalSlider.fixedHeight), vSliderValue, minSlider, maxSlider,
                avatarScrollBar.verticalSlider, avatarScrollBar.verticalSliderThumb);
        }
        GUI.BeginGroup(new Rect(0, blackPatchHeight, lableWidth, lableHeight - blackPatchHeight - 10));
        // The negative y offset scrolls the content: with vSliderValue 120 the fourth row (y =
        // 120) lands at the top of the viewport.
        GUI.BeginGroup(new Rect(0, -vSliderValue, lableWidth, bigBlindTypes.Count * blackPatchHeight));
        commonClickButtonStyle.normal.background = null;
        commonClickButtonStyle.active.background = blackPatch;

        commonClickButtonStyle.normal.textColor = Color.black;
        commonClickButtonStyle.active.textColor = Color.white;

        commonButtonStyle.alignment = TextAnchor.MiddleLeft;
        commonButtonStyle.normal.background = null;
        foreach (long bb in bigBlindTypes)
        {
            // Each row is an empty button for the click area with a separate label drawn over it
            // 20 pixels in. Its pressed look comes from the blackPatch active background and the
            // white active text color set above.
            if (GUI.Button(new Rect(0, blackPatchHeight * index, blackPatch.width,
                blackPatchHeight), string.Empty, commonClickButtonStyle))
            {
                privateTableBigBlind = bb;
                isPrivateTableList = false;
            }

            GUI.Label(new Rect(20, blackPatchHeight * index, blackPatch.width,
                blackPatchHeight), formatAmount(bb).ToString(), commonButtonStyle);

            index++;
        }
        GUI.EndGroup();
        GUI.EndGroup();
        GUI.EndGroup();
    }

    /// <summary>
    /// Shows a received table invitation at the bottom-left of the screen, with the inviter's name,
    /// a Join button and a close button. GUI.enabled is set before the null check, so it is changed
    /// even when there is no invitation to draw.
    /// </summary>
    void acceptInviteToPlayPopUp(bool guiEnable)
    {
        GUI.enabled = guiEnable;

        if (invitation == null) return;
        // The pop-up textures load the first time they are needed. The size values below depend on
        // them, so this step has to come before any layout.
        if (inviteToPlayPopUpBG == null)
        {
            loadInviteToPlayPopUpImages();
        }

        int xPos = 0;
        // The close button is drawn at three quarters of its texture size. An 80x60 texture gives
        // a 60x45 button in the group's top-right corner.
        int closeBtnWidth = (closePopUpNormal.width * 3 / 4);
        int closeBtnHeight = (closePopUpNormal.height * 3 / 4);
        int yPos = SCREEN_HEIGHT - inviteToPlayPopUpBG.height;
        int width = inviteToPlayPopUpBG.width;
        int height = inviteToPlayPopUpBG.height;

        GUI.BeginGroup(new Rect(xPos, yPos, width, height));
        GUI.DrawTexture(new Rect(0, 0, width, height), inviteToPlayPopUpBG);

        commonButtonStyle.normal.background = null;
        commonButtonStyle.alignment = TextAnchor.MiddleCenter;
        commonButtonStyle.fontSize = 30;
        commonButtonStyle.normal.textColor = Color.white;
        GUI.Label(new Rect(5, 10, 148, 40), limitName(invitation.userWhoInvited.name, MAX_NAME_LENGTH), commonButtonStyle);

        commonButtonStyle.alignment = TextAnchor.MiddleLeft;
        commonButtonStyle.wordWrap = true;
        GUI.Label(new Rect(165, 10, 148, 100), "Invited you to join table", commonButtonStyle);
        commonButtonStyle.wordWrap = false;

        commonClickButtonStyle.normal.background = joinBtnNormal;
        commonClickButtonStyle.active.background = joinBtnActive;
        commonClickButtonStyle.normal.textColor = Color.white;
        commonClickButtonStyle.fontSize = 30;

        if (GUI.Button(new Rect(190, height - joinBtnNormal.height - 20,
            joinBtnNormal.width, joinBtnNormal.height), getString("Join", preferedLanguage), commonClickButtonStyle))
        {
            // The amount passed on is the table's minimum buy-in, except on sit-and-go tables,
            // where the entry fee is used instead.
            long minCash = invitation.table.minBuyIn;
            if (invitation.table.isSitNgo)
            {
                minCash = invitation.table.entryFee;
            }
            joinTableOnInvite(invitation.table.tableId, invitation.table.tableName,
                invitation.table.tableNo, minCash,
                invitation.table.isSitNgo, invitation.table.ownerId,
                invitation.table.casinoNo, invitation.table.speed);
            inviteePlayerImage = null;
            seatNumberInvitedOn = invitation.seatNumberInvitedOn;
            // Clearing the invitation makes the next frame's call return early. The rest of this
            // frame still draws, with inviteePlayerImage already null.
            invitation = null;
        }

        commonButtonStyle.normal.background = inviteePlayerImage;
        GUI.Label(new Rect(25, 50, 108, 124), string.Empty, commonButtonStyle);

        commonClickButtonStyle.normal.background = closePopUpNormal;
        commonClickButtonStyle.active.background = closePopUpActive;

        if (GUI.Button(new Rect(width - closeBtnWidth, 0, closeBtnWidth, closeBtnHeight), string.Empty, commonClickButtonStyle))
        {
            inviteePlayerImage = null;
            invitation = null;
        }

        GUI.EndGroup();
    }

    /// <summary>
    /// Shows a "now your buddy" notice in the same bottom-left frame as the invitation. It closes
    /// itself 3.5 seconds after newBuddyTimeStart or when the close button is clicked.
    /// </summary>
    void newBuddyNotification(bool guiEnable)
    {
        GUI.enabled = guiEnable;
        // Both cases clear newBuddy. Once the time has run out, the notice stays gone even if the
        // timestamp is not updated.
        if (newBuddy == null
            || Time.time - newBuddyTimeStart > 3.5f)
        {
            newBuddy = null;
            return;
        }

        if (inviteToPlayPopUpBG == null)
        {
            loadInviteToPlayPopUpImages();
        }

        int xPos = 0;
        int closeBtnWidth = (closePopUpNormal.width * 3 / 4);
        int closeBtnHeight = (closePopUpNormal.height * 3 / 4);
        int yPos = SCREEN_HEIGHT - inviteToPlayPopUpBG.height;
        int width = inviteToPlayPopUpBG.width;
        int height = inviteToPlayPopUpBG.height;

        GUI.BeginGroup(new Rect(xPos, yPos, width, height));
        GUI.DrawTexture(new Rect(0, 0, width, height), inviteToPlayPopUpBG);

        commonButtonStyle.normal.background = null;
        commonButtonStyle.alignment = TextAnchor.MiddleCenter;
        commonButtonStyle.fontSize = 30;
        commonButtonStyle.normal.textColor = Color.white;
        GUI.Label(new Rect(5, 10, 148, 40), limitName(newBuddy.name, MAX_NAME_LENGTH), commonButtonStyle);

        commonButtonStyle.alignment = TextAnchor.MiddleLeft;
        commonButtonStyle.wordWrap = true;
        GUI.Label(new Rect(165, 10, 148, 100), "is now your buddy", commonButtonStyle);
        commonButtonStyle.wordWrap = false;
        // Uses the buddy's cached poker face if there is one, and otherwise the default profile
        // picture. Unlike the buddy grid, this method never starts a load for a missing face.
        if (pokerFaces.ContainsKey(newBuddy.userId))
        {
            commonButtonStyle.normal.background = pokerFaces[newBuddy.userId];
        }
        else
        {
            commonButtonStyle.normal.background = defaultPlayerProfile;
        }
        GUI.Label(new Rect(25, 50, 108, 124), string.Empty, commonButtonStyle);

        // The frame is drawn after the face and is 20 pixels larger, offset by 10, so it surrounds
        // the picture on every side.
        commonButtonStyle.normal.background = framePokerFace;
        GUI.Label(new Rect(15, 40, 128, 144), string.Empty, commonButtonStyle);

        commonClickButtonStyle.normal.background = closePopUpNormal;
        commonClickButtonStyle.active.background = closePopUpActive;

        if (GUI.Button(new Rect(width - closeBtnWidth, 0, closeBtnWidth, closeBtnHeight), string.Empty, commonClickButtonStyle))
        {
            newBuddy = null;
        }
        GUI.EndGroup();
    }

    /// <summary>
    /// Builds the resource path from the name alone; the type argument is not used in the path. If
    /// no texture exists at that path, achievementIcon stays null, and the pop-up below tries the
    /// load again on each frame.
    /// </summary>
    void loadAchievementIcon(string type, string name)
    {
        achievementIcon = Resources.Load("TeenPatti/Achievements/Achievement_Icons/"
            + name) as Texture2D;
    }
    /// <summary>
    /// Shows the most recent accomplishment, the last element of the array, with its chip reward.
    /// All three fields are cleared when it is closed.
    /// </summary>
    void newAccomplishmentPopUp(bool guiEnable)
    {
        GUI.enabled = guiEnable;
        if (newAccomplishments == null) return;
        Achievement achievement = newAccomplishments.newAccomplishments[newAccomplishments.newAccomplishments.Length - 1];
        // Both loads run again when either one is missing, so a missing background also reloads
        // the icon.
        if (inviteToPlayPopUpBG == null || achievementIcon == null)
        {
            loadInviteToPlayPopUpImages();
            loadAchievementIcon(achievement.type.ToLower(), achievement.name);
        }

        int xPos = 0;
        int closeBtnWidth = (closePopUpNormal.width * 3 / 4);
        int closeBtnHeight = (closePopUpNormal.height * 3 / 4);
        int yPos = SCREEN_HEIGHT - inviteToPlayPopUpBG.height;
        int width = inviteToPlayPopUpBG.width;
        int height = inviteToPlayPopUpBG.height;
        int avtarWidth = 98;
        int avtarHeight = 98;

        GUI.BeginGroup(new Rect(xPos, yPos, width, height));
        GUI.DrawTexture(new Rect(0, 0, width, height), inviteToPlayPopUpBG);
        commonButtonStyle.normal.background = null;
        commonButtonStyle.alignment = TextAnchor.MiddleCenter;
        drawTitleText(Color.black, Color.white, 30, 5, 25, width, 40, "New Accomplishment");

        commonButtonStyle.fontSize = 24;
        commonButtonStyle.normal.textColor = yellow;
        commonButtonStyle.alignment = TextAnchor.MiddleCenter;
        GUI.Label(new Rect(125, 60, 200, 40), getString("Congrats!!!", preferedLanguage), commonButtonStyle);
        GUI.Label(new Rect(125, 95, 200, 40), achievement.reward.ToString(), commonButtonStyle);
        GUI.Label(new Rect(125, 130, 200, 40), getString("Chips Awarded", preferedLanguage), commonButtonStyle);

        commonButtonStyle.normal.background = achievementIcon;
        GUI.Label(new Rect(20, 70, avtarWidth, avtarHeight), string.Empty, commonButtonStyle);

        commonClickButtonStyle.normal.background = closePopUpNormal;
        commonClickButtonStyle.active.background = closePopUpActive;

        // The group is closed before the close button is drawn, so the button uses screen
        // coordinates. It sits at x = width - closeBtnWidth + 10 and y = yPos - 10, sticking out
        // 10 pixels beyond the right edge and above the top edge of the background.
        GUI.EndGroup();
        if (GUI.Button(new Rect(width - closeBtnWidth + 10, yPos - 10, closeBtnWidth, closeBtnHeight), string.Empty, commonClickButtonStyle))
        {
            inviteePlayerImage = null;
            newAccomplishments = null;
            achievementIcon = null;
        }
    }

    /// <summary>
    /// Draws the full-screen "My Buddies" overlay that lists online buddies who are not seated at
    /// this table, two per row, each with a Send Invite button. Sending an invite, or either close
    /// button, clears isInvitationToTakeSeatPopUp.
    /// </summary>
    public void InvitationToTakeSeatPopUp()
    {
        if (playerProfileBGInPopUps == null
            || transparentImage == null)
        {
            loadInvitationToTakeSeatPopUp();
        }
        commonButtonStyle.normal.background = transparentImage;
        GUI.Label(new Rect(0, 0, SCREEN_WIDTH, SCREEN_HEIGHT), string.Empty, commonButtonStyle);

        int popUpWidth = 863;
        int popUpHeight = 657;
        drawTitleTextWithBGEffect(48, 0, 20, SCREEN_WIDTH, 60, "My Buddies");
        GUI.DrawTexture(new Rect((SCREEN_WIDTH - popUpWidth) / 2, 90, popUpWidth, popUpHeight), whiteBoard);

        //CloseButton
        commonClickButtonStyle.normal.background = closePopUpNormal;
        commonClickButtonStyle.active.background = closePopUpActive;
        if (GUI.Button(new Rect(880, 100, 73, 67), string.Empty, commonClickButtonStyle))
        {
            isInvitationToTakeSeatPopUp = false;
        }
        // The second close button has a bare GUIStyle, so it draws nothing. It is 20 pixels wider
        // and taller than the visible button and placed around it, which makes the clickable area
        // larger.
        if (GUI.Button(new Rect(870, 90, 93, 87), string.Empty, new GUIStyle()))
        {
            isInvitationToTakeSeatPopUp = false;
        }
        int totalBuddies = 0;
        if (onlineBuddies != null)
        {
            // Seated buddies are subtracted because the loop below skips them. The result is the
            // number of entries that are actually drawn.
            totalBuddies = onlineBuddies.Count - totalOnlineBuddiesOnTable();
        }

        if (totalBuddies == 0)
        {
            commonButtonStyle.normal.background = null;
            commonButtonStyle.normal.textColor = Color.white;
            commonButtonStyle.alignment = TextAnchor.MiddleCenter;
            GUI.Label(new Rect(0, 0, SCREEN_WIDTH, SCREEN_HEIGHT), getString("No buddy to invite", preferedLanguage), commonButtonStyle);
            return;
        }

        GUI.BeginGroup(new Rect(SCREEN_WIDTH - popUpWidth, 160, popUpWidth, popUpHeight));

        // The row count is the buddy count divided by two, rounded up: 7 buddies give 4 rows and 6
        // give 3.
        int remBuddyRows = ((totalBuddies % 2) == 0) ? totalBuddies / 2 : (totalBuddies / 2) + 1;
        int numOfRowsToShow = 3;
        bool showScroller = (numOfRowsToShow < remBuddyRows);
        int individualBuddyHieght = playerProfileBGInPopUps.height;
        int groupHeightToShow = (individualBuddyHieght * numOfRowsToShow);
        // The scroll range is the height of the rows beyond the three visible ones. With 4 rows of
        // height h it is 4h - 3h = h, and with 3 or fewer rows it is zero or negative.
        float remainingHeight = (individualBuddyHieght * remBuddyRows) - groupHeightToShow;

        // When every row fits, the scrollbar is still drawn but disabled. Afterwards GUI.enabled
        // is set to true rather than back to its earlier value.
        if (!showScroller)
        {
            GUI.enabled = false;
        }

        float scrollPos = verticalScroll(675, 70, remainingHeight, 400, avatarScrollBar);

        if (!showScroller)
        {
            GUI.enabled = true;
        }

        int xPosOfSecondpokrProfile = 350;
        GUI.BeginGroup(new Rect(0, 0,
            (xPosOfSecondpokrProfile + playerProfileBGInPopUps.width), (groupHeightToShow)));
        GUI.BeginGroup(new Rect(0, -(scrollPos), (xPosOfSecondpokrProfile + playerProfileBGInPopUps.width), (individualBuddyHieght * remBuddyRows)));
        commonClickButtonStyle.normal.background = whiteTabBtnNormal;
        commonClickButtonStyle.active.background = whiteTabBtnActive;
        commonClickButtonStyle.fontSize = 24;
        commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
        commonClickButtonStyle.normal.textColor = Color.black;
        commonClickButtonStyle.active.textColor = Color.black;
        commonButtonStyle.normal.background = null;
        commonButtonStyle.fontSize = 24;
        commonButtonStyle.normal.textColor = Color.black;
        int count = 0;
        foreach (OnlineFriend buddy in onlineBuddies.Values)
        {
            // Seated buddies are skipped without increasing count, so the buddies that are shown
            // still fill the grid without gaps.
            if (gameState.playerSeatNo.ContainsKey(buddy.userId))
            {
                continue;
            }
            else
            {
                int xPositionOfPokerProfile = 5; //For 1st column
                int yPositionOfPokerProfile = 0;
                // count decides the cell. An odd count goes to the second column at x = 350, and
                // count / 2 gives the row. For example, count 3 is drawn at (350, h).
                if ((count % 2) == 1)
                {
                    xPositionOfPokerProfile = xPosOfSecondpokrProfile; //For 2nd column
                }

                GUI.BeginGroup(new Rect(xPositionOfPokerProfile,
                    yPositionOfPokerProfile + ((count / 2) * individualBuddyHieght),
                    playerProfileBGInPopUps.width, individualBuddyHieght));

                GUI.DrawTexture(new Rect(0, 0,
                    playerProfileBGInPopUps.width, individualBuddyHieght),
                    playerProfileBGInPopUps);

                if (pokerFaces != null
                    && pokerFaces.ContainsKey(buddy.userId))
                {
                    commonButtonStyle.normal.background = pokerFaces[buddy.userId];
                }
                else if (pokerFaces != null
                    && !pokerFaces.ContainsKey(buddy.userId))
                {
                    StartCoroutine(loadBuddyPokerFace(
                        buddy.userId, buddy.playerAvtarId, buddy.facebookId));
                }

                GUI.Label(new Rect(15, 35, 100, 120), string.Empty, commonButtonStyle);

                commonButtonStyle.normal.background = framePokerFace;
                GUI.Label(new Rect(10, 30, 110, 130), string.Empty, commonButtonStyle);



                commonButtonStyle.normal.background = null;
                GUI.Label(new Rect(15, 8, 100, 30), limitName(buddy.name, MAX_NAME_LENGTH), commonButtonStyle);

                if (GUI.Button(new Rect(120, 105,
                        whiteTabBtnNormal.width,
                        40),
                        getString("Send Invite", preferedLanguage), commonClickButtonStyle))
                {
                    isInvitationToTakeSeatPopUp = false;
                    // Sends the invitation as JSON under the "invite to join table" message. It
                    // carries the buddy's id, the seat chosen in seatNumberToInviteOn, the current
                    // table and whether the table is fast.
                    Poller.sendMesg("invite to join table",
                        JsonMapper.ToJson(new InvitationToTakeSeat(buddy.userId,
                        seatNumberToInviteOn, tableDetail.table, isFastTable)));
                }

                GUI.EndGroup();

                count++;
            }
        }
        GUI.EndGroup();
        GUI.EndGroup();
        GUI.EndGroup();
    }

    /// <summary>
    /// Counts the players seated at this table who are also in onlineBuddies. Its result is
    /// subtracted from the number of online buddies when the invite grid is sized.
    /// </summary>
    int totalOnlineBuddiesOnTable()
    {
        int buddies = 0;
        if (gameState.playerSeatNo == null || gameState.playerSeatNo.Count == 0) return buddies;

        foreach (string userId in gameState.playerSeatNo.Keys)
        {
            if (onlineBuddies.ContainsKey(userId))
            {
                buddies++;
            }
        }
        return buddies;
    }
    /// <summary>
    /// Updates the win and loss streak counters after a hand and queues a dealer chat phrase for
    /// this player. isThisPlayerWon runs first because it sets curPlayerWinner, which getWinPhrase
    /// needs. A phrase is added only when this player's seat is in allottedSeats.
    /// </summary>
    void showDealerPhraseOnGameWon(GameWon won)
    {
        if (isThisPlayerWon(gameState.thisPlayerSeatNo, won))
        {
            winInARow++;
            lossInARow = 0;
            if (gameState.allottedSeats.ContainsKey(gameState.thisPlayerSeatNo))
            {
                addToDealerChat(getWinPhrase(gameState.allottedSeats[gameState.thisPlayerSeatNo], won), DEALER_CHAT_TIME_EXTENDED);
            }
        }
        else
        {
            winInARow = 0;
            lossInARow++;
            if (gameState.allottedSeats.ContainsKey(gameState.thisPlayerSeatNo))
            {
                addToDealerChat(getLossPhrase(gameState.allottedSeats[gameState.thisPlayerSeatNo]), DEALER_CHAT_TIME_EXTENDED);
            }
        }
    }

    /// <summary>
    /// Chooses a loss phrase by checking categories in a fixed order, and the first match wins. An
    /// all-in loss with no chips left on the table is checked before a loss with a million or more
    /// chips in the pot. Returns null when nothing matches.
    /// </summary>
    string getLossPhrase(Player player)
    {
        Card2[] sortedCards = null;
        // sortedCards stays null when there are no community cards. It is still passed to the hand
        // tests below.
        if (gameState.communityCards != null)
        {
            sortedCards = PhraseCategory.getSortedCards(player.hand,
                gameState.communityCards.ToArray());
        }

        if (player.chipsOnTable == 0)
        {
            return PhraseCategory.allInLoss.getPhrase(player.dealerAvtarId);
        }

        if (player.chipsInPot >= 1000000)
        {
            return PhraseCategory.millionLoss.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.isStraight(sortedCards))
        {
            return PhraseCategory.straightLoss.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.isThreeOfAKind(sortedCards))
        {
            return PhraseCategory.threeOfAKindLoss.getPhrase(player.dealerAvtarId);
        }

        // The check is for exactly 3, so a fourth loss in a row does not choose this phrase.
        if (lossInARow == 3)
        {
            return PhraseCategory.threeInARowLoss.getPhrase(player.dealerAvtarId);
        }

        // Matches on every tenth lost hand. For example, 25 played and 15 won gives 10 lost, which
        // matches, while 0 lost is excluded by the second condition.
        int handsLost = player.handsPlayed - player.handsWon;
        if ((handsLost % 10) == 0 && (handsLost > 0))
        {
            return PhraseCategory.tenthHandLoss.getPhrase(player.dealerAvtarId);
        }
        return null;
    }

    /// <summary>
    /// Chooses a win phrase in a fixed order of priority, and the first category that matches wins.
    /// A bluff is checked first, then win streaks, an all-in win, the hand-description tests on the
    /// winning cards, and finally the tests on the player's sorted hole and community cards.
    /// Returns null when nothing matches.
    /// </summary>
    string getWinPhrase(Player player, GameWon won)
    {
        string[] winningCards = curPlayerWinner.winningCards.ToArray();
        Card2[] sortedCards = PhraseCategory.getSortedCards(player.hand, gameState.communityCards.ToArray());

        if (PhraseCategory.isBluffWin(
            player.chipsOnTable == 0, player.chipsInPot,
            tableDetail.table.minBuyIn, (float)gameState.handStrength))
        {
            return PhraseCategory.bluffWin.getPhrase(player.dealerAvtarId);
        }

        // Streak checks use equality, so 3 wins in a row chooses the three-in-a-row phrase and 4
        // wins fall through to the later checks.
        if (winInARow == 3)
        {
            return PhraseCategory.threeInARowWin.getPhrase(player.dealerAvtarId);
        }

        if (winInARow == 2)
        {
            return PhraseCategory.twoInARowWin.getPhrase(player.dealerAvtarId);
        }

        if (player.chipsOnTable == 0)
        {
            return PhraseCategory.allInWin.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.fullHouseAceWin(curPlayerWinner.handDescription, winningCards))
        {
            return PhraseCategory.fullhouseAceWin.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.isAceHighWin(curPlayerWinner.handDescription, winningCards))
        {
            return PhraseCategory.aceHighWin.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.istwoPairsAceWin(curPlayerWinner.handDescription, winningCards))
        {
            return PhraseCategory.twoPairsAceWin.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.isPairAceWin(curPlayerWinner.handDescription, winningCards))
        {
            return PhraseCategory.pairAceWin.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.isStraightAceLowWin(curPlayerWinner.handDescription, winningCards))
        {
            return PhraseCategory.straightAceLowWin.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.isStraightAceHighWin(curPlayerWinner.handDescription, winningCards))
        {
            return PhraseCategory.straightAceHighWin.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.isPairKingWin(curPlayerWinner.handDescription, winningCards))
        {
            return PhraseCategory.pairKingWin.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.isTwoPairAcesEightWin(curPlayerWinner.handDescription, winningCards))
        {
            return PhraseCategory.twoPairAcesEightWin.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.isFlushWin(curPlayerWinner.handDescription, winningCards))
        {
            return PhraseCategory.flushWin.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.isFourOfAKindWin(curPlayerWinner.handDescription, winningCards))
        {
            return PhraseCategory.fourOfAKindWin.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.isPairQueenWin(curPlayerWinner.handDescription, winningCards))
        {
            return PhraseCategory.pairQueenWin.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.isStraightFlushAceHighWin(curPlayerWinner.handDescription, winningCards))
        {
            return PhraseCategory.straightFlushAceHighWin.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.isStraightFlushAceLowWin(curPlayerWinner.handDescription, winningCards))
        {
            return PhraseCategory.straightFlushAceLowWin.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.isStraightWin(curPlayerWinner.handDescription, winningCards))
        {
            return PhraseCategory.straightWin.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.isStraightFlushWin(curPlayerWinner.handDescription, winningCards))
        {
            return PhraseCategory.straightFlushWin.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.isThree10s(sortedCards))
        {
            return PhraseCategory.threeOfAKindTenWin.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.isThreeOfAKind(sortedCards))
        {
            return PhraseCategory.threeOfAKindWin.getPhrase(player.dealerAvtarId);
        }

        if (PhraseCategory.isTwoPairs(sortedCards))
        {
            return PhraseCategory.twoPairsWin.getPhrase(player.dealerAvtarId);
        }
        return null;
    }

    /// <summary>
    /// Returns true if the given seat is among the winners of any pot. As a side effect it stores
    /// the first matching Winner in curPlayerWinner, and that field keeps its old value when there
    /// is no match.
    /// </summary>
    bool isThisPlayerWon(int seatNo, GameWon won)
    {
        foreach (PotWinner pw in won.pots)
        {
            foreach (Winner winner in pw.winners)
            {
                if (seatNo == winner.seatNo)
                {
                    curPlayerWinner = winner;
                    return true;
                }
            }
        }
        return false;
    }

    void showGeneralPhrases(PhraseCategory phrase, int dealerId)
    {
        addToDealerChat(phrase.getPhrase(dealerId), DEALER_CHAT_TIME_EXTENDED);
    }

    /// <summary>
    /// Shows at most one card-based dealer phrase per call, testing the strongest categories first.
    /// Each category's shown flag stops it from being shown again. An already-shown category is
    /// skipped and the chain moves on, so the same cards can then match a lower category such as
    /// three of a kind.
    /// </summary>
    void showCardBasedPhrases(Card2[] sortedCards)
    {
        if (!PhraseCategory.fourOfAKind.shown
            && PhraseCategory.isFourOfAKind(sortedCards))
        {
            showGeneralPhrases(PhraseCategory.fourOfAKind, sessionDetail.dealerAvtarId);
            PhraseCategory.fourOfAKind.shown = true;
        }
        else if (!PhraseCategory.threeTens.shown
            && PhraseCategory.isThree10s(sortedCards))
        {
            showGeneralPhrases(PhraseCategory.threeTens, sessionDetail.dealerAvtarId);
            PhraseCategory.threeTens.shown = true;
        }
        else if (!PhraseCategory.threeOfAKind.shown
            && PhraseCategory.isThreeOfAKind(sortedCards))
        {
            showGeneralPhrases(PhraseCategory.threeOfAKind, sessionDetail.dealerAvtarId);
            PhraseCategory.threeOfAKind.shown = true;
        }
        else if (!PhraseCategory.twoPairsAcesAndEight.shown
            && PhraseCategory.isTwoPairAcesAndEight(sortedCards))
        {
            showGeneralPhrases(PhraseCategory.twoPairsAcesAndEight, sessionDetail.dealerAvtarId);
            PhraseCategory.twoPairsAcesAndEight.shown = true;
        }
        else if (!PhraseCategory.twoPairs.shown
            && PhraseCategory.isTwoPairs(sortedCards))
        {
            showGeneralPhrases(PhraseCategory.twoPairs, sessionDetail.dealerAvtarId);
            PhraseCategory.twoPairs.shown = true;
        }
        else if (!PhraseCategory.fourConsecutiveCardsForStraight.shown
            && PhraseCategory.isFourConsecutiveForStraight(sortedCards))
        {
            showGeneralPhrases(PhraseCategory.fourConsecutiveCardsForStraight, sessionDetail.dealerAvtarId);
            PhraseCategory.fourConsecutiveCardsForStraight.shown = true;
        }
        else if (!PhraseCategory.fourCardsWhichRequire1CardInTheMiddleForStraight.shown
            && PhraseCategory.isFourCardsWhichRequire1CardInTheMiddleForStraight(sortedCards))
        {
            showGeneralPhrases(PhraseCategory.fourCardsWhichRequire1CardInTheMiddleForStraight, sessionDetail.dealerAvtarId);
            PhraseCategory.fourCardsWhichRequire1CardInTheMiddleForStraight.shown = true;
        }
        else if (!PhraseCategory.fourCardsOfSameSuit.shown
            && PhraseCategory.isFourCardsOfSameSuit(sortedCards))
        {
            showGeneralPhrases(PhraseCategory.fourCardsOfSameSuit, sessionDetail.dealerAvtarId);
            PhraseCategory.fourCardsOfSameSuit.shown = true;
        }
        else if (!PhraseCategory.pairOfAces.shown
            && PhraseCategory.isPairOfAces(sortedCards))
        {
            showGeneralPhrases(PhraseCategory.pairOfAces, sessionDetail.dealerAvtarId);
            PhraseCategory.pairOfAces.shown = true;
        }
        else if (!PhraseCategory.pairOfKings.shown
            && PhraseCategory.isPairOfKings(sortedCards))
        {
            showGeneralPhrases(PhraseCategory.pairOfKings, sessionDetail.dealerAvtarId);
            PhraseCategory.pairOfKings.shown = true;
        }
        else if (!PhraseCategory.pairOfQueens.shown
            && PhraseCategory.isPairOfQueens(sortedCards))
        {
            showGeneralPhrases(PhraseCategory.pairOfQueens, sessionDetail.dealerAvtarId);
            PhraseCategory.pairOfQueens.shown = true;
        }
        else if (!PhraseCategory.pairOfSevens.shown
            && PhraseCategory.isPairOfSevens(sortedCards))
        {
            showGeneralPhrases(PhraseCategory.pairOfSevens, sessionDetail.dealerAvtarId);
            PhraseCategory.pairOfSevens.shown = true;
        }
        else if (!PhraseCategory.pairOfFives.shown
            && PhraseCategory.isPairOfFives(sortedCards))
        {
            showGeneralPhrases(PhraseCategory.pairOfFives, sessionDetail.dealerAvtarId);
            PhraseCategory.pairOfFives.shown = true;
        }
        else if (!PhraseCategory.pairOfTwos.shown
            && PhraseCategory.isPairOfTwos(sortedCards))
        {
            showGeneralPhrases(PhraseCategory.pairOfTwos, sessionDetail.dealerAvtarId);
            PhraseCategory.pairOfTwos.shown = true;
        }
    }

    /// <summary>
    /// Only sale type 0 switches the screen to the normal chip purchase view. Any other value
    /// leaves currentGUIMethod unchanged.
    /// </summary>
    public void assignPurchaseScreen()
    {
        if (saleTypeId == 0) // Showing Normal Pop Up
        {
            currentGUIMethod = PurchaseChips;
        }
    }

    /// <summary>
    /// Builds a 1x1 opaque black texture. Apply uploads the pixel so that it can be drawn, and
    /// drawColorOnFullScreen needs this to run first.
    /// </summary>
    void initTextureForRenderingColor()
    {
        blackTexture = new Texture2D(1, 1);
        blackTexture.SetPixel(0, 0, new Color(0.0f, 0.0f, 0.0f, 1.0f));
        blackTexture.wrapMode = TextureWrapMode.Repeat;
        blackTexture.Apply();
    }

    /// <summary>
    /// Stretches the 1x1 black texture across the whole screen as the style background of an empty
    /// label.
    /// </summary>
    void drawColorOnFullScreen()
    {
        commonButtonStyle.normal.background = blackTexture;
        GUI.Label(new Rect(0, 0, SCREEN_WIDTH, SCREEN_HEIGHT),
            string.Empty, commonButtonStyle);
    }

    /// <summary>
    /// Inserts a comma every three digits, working from the right. For 1234567 the length is 7, so
    /// commas go in at index 4 and then index 1, giving 1,234,567. Numbers of three digits or fewer
    /// are returned unchanged.
    /// </summary>
    string toCommaSeparatedFormat(long number)
    {
        string input = number.ToString();
        for (int i = input.Length - 3; i > 0; i -= 3)
        {
            input = input.Insert(i, ",");
        }
        return input;
    }


}
