/*
 * Applies each turn update from the server to the shared gameState, settles side shows, seats the
 * local player, pays out pots, and draws blinking and animated cards with Unity's immediate-mode
 * GUI and coroutines. Requests go out through Poller.sendMesg as JSON strings built by
 * concatenation. Most methods read gameState's two paired dictionaries, userId to seat number and
 * seat number to Player, which addCurrentPlayer and resetGameVariables keep in step. Payout runs
 * in steps: playWinAnimation selects the pot at potNumber, and addPotAmountIntoChipsInhand credits
 * that pot and advances potNumber. Avatar textures are loaded into pokerFaces and friendFaces,
 * with a built-in placeholder shown until a download succeeds.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public partial class BRIVETO_MainMenu : MonoBehaviour
{
    /// <summary>
    /// Copies one turn update into gameState, then triggers dealer phrases, updates seats and the
    /// turn deadline, and either hides or reveals other players' hands depending on whether the
    /// update carries a side show.
    /// </summary>
    public void updateOnNextTurn(NextTurn nextTurn)
    {
        Sound.stop();
        // Any open raise slider is closed on every new turn.
        raiseBar = false;
        Card2[] winnerCards = null;
        if (nextTurn != null && gameState != null)
        {
            gameState.totPot = nextTurn.pots;
            gameState.totPotAmt = nextTurn.totPotAmt;
            gameState.communityCards = nextTurn.communityCards;
            // The community cards are assigned before the animation starts because the animation
            // coroutine reads gameState.communityCards for its card count.
            showCommunityCardsAnimation();

            // True only when the local player still holds a seat; the phrase and hand updates
            // below rely on that seat's entry existing.
            bool isCurTurnPlayerExists = gameState.allottedSeats.ContainsKey(gameState.thisPlayerSeatNo);
            // Exactly three community cards means the flop has just been shown, so the flop phrase
            // fires on that turn.
            if ( (isCurTurnPlayerExists) && ( gameState.communityCards != null) && (gameState.communityCards.Count == 3) )
            {
                showGeneralPhrases(PhraseCategory.flop, sessionDetail.dealerAvtarId);

            }

            // On the local player's own turn the five-seconds-left phrase flag is cleared so the
            // warning can show again, and the bet limits for this turn are stored.
            if (nextTurn.nextPlayer.seatNo == gameState.thisPlayerSeatNo)
            {
                PhraseCategory.fiveSecsLeft.shown = false;
                gameState.minBet = nextTurn.minBet;
                gameState.maxBet = nextTurn.maxBet;
                vibrateDevice();
            }

            // These phrases react only to the action the local player has just taken.
            if ( (nextTurn.prevPlayer != null ) && (nextTurn.prevPlayer.seatNo == gameState.thisPlayerSeatNo) && (isCurTurnPlayerExists) )
            {
                if ( nextTurn.prevPlayer.folded )
                {
                    // A fold before any community card gets one phrase and a fold with all five
                    // cards gets another; a fold with three or four cards gets none.
                    if ( (gameState.communityCards == null) || (gameState.communityCards.Count == 0) )
                    {
                        showGeneralPhrases(PhraseCategory.firstRoundFoldLoss, sessionDetail.dealerAvtarId);
                    }
                    if ( (gameState.communityCards != null) && (gameState.communityCards.Count == 5) )
                    {
                        showGeneralPhrases(PhraseCategory.lastRoundFoldLoss, sessionDetail.dealerAvtarId);
                    }
                } else
                {
                    // Checks are counted case-insensitively, so "Check" and "CHECK" both add to
                    // checKCount.
                    if ( nextTurn.prevPlayer.lastActionDesc.ToLower().Equals("check") )
                    {
                        checKCount++;
                    }

                    // Fires at counts 5, 10, 15 and so on; resetGameVariables sets the count back
                    // to zero for each new game.
                    if ( (checKCount > 0) && ((checKCount % 5) == 0) )
                    {
                        showGeneralPhrases(PhraseCategory.checked5Times, sessionDetail.dealerAvtarId);
                    }
                }
            }

            // Seat entries are replaced by the server's Player objects, but only for seats already
            // on the table, so an update never adds a seat here.
            if ((nextTurn.prevPlayer != null) && (gameState.allottedSeats.ContainsKey(nextTurn.prevPlayer.seatNo)))
            {
                gameState.allottedSeats[nextTurn.prevPlayer.seatNo] = nextTurn.prevPlayer;
            }

            if ((nextTurn.nextPlayer!=null)&&(gameState.allottedSeats.ContainsKey(nextTurn.nextPlayer.seatNo)))
            {
                // The next player's previous action label is cleared so that seat doesn't keep
                // showing a stale action while it is their turn.
                nextTurn.nextPlayer.lastActionDesc = null;
                gameState.allottedSeats[nextTurn.nextPlayer.seatNo] = nextTurn.nextPlayer;
            }

            gameState.nextTurnSeatNo = nextTurn.nextPlayer.seatNo;
            // duration is treated as milliseconds: a tick is 100 ns, so duration 15000 gives
            // 150,000,000 ticks, a deadline 15 seconds from now.
            gameState.timeInterval = DateTime.Now.Add(new TimeSpan((long)(nextTurn.duration * 10000)));
            gameState.duration = nextTurn.duration;

            if (nextTurn.curPlayerHand != null && isCurTurnPlayerExists)
            {
                gameState.allottedSeats[gameState.thisPlayerSeatNo].hand = nextTurn.curPlayerHand;
                // chipsInPot is read from the seat entry, which was just replaced by the
                // prevPlayer or nextPlayer update if the local player was one of them.
                gameState.chipsInPot = gameState.allottedSeats[gameState.thisPlayerSeatNo].chipsInPot;
                // The best-card evaluation runs only for a local player who has not folded, using
                // their two-part hand plus the current community cards.
                if ((gameState.communityCards != null) && (!gameState.allottedSeats[gameState.thisPlayerSeatNo].folded))
                {
                    winnerCards = PhraseCategory.getSortedCards(nextTurn.curPlayerHand, gameState.communityCards.ToArray());
                    showCardBasedPhrases(winnerCards);
                }
            }

            // Lifetime stats come back from the server on the table's Player entry, so they are
            // copied into sessionDetail to keep the profile in step.
            Player p = getPlayerFromTable(sessionDetail.userId);
            if (p != null)
            {
                sessionDetail.handsPlayed = p.handsPlayed;
                sessionDetail.handsWon = p.handsWon;
                sessionDetail.xpToUnlockNextLevel = p.xpToUnlockNextLevel;
                sessionDetail.xp = p.xp;
                sessionDetail.sitNGoWon = p.sitNGoWon;
                sessionDetail.sitNGoPlayed = p.sitNGoPlayed;
                sessionDetail.highestHand = p.highestHand;
                sessionDetail.highestWin = p.highestWin;
            }

            // With no side show, every other seat's hand is emptied so opponents' cards are never
            // left visible; a side show instead reveals the two players involved.
            if (nextTurn.sideShow == null)
            {
                foreach (Player player in gameState.allottedSeats.Values)
                {
                    if (player.seatNo != gameState.thisPlayerSeatNo)
                    {
                        player.hand = new string[] { };
                    }
                }
            }
            else
            {
                actionOnSideShow(nextTurn.sideShow);
            }
        }
    }

    /// <summary>
    /// Resolves a user to their Player in two steps, userId to seat number and then seat number to
    /// Player. Returns null for a null or empty id or an unseated user; the second lookup assumes
    /// both dictionaries were kept in step.
    /// </summary>
    public Player getPlayerFromTable(string userId)
    {
       Player player = null;
       if (string.IsNullOrEmpty(userId)){
           return player;
       }
       if ( gameState.playerSeatNo.ContainsKey(userId) )
       {
           return gameState.allottedSeats[gameState.playerSeatNo[userId]];
       }
       return player;
    }

    /// <summary>
    /// Applies a side show result. If accepted, both hands are revealed and the loser is folded; if
    /// rejected, only the target's action label changes.
    /// </summary>
    private void actionOnSideShow(SideShow sideShow)
    {
        Player toPlayer = getPlayerFromTable(sideShow.toUserId);
        if (sideShow.accepted)
        {
            Player fromPlayer = getPlayerFromTable(sideShow.fromUserId);
            if (fromPlayer != null)
            {
               // Hands are revealed for whichever players are found, even when the other one has
               // left the table.
               gameState.allottedSeats[fromPlayer.seatNo].hand = sideShow.fromUserHand;
            }
            if (toPlayer != null)
            {
                gameState.allottedSeats[toPlayer.seatNo].hand = sideShow.toUserHand;
            }
            // The winner can only be decided when both players are seated, so the method stops
            // after revealing the hands.
            if (fromPlayer == null || toPlayer == null)
            {
                return;
            }

            String winner = null;
            // Any winner id other than the target's counts as a win for the requester.
            if (sideShow.winnerUserId.Equals(toPlayer.userId))
            {
                 gameState.allottedSeats[fromPlayer.seatNo].folded = true;
                 gameState.allottedSeats[fromPlayer.seatNo].lastActionDesc = "packed";
                 winner = toPlayer.name;
            }
            else
            {
                gameState.allottedSeats[toPlayer.seatNo].folded = true;
                gameState.allottedSeats[toPlayer.seatNo].lastActionDesc = "packed";
                winner = fromPlayer.name;
            }
            // This runs after the loser is marked, so when the target loses, their "packed" label
            // is replaced by "accepted" while they stay folded.
            gameState.allottedSeats[toPlayer.seatNo].lastActionDesc = "accepted";
            addToDealerChat(winner + " won the side show", DEALER_CHAT_TIME);
        }
        else if (toPlayer != null)
        {
            addToDealerChat(toPlayer.name + " rejected side show request", DEALER_CHAT_TIME);
            gameState.allottedSeats[toPlayer.seatNo].lastActionDesc = "rejected";
        }
    }

    public void takeSeat(long chipsInHandWhenTakingSeat)
    {
        // Seat number 0 means no seat has been chosen yet, so no request is sent.
        if (requestedSeatNumber == 0)
        {
            Debug.Log("requestedSeatNumber should not be "+ requestedSeatNumber);
            return;
        }
        if (sessionDetail != null)
        {
            // The wait animation starts before the request and is left running until the server
            // replies.
            waitAnimation();
            String URL = "take seat";
            String jsonReq = "{\"seatNo\":" + requestedSeatNumber + ",\"noOfChips\":" + chipsInHandWhenTakingSeat + "}";
            Debug.Log("take seat:" + jsonReq);
            Poller.sendMesg(URL, jsonReq);
        }
    }

    /// <summary>
    /// Asks the server to switch to another casino number, showing the wait animation first;
    /// nothing is sent without a session.
    /// </summary>
    private void changeCasino(int selectedCasino)
    {
        if (sessionDetail != null)
        {
            waitAnimation();
            String URL = "change casino";
            String jsonReq = "{\"casinoNo\":" + selectedCasino + "}";
            Poller.sendMesg(URL, jsonReq);

        }
    }

    /// <summary>
    /// Toggles the label's background every quarter second: Time.time 1.1 gives (int)4.4 = 4, even,
    /// so the texture shows; 1.3 gives 5, odd, so the background is cleared.
    /// </summary>
    void blinkTexture(int xPos, int yPos, int width, int height, Texture2D texture)
    {
        int ANIM_SPEED = 4;

        if ((int)(Time.time * ANIM_SPEED) % 2 == 0)
        {
            // commonButtonStyle is a shared style, so the background set here stays in place for
            // the next GUI call that uses it.
            commonButtonStyle.normal.background = texture;
        }
        else
        {
            commonButtonStyle.normal.background = null;
        }
        GUI.Label(ScaleRect.scaledRect(xPos, yPos, width, height), string.Empty, commonButtonStyle);
    }

    /// <summary>
    /// Makes a card pulse by switching every quarter second between full size and a copy shrunk by
    /// sizeDiff on each side, such as 73x100 at sizeDiff 2 becoming 69x96 drawn 2 units further
    /// right and down.
    /// </summary>
    void blinkCard(int xPos, int yPos, int width, int height, Texture2D card, int sizeDiff)
    {
        int ANIM_SPEED = 4;

        commonButtonStyle.normal.background = card;

        if ((int)(Time.time * ANIM_SPEED) % 2 == 0)
        {
            GUI.Label(ScaleRect.scaledRect(xPos, yPos, width, height), string.Empty, commonButtonStyle);
        }
        else
        {
            GUI.Label(ScaleRect.scaledRect(xPos + sizeDiff, yPos + sizeDiff, width - sizeDiff * 2, height - sizeDiff * 2), string.Empty, commonButtonStyle);
        }
    }

    /// <summary>
    /// Turns up one community card every 0.3 seconds until totalCardsOpen reaches the card count.
    /// Each card is placed at xPos + (gap + width) * index and drawn at 75% of its texture size, so
    /// the third card with gap 5 and width 73 starts 156 units right of xPos.
    /// </summary>
    IEnumerator playCommunityCardsAnimation(string[] cards, int xPos, int yPos, int gap)
    {
        float scale = 0.75f;
        while (totalCardsOpen < gameState.communityCards.Count)
        {
            yield return new WaitForSeconds(0.3f);
            // The count is checked again after the wait because resetGameVariables may have set
            // totalCardsOpen to zero or the card list may have changed while the coroutine waited.
            if (totalCardsOpen < gameState.communityCards.Count)
            {
                cardMoveAnim(totalCardsOpen, playingCards[cards[totalCardsOpen]], xPos + (gap + playingCards[cards[totalCardsOpen]].width) * totalCardsOpen, yPos, (int)(playingCards[cards[totalCardsOpen]].width * scale), (int)(playingCards[cards[totalCardsOpen]].height * scale));
            }
            // totalCardsOpen is shared with resetGameVariables, which sets it to 0 so the next
            // hand's cards animate from the first one.
            totalCardsOpen++;
        }
    }
    /// <summary>
    /// Starts cardPerPlayer identical deal animations to one seat, 0.05 seconds apart.
    /// </summary>
    IEnumerator showCardDealingAnimation(int seatNo, int srcX, int srcY, int destX, int destY, Texture2D texture, int width, int height, int cardPerPlayer)
    {
        for (int i = 0; i < cardPerPlayer; i++)
        {
            yield return new WaitForSeconds(0.05f);
            cardDealAnim(srcX, srcY, destX, destY, texture, width, height, seatNo);
        }
    }

    /// <summary>
    /// Draws the community cards at 73x100 in a group wide enough for five cards. A card is drawn
    /// only after its move animation has completed. Once a pot winner is known, cards in that
    /// winner's winning set blink and the others are drawn dimmed.
    /// </summary>
    private void displayCardsOnTable()
    {
        int startX = 0;
        int startY = 0;
        int width = 73;
        int height = 100;

        GUI.BeginGroup(ScaleRect.scaledRect(communityCardsAnimStartX, communityCardsAnimStartY, (communityCardsAnimGap + width) * 5, 100));
        if (gameState.communityCards != null && gameState.communityCards.Count != 0)
        {
            for (int i = 0; i < gameState.communityCards.Count; ++i)
            {
                if (playingCards != null && playingCards.ContainsKey(gameState.communityCards[i]))
                {
                    // Only the first winner's winning cards are highlighted, even when a pot has
                    // several winners.
                    bool isInMask = potWinner != null
                        && potWinner.winners.Length > 0
                        && potWinner.winners[0].winningCards.Count > 0
                        && potWinner.winners[0].winningCards.Contains(gameState.communityCards[i]);

                    if (communityCardsAnimCompleted[i])
                    {
                        if (!isInMask)
                        {
                            // Non-winning cards are dimmed by disabling the GUI only while a
                            // winner with winning cards is shown; with no winner, or a winner
                            // without cards, they draw normally.
                            GUI.enabled = (potWinner == null || (potWinner != null && potWinner.winners.Length > 0 && potWinner.winners[0].winningCards.Count == 0));
                            commonButtonStyle.normal.background = playingCards[gameState.communityCards[i]];
                            if (gameState.communityCards[i] != null && gameState.communityCards[i] != String.Empty)
                            {
                                GUI.Label(ScaleRect.scaledRect(startX + i * (communityCardsAnimGap + width), startY, width, height), string.Empty, commonButtonStyle);
                            }
                            // GUI.enabled is global GUI state, so it is restored here or every
                            // later control would also be drawn disabled.
                            GUI.enabled = true;
                        }
                        else
                        {
                            blinkCard(startX + i * (communityCardsAnimGap + width), startY, width, height, playingCards[gameState.communityCards[i]], 2);
                        }
                    }
                }
            }
        }
        GUI.EndGroup();
    }

    /// <summary>
    /// Clears everything tied to the logged-in session and starts a fresh GameState. Friend data is
    /// cleared as well only when the user logged off explicitly, then init() runs again.
    /// </summary>
    public void resetLoginVariables()
    {
        gameWon = null;
        sessionDetail = null;
        tableList = null;
        onlineBuddies.Clear();
        buddyFeeds = null;
        chipGift = null;
        leaderBoard = null;
        chipsPackages = null;
        maleDealerList = null;
        dealerList = null;
        gifts = null;
        accomplishments = null;
        facebookId = null;
        playerName = null;
        profilePicUrl = null;
        isChipsOnTableZero = false;
        editableText = string.Empty;
        invalidAmt = false;
        waitingForNexthand = false;
        requestedSeatNumber = 0;
        gameState = new GameState();
        initFriendFaces();
     
        if (isExplicitLoggedOff)
        {
           friendList = null;
           registeredFacebookIds = null;
           friendFacebookIdList = null;
           isSendFacebookFriendList = false;
       
           // The friend collections are recreated as empty rather than left null so code that adds
           // to them after logoff keeps working.
           friendList = new Dictionary<string, Friend>();
           friendFacebookIdList = new FriendFacebookIdList();
           registeredFriend.Clear();
           onlineBuddies.Clear();
        }

        init();
    }

    /// <summary>
    /// Starts a new game while keeping the local seat number, the turn duration and pending buddy
    /// requests, which are copied out before gameState is replaced.
    /// </summary>
    public void resetGameVariables()
    {
        int thisPlayerSeatNo = gameState.thisPlayerSeatNo;
        float duration = gameState.duration;
        List<NewBuddy> buddyRequests = gameState.buddyRequests;

        communityCardsAnimCompleted = null;
        totalCardsOpen = 0;
        cardAnimStarted = null;
        gameWon = null;

        tableList = null;
        gameState = null;
        raiseBar = false;
        vSliderValue = 0;

        gameState = new GameState();
        gameState.thisPlayerSeatNo = thisPlayerSeatNo;
        gameState.buddyRequests = buddyRequests;
        gameState.duration = duration;
        potNumber = 0;
        potWinner = null;
        checKCount = 0;
        // Per-seat arrays have 10 entries and the community-card array has 5, matching the
        // positions the drawing code indexes.
        cardAnimStarted = new bool[10];
        communityCardsAnimCompleted = new bool[5];
        gameState.playerSeatNo = new Dictionary<string, int>();
        gameState.allottedSeats = new Dictionary<int, Player>();
        chipGiftRecievedUserIds.Clear();
        cardDealt = new bool[10];

        // Any win animation object still in the scene from the last game is destroyed so it
        // doesn't keep playing.
        GameObject gObject = GameObject.FindGameObjectWithTag("WinAnimator");
        if (gObject!=null)
        {
            Destroy(gObject);
        }
        winAnimation = null;
    }

    //Table logic
    public void addCurrentPlayer(CurSeatTaken seatTaken)
    {
        Player newPlayer = null;
        sessionDetail.chipsInHand = seatTaken.chipsInHand;

        // Old entries for this seat and this user are removed first because Dictionary.Add throws
        // when a key already exists, such as when the player changes seats or the reply repeats.
        if (gameState.allottedSeats.ContainsKey(seatTaken.seatNo))
        {
            gameState.allottedSeats.Remove(seatTaken.seatNo);
        }

        if (gameState.playerSeatNo.ContainsKey(sessionDetail.userId))
        {
            gameState.playerSeatNo.Remove(sessionDetail.userId);
        }

        newPlayer = new Player();
        newPlayer.userId = sessionDetail.userId;
        newPlayer.playerAvtarId = sessionDetail.playerAvtarId;
        newPlayer.dealerAvtarId = sessionDetail.dealerAvtarId;
        newPlayer.profilePicture = loginDetail.profilePicture;
        newPlayer.chipsOnTable = seatTaken.chipsOnTable;
        newPlayer.seatNo = seatTaken.seatNo;
        newPlayer.name = sessionDetail.name;
        newPlayer.facebookId = loginDetail.facebookId;
        newPlayer.chipsInhand = sessionDetail.chipsInHand;
        newPlayer.handsPlayed = sessionDetail.handsPlayed;
        newPlayer.handsWon = sessionDetail.handsWon;
        newPlayer.sitNGoWon = sessionDetail.sitNGoWon;
        newPlayer.sitNGoPlayed = sessionDetail.sitNGoPlayed;
        newPlayer.highestWin = sessionDetail.highestWin;
        newPlayer.highestHand = sessionDetail.highestHand;

        newPlayer.levelNo = sessionDetail.levelNo;
        newPlayer.levelName = sessionDetail.levelName;
        newPlayer.xp = sessionDetail.xp;
        newPlayer.xpToUnlockNextLevel = sessionDetail.xpToUnlockNextLevel;
        newPlayer.gifts = seatTaken.gifts;
        gameState.allottedSeats.Add(newPlayer.seatNo, newPlayer);
        gameState.playerSeatNo.Add(newPlayer.userId, newPlayer.seatNo);

        gameState.thisPlayerSeatNo = seatTaken.seatNo;
    }

    /// <summary>
    /// Starts one coin animation per texture, 0.05 seconds apart, all on the same path.
    /// </summary>
    IEnumerator showCoinsMovingAnimation(int srcX, int srcY, int destX, int destY, List<Texture2D> texture)
    {
        for (int i = 0; i < texture.Count; ++i)
        {
            yield return new WaitForSeconds(0.05f);
            coinMoveAnim(srcX, srcY, destX, destY, texture[i]);
        }
    }

    /// <summary>
    /// Selects the next pot and starts coin animations toward each winner, at least 2.5 seconds
    /// after the last pot. It does not advance potNumber; that happens in
    /// addPotAmountIntoChipsInhand. When potNumber equals the pot count, the final dealer phrase is
    /// shown once.
    /// </summary>
    public void playWinAnimation()
    {
        if ((potNumber < gameWon.pots.Length) && ((Time.time - animationInterval) > 2.5f))
        {
            potWinner = gameWon.pots[potNumber];
            animationInterval = Time.time;
            showWonPhraseOnce = true;

            List<Texture2D> movingObject = new List<Texture2D> { redChipsIcon };
            
            if (playerBG != null)
            {
                foreach (Winner winner in potWinner.winners)
                {
                    // The coins target the centre of the winner's seat background: with a 120-wide
                    // background and a 40-wide chip icon the offset is (120 - 40) / 2 = 40.
                    StartCoroutine(showCoinsMovingAnimation(450, 220, playerPosition[getSeatNumber(winner.seatNo), 0] + (playerBG.width - movingObject[0].width) / 2, playerPosition[getSeatNumber(winner.seatNo), 1] + (playerBG.height - movingObject[0].height) / 2, movingObject));
                }
            }
        }
        else if (showWonPhraseOnce && (potNumber == gameWon.pots.Length) )
        {
            showWonPhraseOnce = false;
            showDealerPhraseOnGameWon(gameWon);
        }
    }

    /// <summary>
    /// Credits the currently selected pot to its winners and moves potNumber on. It does nothing
    /// until playWinAnimation has chosen a pot, and nothing once every pot has been paid.
    /// </summary>
    public void addPotAmountIntoChipsInhand()
    {
        if (potWinner == null || potNumber == gameWon.pots.Length)
        {
            return;
        }
        foreach (Winner temp in potWinner.winners)
        {
            // A winner is credited only if their seat still holds the same user, so a player who
            // left and was replaced is not paid.
            if (gameState.allottedSeats.ContainsKey(temp.seatNo) && gameState.allottedSeats[temp.seatNo].userId.Equals(temp.userId))
            {
                // Each winner gets an equal integer share of this pot's amount; e.g. 1000 split
                // among 3 gives 333 each and the remaining 1 chip goes to no one.
                gameState.allottedSeats[temp.seatNo].chipsOnTable += (potWinner.potAmt / potWinner.winners.Length);
                if (temp.seatNo == gameState.thisPlayerSeatNo)
                {
                    showChipsAdded("+" + (potWinner.potAmt / potWinner.winners.Length).ToString(), 450, 525, 24, Color.white);
                }
				
                // A win animation instance is created for each credited winner, and winAnimation
                // keeps the last one.
                winAnimation = ((GameObject)GameObject.Instantiate(Resources.Load("TeenPatti/Prefab/WinAnimator"))).gameObject.GetComponent<WinAnimation>();
                winAnimation.InitValues();
            }
        }

        // This pot's amount leaves the table total and the pot index advances only after every
        // winner is paid, so the next call pays the next pot.
        gameState.totPotAmt -= potWinner.potAmt;
        potNumber++;
    }

    /// <summary>
    /// True when the seat is occupied by the user the current pot lists as a winner at that seat;
    /// potWinner must already be set.
    /// </summary>
    private bool checkForWinner(int seatNo)
    {
        foreach (Winner winner in potWinner.winners)
        {
            if (gameState.allottedSeats.ContainsKey(seatNo) && seatNo == winner.seatNo && gameState.allottedSeats[seatNo].userId.Equals(winner.userId))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The switch has only a default branch, so the English word is returned unchanged for every
    /// language.
    /// </summary>
    public string getString(string wordInEnglish, Language language)
    {
        String word = null;
       
        switch (language)
        {
            default:
                word = wordInEnglish;
                break;
        }
        return word;
    }

    /// <summary>
    /// Sets the one dealer chat line shown, replacing the "#name#" placeholder with the player's
    /// shortened name. The receive time and duration are recorded so the line can be hidden later.
    /// A null chat leaves the current line as it is.
    /// </summary>
    public void addToDealerChat(String chat, float duration)
    {
        if (chat == null) 
            return;
        chat = chat.Replace("#name#", limitName(sessionDetail.name, BRIVETO_MainMenu.MAX_NAME_LENGTH));
        dealerChat = chat;
        lastDealerChatRecieved = Time.time;
        showDealerChatMaxTime = duration;
    }
    public void addToPlayerChat(String chat)
    {
    }

    /// <summary>
    /// Blinds and any action not listed leave chat null, which addToDealerChat ignores, so those
    /// actions produce no dealer line.
    /// </summary>
    public void formatMessage(String action, String name)
    {
        String chat = null;
        switch (action)
        {
            case "small blind":
            case "big blind":
                break;
            case "folded":
                chat = name + " folded.";
                break;
            case "check":
                chat = name + " checked.";
                break;
            case "call":
                chat = name + " called.";
                break;
            case "raise":
                chat = name + " raised.";
                break;
            case "all in":
                chat = name + " is All In.";
                break;
        }
        addToDealerChat(chat, DEALER_CHAT_TIME);
    }

    /// <summary>
    /// Splits a string into fixed-length pieces with the remainder last: "abcdefghij" with maxChar
    /// 4 gives "abcd", "efgh", "ij". A length that divides evenly gives no empty trailing piece,
    /// and an empty string gives a single empty piece.
    /// </summary>
    public List<String> multiLineWithoutSpace(string singleLine, int maxChar)
    {
        List<String> multipleLines = new List<String>();
        int j = 0;
        for (; (singleLine.Length - j) > maxChar; j=j+maxChar)
        {
             multipleLines.Add(singleLine.Substring(j, maxChar));
        }
        multipleLines.Add(singleLine.Substring(j, singleLine.Length - j));
        return multipleLines;
    }

    /// <summary>
    /// Word-wraps by estimating each line's width as character count times fontWidth; spaces are
    /// not counted. Each output line starts with a space. With width 100 and fontWidth 10, "hello
    /// world again" gives " hello", " world", " again", because a second word brings the sum to
    /// 100, which is not under the width.
    /// </summary>
    public List<String> singleLineToMultipleLines(string singleLine, int width, int fontWidth)
    {
        String[] words = singleLine.Split(' ');
        List<String> multipleLines = new List<String>();

        int sumWidth = 0;
        int i = 0;
        bool done = true;
        string line = String.Empty;
        // maxChar is the number of characters that fit on a line; with width 100 and fontWidth 10
        // it is 10.
        int maxChar = width / fontWidth;
        while (done)
        {
            if (i < words.Length)
            {
                string word = words[i].Trim();
                if (word.Equals(String.Empty))
                {
                    i++;
                    continue;
                }
                // A word too long for any line is cut into maxChar pieces and added as separate
                // lines.
                if (word.Length > maxChar)
                {
                    List<String> firstLines = multiLineWithoutSpace(word, maxChar);
                    multipleLines.AddRange(firstLines);
                    line = String.Empty;
                    sumWidth = 0;
                    i++;
                    continue;
                }
                sumWidth = sumWidth + (word.Length * fontWidth);
                // An empty line always accepts the next word, so a line never stays empty even if
                // one word alone reaches the width.
                if (sumWidth < width || line.Trim() == String.Empty)
                {
                    line = line + " " + word.Trim();
                    i++;
                }
                else
                {
                    // When a word doesn't fit, the line is flushed and i is left unchanged, so the
                    // same word is tried again on a fresh line.
                    if (line.Trim() != String.Empty)
                    {
                        multipleLines.Add(line);
                    }
                    line = String.Empty;
                    sumWidth = 0;
                }
            }
            else
            {
                if (line.Trim() != String.Empty)
                {
                    multipleLines.Add(line);
                }
                line = String.Empty;
                sumWidth = 0;
                done = false;
            }
        }
        return multipleLines;
    }

    /// <summary>
    /// Builds a Facebook Graph picture URL for a user id, asking for a 250x250 image.
    /// </summary>
    public static string getFBProfilePicURL(string fbID)
    {
        int width = 250; int height = 250;
        String profilePicture = "https://graph.facebook.com/" + fbID + "/picture?width=" + width + "&height=" + height;
        return profilePicture;
    }

    public static string getFBProfilePicURL(string fbID, int width, int height)
    {
        String profilePicture = "https://graph.facebook.com/" + fbID + "/picture?width=" + width + "&height=" + height;
        return profilePicture;
    }

    /// <summary>
    /// Rebuilds pokerFaces for every seated player. An avatar id of -1 means the player's Facebook
    /// picture: the placeholder is stored first and replaced only if the download succeeds. Ids of
    /// 0 or more pick a built-in face.
    /// </summary>
    public IEnumerator loadPokerFaces()
    {
        Texture2D defaulImage = Resources.Load(teenPattiFacesPath + "avatar-fb") as Texture2D;
        if (pokerFaces == null)
        {
            pokerFaces = new Dictionary<String, Texture2D>();
        }
        else
        {
            pokerFaces.Clear();
        }

        if (gameState.allottedSeats.Count > 0)
        {
            // The loop runs over a copy because each download yields, and other code can change
            // allottedSeats meanwhile; changing a dictionary during enumeration would throw.
            Dictionary<int, Player> tempDictionary = new Dictionary<int, Player>(gameState.allottedSeats);
            foreach (Player player in tempDictionary.Values)
            {
                if (player.playerAvtarId == -1)
                {
                    pokerFaces.Add(player.userId, defaulImage);
                    WWW www = new WWW(getFBProfilePicURL(player.facebookId));
                    yield return www;
                    if (www.error != null)
                    {
                        //ignore the image
                    }
                    else if (www.isDone)
                    {
                        Texture2D texture = new Texture2D(0, 0);
                        texture.LoadImage(www.bytes);
                        pokerFaces[player.userId] = texture;
                    }
                }
                else if (player.playerAvtarId > -1)
                {
                    // Built-in faces are reduced modulo 10, so id 13 loads face 3; the reduced id
                    // is also written back to the Player.
                    player.playerAvtarId = player.playerAvtarId % 10;
                    pokerFaces.Add(player.userId, Resources.Load(teenPattiFacesPath + player.playerAvtarId) as Texture2D);
                }
            }
        }
    }

    public void initFriendFaces()
    {
        friendFaces = null;
        friendFaces = new Dictionary<String, Texture2D>();
        faceUrls = null;
        faceUrls = new List<string>();
    }

    /// <summary>
    /// Registers a placeholder face under the URL at once, records the URL in faceUrls, then swaps
    /// in the downloaded texture if the request succeeds.
    /// </summary>
    private IEnumerator loadFriendFaces(String path)
    {
        friendFaces.Add(path, Resources.Load(teenPattiFacesPath + "avatar-fb") as Texture2D);
        faceUrls.Add(path);
        if (path != null)
        {
            WWW www = new WWW(path);
            yield return www;
            if (www.error != null)
            {
                //ignore the image
                Debug.Log("loadFriendfaces:" + www.error + "\n" + path);
            }
            else if (www.isDone)
            {
                Texture2D texture = new Texture2D(0, 0);
                texture.LoadImage(www.bytes);
                if (friendFaces.ContainsKey(path))
                {
                    friendFaces[path] = texture;
                }
                else
                {
                    friendFaces.Add(path, texture);
                }
            }
        }
    }

    /// <summary>
    /// Reloads one seat's face after an avatar change, removing any old entry first and following
    /// the same -1 versus built-in rule as loadPokerFaces. The seat must be occupied or the lookup
    /// throws.
    /// </summary>
    public IEnumerator updatePokerFace(int seatNo)
    {
            Player player = gameState.allottedSeats[seatNo];
                if (pokerFaces.ContainsKey(player.userId))
                {
                    pokerFaces.Remove(player.userId);
                }

                Texture2D defaulImage = Resources.Load(teenPattiFacesPath + "avatar-fb") as Texture2D;
                if (player.playerAvtarId == -1)
                {
                    pokerFaces.Add(player.userId, defaulImage);
                    WWW www = new WWW(getFBProfilePicURL(player.facebookId));
                    yield return www;
                    if (www.error != null)
                    {
                        //ignore the image
                    }
                    else if (www.isDone)
                    {
                        Texture2D texture = new Texture2D(0, 0);
                        texture.LoadImage(www.bytes);
                        pokerFaces[player.userId] = texture;
                    }
                }
                else if (player.playerAvtarId > -1)
                {
                    player.playerAvtarId = player.playerAvtarId % 10;
                    if (pokerFaces.ContainsKey(player.userId))
                    {
                        pokerFaces[player.userId] = Resources.Load(teenPattiFacesPath + player.playerAvtarId) as Texture2D;
                    }
                    else
                    {
                        pokerFaces.Add(player.userId, Resources.Load(teenPattiFacesPath + player.playerAvtarId) as Texture2D);
                    }
                }

    }

    /// <summary>
    /// Unity calls this with false when the app resumes; table details are then requested again,
    /// but only while the player is at a table.
    /// </summary>
    void OnApplicationPause(bool isPause)
    {
        if (!isPause && tableDetail!=null)
        {
            Poller.sendMesg("get table details", null);
        }
    }

    void OnApplicationQuit()
    {
        FlurryEvent.onApplicationQuit();
    }

    /// <summary>
    /// Loads a buddy's face into pokerFaces by user id, following the same -1 versus built-in rule;
    /// it creates the dictionary first if no faces have been loaded yet.
    /// </summary>
    public IEnumerator loadBuddyPokerFace(string userId, int playerAvtarId, string facebookId)
    {
        if (pokerFaces == null)
        {
            pokerFaces = new Dictionary<string, Texture2D>();
        }

        Texture2D defaulImage = Resources.Load(teenPattiFacesPath + "avatar-fb") as Texture2D;
        if (pokerFaces.ContainsKey(userId))
        {
            pokerFaces.Remove(userId);
        }

        if (playerAvtarId == -1)
        {
            pokerFaces.Add(userId, defaulImage);
            WWW www = new WWW(getFBProfilePicURL(facebookId));
            yield return www;
            if (www.error != null)
            {
                //ignore the image
                Debug.Log("loadBuddyPokerFace::"+facebookId+"\n" + www.error);
            }
            else if (www.isDone)
            {
                Texture2D texture = new Texture2D(0, 0);
                texture.LoadImage(www.bytes);
                pokerFaces[userId] = texture;
            }
        }
        else if (playerAvtarId > -1)
        {
            // Only the local copy of the id is reduced; the caller's value is not changed.
            playerAvtarId = playerAvtarId % 10;
            if (pokerFaces.ContainsKey(userId))
            {
                pokerFaces[userId] = Resources.Load(teenPattiFacesPath + playerAvtarId) as Texture2D;
            }
            else
            {
                pokerFaces.Add(userId, Resources.Load(teenPattiFacesPath + playerAvtarId) as Texture2D);
            }
        }
    }

    /// <summary>
    /// Logs in as a guest in order: stored guest data is read first, the email is cleared so the
    /// login request is a guest one, then the login starts and the login type is recorded.
    /// </summary>
    public static void guestLogin()
    {
        readGuestAndInitLoginDetailOnStart();
        loginDetail.brivetoEmailId = null;
        Poller.brivetoMainMenu.loginInBRIVETOPoker();
        setLoginType(guestLoginText);
    }

    public static void changeName(String name)
    {
        // Backslashes and quotes in the name are escaped for the JSON string.
        String jsonReq = "{\"name\":\"" + name.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"}";
        Poller.sendMesg("change name", jsonReq);
    }

    public static void setPlayerAvatar(int id)
    {
        // The avatar id is sent quoted, as a JSON string rather than a number.
        String jsonReq = "{\"avtarId\":\"" + id + "\"}";
        Poller.sendMesg("set player avtar", jsonReq);
    }

    /// <summary>
    /// Shows a centred notice with no heading; the overload below takes a heading and aligns the
    /// text to the left.
    /// </summary>
    public static void showInformation(float xPos, float yPos, float width, float height, String message, int fontSize)
    {
        ((GameObject)GameObject.Instantiate(Resources.Load("TeenPatti/Prefab/ShowNotification"))).gameObject.GetComponent<ShowNotification>().InitValues(xPos, yPos, width, height, message, fontSize, null, TextAnchor.MiddleCenter);
    }

    public static void showInformation(float xPos, float yPos, float width, float height, String message, int fontSize, String heading)
    {
        ((GameObject)GameObject.Instantiate(Resources.Load("TeenPatti/Prefab/ShowNotification"))).gameObject.GetComponent<ShowNotification>().InitValues(xPos, yPos, width, height, message, fontSize, heading, TextAnchor.MiddleLeft);
    }

    /// <summary>
    /// Shows timer frame (1 - progress) * TOTAL_FRAMES, so progress 1 gives frame 0 and nothing is
    /// drawn. The frame number is appended to "Bar_Anim00" as is. Unlike the other drawing here,
    /// the rectangle is not passed through ScaleRect.
    /// </summary>
    private void playTimerAnimation(float progress, int xPos, int yPos, float width, float height)
    {
        frame = (int)((1 - progress) * TOTAL_FRAMES);
        if (frame == 0)
        {
            return;
        }
        animTexture = Resources.Load("TeenPatti/Time_Meter/Bar_Anim00" + frame) as Texture2D;
        GUI.DrawTexture(new Rect(xPos, yPos, width, height), animTexture);
    }

    /// <summary>
    /// Creates the guest record on first use so the login type can be stored before any guest data
    /// exists.
    /// </summary>
    public static void setLoginType(String loginType)
    {
        if (guest == null)
        {
            guest = new Guest();
        }
        guest.lastLoginType = loginType;
    }
}
