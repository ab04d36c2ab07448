/*
 * Draws parts of a Unity immediate-mode (OnGUI) menu and table screen: outlined titles, a blinking
 * buddy-request button with its accept/reject panel, a buy-in dialog, two welcome screens, chat
 * bubbles for the dealer and seated players, and a hand strength meter. Almost every method
 * changes the shared commonButtonStyle and commonClickButtonStyle in place, so settings one method
 * leaves behind carry into the next draw unless it overwrites them. Server traffic goes through
 * Poller.sendMesg with hand-built JSON strings. Screens change by assigning a new method to
 * currentGUIMethod.
 */
using System.Collections.Generic;
using UnityEngine;
using System;


public partial class BRIVETO_MainMenu : MonoBehaviour
{
	#region ResourceFunctions
	/// <summary>
	/// Draws an outlined label: four copies in outColor shifted one unit diagonally, then one copy
	/// in inColor on top. The style is left centred, with no background, inColor text and the given
	/// font size, and later draws inherit these settings.
	/// </summary>
	void drawTitleText( Color outColor, Color inColor, int fontSize, int xPos, int yPos, int width, int height, string titleText )
	{
		commonButtonStyle.fontSize = fontSize;
		commonButtonStyle.normal.background = null;

		commonButtonStyle.normal.textColor = outColor;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		// Each copy is offset by (±1, ±1) before scaling, so a title at (0, 60) has outline copies
		// at (-1,59), (-1,61), (1,59) and (1,61).
		GUI.Label( ScaleRect.scaledRect( (float)( xPos - 1 ), (float)( yPos - 1 ), (float)( width ), (float)( height ) ), getString( titleText, preferedLanguage ), commonButtonStyle );
		GUI.Label( ScaleRect.scaledRect( (float)( xPos - 1 ), (float)( yPos + 1 ), (float)( width ), (float)( height ) ), getString( titleText, preferedLanguage ), commonButtonStyle );
		GUI.Label( ScaleRect.scaledRect( (float)( xPos + 1 ), (float)( yPos - 1 ), (float)( width ), (float)( height ) ), getString( titleText, preferedLanguage ), commonButtonStyle );
		GUI.Label( ScaleRect.scaledRect( (float)( xPos + 1 ), (float)( yPos + 1 ), (float)( width ), (float)( height ) ), getString( titleText, preferedLanguage ), commonButtonStyle );

		commonButtonStyle.normal.textColor = inColor;
		GUI.Label( ScaleRect.scaledRect( (float)xPos, (float)yPos, (float)( width ), (float)( height ) ), getString( titleText, preferedLanguage ), commonButtonStyle );

	}// end of function drawTitleText

	#endregion

	#region HttpRequest

	/// <summary>
	/// Login only builds the login screen by calling CreateLoginUI.
	/// </summary>
	public void Login( )
	{
		CreateLoginUI( );
	}// END OF THE FUNCTION : Login

	#endregion

	#region Buddy Request

	/// <summary>
	/// Draws a toggle button above the bottom-left black button; while it is open, shows the newest
	/// pending buddy request with Accept and Reject buttons.
	/// </summary>
	void acceptBuddyWindow( int dummy )
	{
		// Textures load on the first draw, when acceptBuddyBg is still null.
		if( acceptBuddyBg == null )
			loadAcceptBuddyImages( );

		int speed = 2;

		if( isAcceptBuddyWindow == false )
		{
			// Blinks while closed: Time.time * 2 truncated changes parity every half second, e.g.
			// 1.2 s gives 2 (animated texture) and 1.6 s gives 3 (normal texture).
			if( ( int )( Time.time * speed ) % 2 == 0 )
				commonClickButtonStyle.normal.background = msgBtnAnim;
			else
				commonClickButtonStyle.normal.background = msgBtnNormal;
		}
		else
		{
			commonClickButtonStyle.normal.background = msgBtnNormal;
		}

		commonClickButtonStyle.active.background = msgBtnActive;

		// Places the toggle button 10 units plus one black button height above the bottom edge.
		int pos = 10 + blackButtonNormal.height;
		// A click flips the panel state, and the panel draws in the same frame the click happens.
		if( GUI.Button( ScaleRect.scaledRect( 10, SCREEN_HEIGHT - msgBtnNormal.height - pos, msgBtnNormal.width, msgBtnNormal.height ), string.Empty, commonClickButtonStyle ) )
			isAcceptBuddyWindow = !isAcceptBuddyWindow;

		// Nothing below is drawn while the panel is closed.
		if( isAcceptBuddyWindow == false )
			return;
		// Only the last request in the list is shown; with three pending requests the index is 2.
		// The panel expects at least one request whenever it is open.
		int buddyReqSize = gameState.buddyRequests.Count - 1;

		// The group sits directly above the toggle button, and everything inside it uses
		// coordinates relative to the group's top-left corner.
		GUI.BeginGroup( ScaleRect.scaledRect( 0, SCREEN_HEIGHT - msgBtnNormal.height - acceptBuddyBg.height - pos, acceptBuddyBg.width, acceptBuddyBg.height ) );

		commonButtonStyle.normal.background = acceptBuddyBg;
		GUI.Label( ScaleRect.scaledRect( 0, 0, acceptBuddyBg.width, acceptBuddyBg.height ), string.Empty, commonButtonStyle );

		commonButtonStyle.normal.background = playerProfileImage;
		GUI.Label( ScaleRect.scaledRect( 30, 20, 100, 120 ), string.Empty, commonButtonStyle );

		// The frame is 4 units larger on each side than the profile image and is drawn after it,
		// so it overlays the image's edges.
		commonButtonStyle.normal.background = framePokerFace;
		GUI.Label( ScaleRect.scaledRect( 26, 16, 108, 128 ), string.Empty, commonButtonStyle );

		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonButtonStyle.fontSize = 28;
		commonButtonStyle.normal.textColor = new Color32( 255, 255, 255, 255 );

		// The requester's name is cut to MAX_NAME_LENGTH by limitName before display.
		GUI.Label( ScaleRect.scaledRect( 0, 120, acceptBuddyBg.width, 60 ), limitName( gameState.buddyRequests[ buddyReqSize ].name, MAX_NAME_LENGTH ), commonButtonStyle );

		commonClickButtonStyle.normal.textColor = new Color32( 0, 0, 0, 255 );
		commonClickButtonStyle.active.textColor = new Color32( 0, 0, 0, 255 );

		commonClickButtonStyle.normal.background = whiteBtnNormal;
		commonClickButtonStyle.active.background = whiteBtnActive;

		if( GUI.Button( ScaleRect.scaledRect( ( acceptBuddyBg.width - whiteBtnNormal.width ) / 2, 175, whiteBtnNormal.width, whiteBtnNormal.height ), getString( "Accept", preferedLanguage ), commonClickButtonStyle ) )
		{
            // The JSON payload is built by string concatenation with the userId inserted as is.
            string buddy = "{\"userId\":\"" + gameState.buddyRequests[buddyReqSize].userId + "\"}";
            // The request is removed before the message is sent, so when the panel opens again it
            // shows the next most recent request.
            gameState.buddyRequests.Remove(gameState.buddyRequests[buddyReqSize]);
            Poller.sendMesg("buddy accepted", buddy);
			isAcceptBuddyWindow = false;
		}

		if( GUI.Button( ScaleRect.scaledRect( ( acceptBuddyBg.width - whiteBtnNormal.width ) / 2, 230, whiteBtnNormal.width, whiteBtnNormal.height ), getString( "Reject", preferedLanguage ), commonClickButtonStyle ) )
		{
            string buddy = "{\"userId\":\"" + gameState.buddyRequests[buddyReqSize].userId + "\"}";
            gameState.buddyRequests.Remove(gameState.buddyRequests[buddyReqSize]);
            Poller.sendMesg("buddy rejected", buddy);
			isAcceptBuddyWindow = false;
		}

		GUI.EndGroup( );
	}//  end of function

	#endregion

	/// <summary>
	/// Modal buy-in dialog redrawn every frame. Each pass normalises editableText into buyInValue,
	/// clamps the text to the table limits, and on Buy In or Enter checks the minimum before
	/// calling takeSeat.
	/// </summary>
	public void TakeSeatPopUp( int i )
	{
		if( buyInAmount == null || whiteBoard == null )
			loadTakeSeatPopUpImages( );

		// Covers the whole screen with transparentImage behind the dialog.
		commonButtonStyle.normal.background = transparentImage;
		GUI.Label( ScaleRect.scaledRect( 0, 0, SCREEN_WIDTH, SCREEN_HEIGHT ), string.Empty, commonButtonStyle );
		commonBGTexture = commonLobbyBG;
		// The dialog is 685 x 495 and centred horizontally at y 100; on a 1280-wide screen its
		// left edge is (1280 - 685) / 2 = 297 with integer division.
		int width = 530 + 155;
		int height = 380 + 115;
		GUI.BeginGroup( ScaleRect.scaledRect( ( SCREEN_WIDTH - width ) / 2, 100, width, height ) );
		GUI.DrawTexture( ScaleRect.scaledRect( 0, 0, width, height ), whiteBoard );

		if( isChipsOnTableZero == true )
			drawTitleText( Color.white, Color.black, 48, 0, 60, width, 60, "Please add chips on table" );
		else
			drawTitleText( new Color32( 255, 255, 255, 255 ), new Color32( 0, 0, 0, 255 ), 48, 0, 60, width, 60, "Buy into the game" );

		commonButtonStyle.normal.background = buyInAmount;
		commonButtonStyle.fontSize = 28;
		commonButtonStyle.normal.textColor = new Color32( 0, 0, 0, 255 );
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		// Empty input becomes "0" so the conversion below has something to parse.
		if( editableText == string.Empty )
			editableText = "0";
		
		long buyInValue = 0;

		// A successful parse rewrites the text in canonical form, so "007" becomes "7". Text that
		// fails to convert to a long is replaced with minBuyIn, and buyInValue stays 0 for this
		// frame.
		try
		{
			buyInValue = Convert.ToInt64( editableText );
			editableText = buyInValue + string.Empty;
		}
		catch( Exception e )
		{
			editableText = tableDetail.table.minBuyIn + string.Empty;
		}
	 
		// Text above the table maximum is replaced with maxBuyIn, and that value is parsed on the
		// next frame, e.g. 9000 typed at a 5000 maximum shows "5000".
		if( buyInValue > tableDetail.table.maxBuyIn )
		{
			editableText = tableDetail.table.maxBuyIn + string.Empty;
		}


		commonButtonStyle.fontSize = 24;
		// Naming the field and focusing it every frame keeps keyboard input going to the amount
		// box.
		GUI.SetNextControlName( "BuyInAmt" );
		
		// The field's return value becomes editableText and is parsed again on the next frame.
		editableText = GUI.TextField( ScaleRect.scaledRect( ( width - buyInAmount.width ) / 2, 125, buyInAmount.width, buyInAmount.height ), getString( editableText.Trim( ), preferedLanguage ), commonButtonStyle );
		GUI.FocusControl( "BuyInAmt" );
		
		commonButtonStyle.normal.background = null;
		GUI.Label( ScaleRect.scaledRect( ( width - buyInAmount.width ) / 2, 185, buyInAmount.width, buyInAmount.height ), getString( "Your Bankroll: ", preferedLanguage ), commonButtonStyle );
		GUI.Label( ScaleRect.scaledRect( ( width - buyInAmount.width ) / 2, 220, buyInAmount.width, buyInAmount.height ), getString( "$" + sessionDetail.chipsInHand, preferedLanguage ), commonButtonStyle );

		// invalidAmt is set by the Buy In handler below, so the warning first appears on the frame
		// after the failed attempt.
		if( invalidAmt == true )
		{
			commonButtonStyle.normal.textColor = Color.red;
			GUI.Label( ScaleRect.scaledRect( ( width - buyInAmount.width ) / 2, 240, buyInAmount.width, buyInAmount.height ), getString("Please enter a value greater than min Buy In", preferedLanguage), commonButtonStyle );
			commonButtonStyle.normal.textColor = Color.black;
		}
		
		commonButtonStyle.fontSize = 26;
		GUI.Label( ScaleRect.scaledRect( ( width - buyInAmount.width ) / 2, 265, buyInAmount.width, buyInAmount.height ), getString( "Maximum Buy In: $" + tableDetail.table.maxBuyIn, preferedLanguage ), commonButtonStyle );
		GUI.Label( ScaleRect.scaledRect( ( width - buyInAmount.width ) / 2, 305, buyInAmount.width, buyInAmount.height ), getString( "Minimum Buy In: $" + tableDetail.table.minBuyIn, preferedLanguage ), commonButtonStyle );
		
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		
		int btnWidth = 170;

		// With no chips on the table, Cancel starts the wait animation and asks the server to
		// leave the seat. Otherwise it closes the dialog and clears the warning and focus.
		if( GUI.Button( ScaleRect.scaledRect( 114, 360, btnWidth, redButtonNormal.height ), getString( "Cancel", preferedLanguage ), commonClickButtonStyle ) )
		{
			if( isChipsOnTableZero == true )
			{
				waitAnimation( );
				Poller.sendMesg( "leave seat", null );
			}
			else
			{
				invalidAmt = false;
				GUI.FocusControl( null );
				isTakeSeatPopUp = false;
			}
		}
		
		// Because of the short-circuit, when Enter is pressed the Buy In button is not drawn that
		// frame.
		if( getEnterKey( ) || GUI.Button( ScaleRect.scaledRect( 380, 360, btnWidth, redButtonNormal.height ), getString( "Buy In", preferedLanguage ), commonClickButtonStyle ) )
		{
			// Only the minimum is checked here; the maximum is enforced by the clamping above.
			if( buyInValue < tableDetail.table.minBuyIn )
			{
				invalidAmt = true;
			}
			else
			{
				invalidAmt = false;
				takeSeat( buyInValue );
				buyInValue = 0;
				GUI.FocusControl( null );
			}
		}

		GUI.EndGroup( );
	}

	/// <summary>
	/// Shows the chips awarded to a new player. Continue sends the chosen avatar to the server and
	/// switches to the lobby.
	/// </summary>
	public void FirstTimeWelcome()
	{
		loadCommonPopUp( );
		
		commonBGTexture = commonLobbyBG;
		int width = whiteBoard.width;
		int height = whiteBoard.height;

		// Passing whiteBoard as the group content draws it as the group's background. ">> 1"
		// halves the spare width, e.g. (1280 - 600) >> 1 = 340.
		GUI.BeginGroup( ScaleRect.scaledRect( ( SCREEN_WIDTH - width ) >> 1, 30, width, height ), whiteBoard );

		commonButtonStyle.normal.background = null;
		commonButtonStyle.normal.textColor = Color.white;

		commonButtonStyle.fontSize = 36;
		GUI.Label( ScaleRect.scaledRect( 0, 250, width, 30 ), sessionDetail.chipsInHand + getString( " Chips Awarded", preferedLanguage ), commonButtonStyle );
		GUI.Label( ScaleRect.scaledRect( 0, 330, width, 30 ), getString( "Collect special bonus\nevery 4 Hours", preferedLanguage ), commonButtonStyle );

		commonClickButtonStyle.fontSize = 24;
		commonClickButtonStyle.normal.textColor = new Color32( 0, 0, 0, 255 );
		commonClickButtonStyle.active.textColor = new Color32( 0, 0, 0, 255 );
		commonClickButtonStyle.normal.background = whiteTabBtnNormal;
		commonClickButtonStyle.active.background = whiteTabBtnActive;
		
		if( GUI.Button( ScaleRect.scaledRect( ( width - whiteTabBtnNormal.width ) >> 1, 420, whiteTabBtnNormal.width, whiteTabBtnNormal.height ), getString( "Continue", preferedLanguage ), commonClickButtonStyle ) )
		{
			// The avatar id is sent as a JSON string value.
			Poller.sendMesg( "set player avtar", "{\"avtarId\":\""+userSelectedAvatar+"\"}");
			// Assigning currentGUIMethod makes CreateLobbyUI the screen drawn from now on.
			currentGUIMethod = CreateLobbyUI;
		}
		GUI.EndGroup( );
	}//end of function FirstTimeWelcome
	
	
	/// <summary>
	/// Same layout as FirstTimeWelcome with reward text, but Continue only switches to the lobby
	/// and sends nothing.
	/// </summary>
	public void WelcomeBack()
	{
		loadCommonPopUp( );
		
		commonBGTexture = commonLobbyBG;
		int width = whiteBoard.width;
		int height = whiteBoard.height;

		GUI.BeginGroup( ScaleRect.scaledRect( ( SCREEN_WIDTH - width ) >> 1, 30, width, height ), whiteBoard );
		
		drawTitleText( Color.white, Color.black, 44, 0, 170, width, 60, "Welcome back to Teen Patti" );

		commonButtonStyle.normal.background = null;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize = 40;

		GUI.Label( ScaleRect.scaledRect( 0, 250, width, 40 ), getString( "you deserve a reward..", preferedLanguage ), commonButtonStyle );
		GUI.Label( ScaleRect.scaledRect( 0, 300, width, 40 ), getString( "How about 100 million free chips!", preferedLanguage ), commonButtonStyle );
		GUI.Label( ScaleRect.scaledRect( 0, 350, width, 40 ), getString( "[For a limited time only]", preferedLanguage ), commonButtonStyle );

		commonClickButtonStyle.fontSize = 28;
		commonClickButtonStyle.normal.textColor = new Color32( 0, 0, 0, 255 );
		commonClickButtonStyle.active.textColor = new Color32( 0, 0, 0, 255 );
		commonClickButtonStyle.normal.background = whiteTabBtnNormal;
		// The active background matches the normal one, so the button shows no pressed look.
		commonClickButtonStyle.active.background = whiteTabBtnNormal;
		
		int continueBtnWidth = 300;
		
		if( GUI.Button( ScaleRect.scaledRect( ( width - continueBtnWidth ) >> 1, 420, continueBtnWidth, whiteTabBtnNormal.height ), getString( "Continue", preferedLanguage ), commonClickButtonStyle ) )
		{
			currentGUIMethod = CreateLobbyUI;
		}
		GUI.EndGroup( );
	}//end of function

	#region ChatMessage
	/// <summary>
	/// Greedy word wrap: each word is added with a leading space while the measured row stays
	/// narrower than rowWidth; otherwise the row is stored and the word starts a new row. Built
	/// rows keep a leading space, and a word wider than rowWidth still gets a row of its own. An
	/// empty input returns an empty list.
	/// </summary>
	public List<string> singleLineToMultipleLines( string singleLine, int rowWidth, GUIStyle typingTextStyle )
	{
		List<string> lines = new List<string>( );
		string currentRow = string.Empty;

		string[] words = singleLine.Split( ' ' );

		foreach( string word in words )
		{
			if( typingTextStyle.CalcSize( new GUIContent( currentRow + " " + word ) ).x < rowWidth )
			{
				currentRow += " " + word;
			}
			else
			{
				// Rows that are only whitespace are skipped, so an oversized first word does not
				// create an empty line.
				if( !currentRow.Trim( ).Equals( string.Empty ) )
					lines.Add( currentRow );
				currentRow = word;
			}
		}

		// Stores the last partly filled row.
		if( !currentRow.Trim( ).Equals( string.Empty ) )
			lines.Add( currentRow );

		return lines;
	}//end of function


    /// <summary>
    /// Shows dealerChat for showDealerChatMaxTime seconds after it arrives. Longer text makes the
    /// bubble taller: over 60 characters gives 1.5x, 41 to 60 gives 1.25x, so a 100-unit texture
    /// with a 50-character message is 125 tall with a 62.5-unit text area.
    /// </summary>
    public void displayDealerChatBubble()
    {
        if (dealerChat == null || Time.time - lastDealerChatRecieved > showDealerChatMaxTime)
            return;
        
        commonButtonStyle.fontSize = 20;
        commonButtonStyle.alignment = TextAnchor.MiddleCenter;
        commonButtonStyle.normal.textColor = Color.white;

        int chatBubbleSidePadding = 4;
        // Insets the text by 10 units on each side of the bubble.
        int chatBubbleSideHtPadding = 10;
        int chatBubbleTextSidePadding = 10;
        
        Texture2D chatBubble = chatWindowDealer;
        float chatBubbleWidth = chatBubble.width;
        float chatBubbleHeight = chatBubble.height;
        float chatBubbleYAxisPadding = 50;

        float factorIncrease = 1;
        int largeDialogueCharLength = 40;
        int largeOneWordCharLength = 60;
        
        if (dealerChat.Length > largeOneWordCharLength)
        {
            chatBubbleSidePadding = 5;
            factorIncrease = 1.5f;
        }
        else if (dealerChat.Length > largeDialogueCharLength)
        {
            factorIncrease = 1.25f;
            chatBubbleSidePadding = 4;
        }
        
        chatBubbleWidth = chatBubble.width;
        chatBubbleHeight = (int)(chatBubble.height * factorIncrease);
        chatBubbleYAxisPadding = chatBubbleYAxisPadding * factorIncrease;
        // Word wrap is on only for these labels and is turned off afterwards because the style is
        // shared.
        commonButtonStyle.wordWrap = true;
        
        commonButtonStyle.normal.background = chatBubble;
        // The bubble is anchored 130 units to the right of seat 0's entry in playerPosition.
        GUI.Label(ScaleRect.scaledRect(playerPosition[0, 0] + 130, playerPosition[0, 1], chatBubbleWidth, chatBubbleHeight), string.Empty, commonButtonStyle);
        commonButtonStyle.normal.background = null;

        GUI.Label(ScaleRect.scaledRect(playerPosition[0, 0] + 130 + chatBubbleSideHtPadding, playerPosition[0, 1], chatBubbleWidth - chatBubbleSideHtPadding * 2, chatBubbleYAxisPadding), dealerChat, commonButtonStyle);
        commonButtonStyle.wordWrap = false;
    }//end of function


	/// <summary>
	/// Keeps only the newest message and its arrival time; a new message replaces the previous one,
	/// and displayChatBubble shows it for 3 seconds.
	/// </summary>
	public void updateRecievedMessage( MessageRecieved mesg )
	{
		recievedMessage = mesg;
		lastMessageRecieved = Time.time;
	}//end of function updateRecievedMessage

	public void displayChatBubble( )
	{
		if( Time.time - lastMessageRecieved > 3 )
			return;
		        
		if( recievedMessage == null )
			return;

		// Messages from users who are not in gameState.playerSeatNo are not drawn.
		if( gameState.playerSeatNo.ContainsKey( recievedMessage.userId ) == false )
			return;
		
		commonButtonStyle.fontSize = 18;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonButtonStyle.normal.textColor = Color.white;
		
		int chatBubbleSidePadding = 3;
		int chatBubbleSideHtPadding = 15;
		int chatBubbleTextSidePadding = 10;
		
		// Converts the stored seat into the index used with playerPosition.
		int seatNo = getSeatNumber( gameState.playerSeatNo[ recievedMessage.userId ] );
        
		commonButtonStyle.wordWrap = true;
		int chatPanelHeight = 60;
		
		Rect chatBubble;

		Texture2D chatBubbleTexture = null;
		int yDistance = 30;
		int xHandler = 150;
		int xPadding = -30;

        int chatMaxCharLength = 45;
		// Seats 1 and 2 use the right-pointing bubble and seats 4 and 5 the left one. Seat 3 uses
		// the dealer bubble with its own offsets.
		switch (seatNo)
		{
			case 1:
			case 2:
				chatBubbleTexture = chatWindowRight;
				break;
			case 3:
				xPadding = 105;
				yDistance = 10;
				xHandler = -80;
				chatBubbleSideHtPadding = 5;
				chatBubbleTexture = chatWindowDealer;
				break;
			case 4:
			case 5:
				chatBubbleTexture = chatWindowLeft;
				break;
		}

		// The stored message itself is shortened, e.g. 50 characters become 45 plus "..". Later
		// frames shorten the 47-character result to the same text, so the output stays stable.
		if(recievedMessage.mesg.Length > chatMaxCharLength)
			recievedMessage.mesg = recievedMessage.mesg.Substring(0, chatMaxCharLength)+"..";

		commonButtonStyle.normal.background = chatBubbleTexture;
		// xHandler moves the bubble vertically and xPadding moves it horizontally.
		GUI.Label( ScaleRect.scaledRect( playerPosition[ seatNo, 0 ] + xPadding, playerPosition[ seatNo, 1 ] + xHandler, chatBubbleTexture.width, chatBubbleTexture.height ), string.Empty, commonButtonStyle );
		commonButtonStyle.normal.background = null;
		
		// The group clips the text to the bubble width minus the side padding on both sides and to
		// 60 units of height.
		GUI.BeginGroup( ScaleRect.scaledRect( playerPosition[ seatNo, 0 ] + chatBubbleSideHtPadding + xPadding, playerPosition[ seatNo, 1 ] + xHandler + yDistance, chatBubbleTexture.width - chatBubbleSideHtPadding * 2, chatPanelHeight ) );
		GUI.Label( ScaleRect.scaledRect( 0, 0, chatBubbleTexture.width - chatBubbleSideHtPadding * 2, chatPanelHeight ), recievedMessage.mesg, commonButtonStyle );
		GUI.EndGroup( );
		
		commonButtonStyle.wordWrap = false;
	}//end of function displayChatBubble

	#endregion

    /// <summary>
    /// Finds the first winner that matches both the player's seatNo and userId and reports whether
    /// its winningCards contain the card. Returns false when no winner matches.
    /// </summary>
    bool isWinningCardContains(Player player, string card)
    {
        foreach (Winner w in potWinner.winners)
        {
            if (player.seatNo == w.seatNo && player.userId == w.userId)
            {
                return w.winningCards.Contains(card);
            }
        }
        return false;
    }

	/// <summary>
	/// Draws the meter only when there is no gameWon result, the setting is on, the player is the
	/// local user, not blind and not folded, and the strength is positive. handStrength is a
	/// percentage, so 75 becomes 0.75.
	/// </summary>
	void displayHandStrengthMeter( int xPos, int yPos, Player player, bool folded )
	{
        if (gameWon != null)
			return;

        if (Setting.handStrengthMeter && player.userId.Equals(sessionDetail.userId) && !player.isBlind && !folded && gameState.handStrength > 0)
		{
            float strength = ((float)gameState.handStrength) / 100;
			
			commonButtonStyle.normal.background = handStrengthBG;
			GUI.DrawTexture( ScaleRect.scaledRect( xPos, yPos, handStrengthBG.width, handStrengthBG.height ), handStrengthBG );
			
			// The group's top moves down by height * (1 - strength) and clips its contents. The
			// texture is drawn at the opposite offset, so it stays aligned with the background and
			// only the bottom part shows: for height 200 at 0.75 the group starts 50 lower and 150
			// units remain visible.
			GUI.BeginGroup( ScaleRect.scaledRect( xPos, yPos + ( handStrengthBG.height * ( 1 - strength ) ), handStrengthBG.width, handStrengthBG.height ) );
			commonButtonStyle.normal.background = handStrength;
			GUI.DrawTexture( ScaleRect.scaledRect( 0, -( handStrengthBG.height * ( 1 - strength ) ), handStrengthBG.width, handStrengthBG.height ), handStrength );
			GUI.EndGroup( );
		}
	}//end of function displayHandStrengthMeter
	
	/// <summary>
	/// Outlined label like drawTitleText, but it takes the inner colour first, accepts an alignment
	/// and translates the text only once.
	/// </summary>
	void drawOutlinedText( Color inColor, Color outColor, TextAnchor alignment, int fontSize, int xPos, int yPos, int width, int height, string titleText )
	{
		commonButtonStyle.normal.background = null;
        commonButtonStyle.normal.textColor = outColor;
		commonButtonStyle.alignment = alignment;
		commonButtonStyle.fontSize = fontSize;
		string text = getString( titleText, preferedLanguage );

        GUI.Label(ScaleRect.scaledRect(xPos - 1, yPos - 1, width, height), text, commonButtonStyle);
        GUI.Label(ScaleRect.scaledRect(xPos - 1, yPos + 1, width, height), text, commonButtonStyle);
        GUI.Label(ScaleRect.scaledRect(xPos + 1, yPos - 1, width, height), text, commonButtonStyle);
        GUI.Label(ScaleRect.scaledRect(xPos + 1, yPos + 1, width, height), text, commonButtonStyle);

        commonButtonStyle.normal.textColor = inColor;
        GUI.Label(ScaleRect.scaledRect(xPos, yPos, width, height), text, commonButtonStyle);

	}
}//END OF THE CLASS
