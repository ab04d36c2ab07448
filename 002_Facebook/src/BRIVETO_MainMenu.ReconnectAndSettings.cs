/*
 * Draws three immediate-mode Unity GUI screens of the main menu: a connection-error popup, the
 * settings screen and an incoming side-show request popup. Each method rebuilds its whole screen
 * on every GUI pass and acts on a button only in the pass where GUI.Button returns true. All three
 * reuse the class-wide commonButtonStyle and commonClickButtonStyle, so each one sets the style
 * fields it needs just before drawing. Settings toggles go through drawOnOffButton, which returns
 * the new value for the caller to store and logs the change through onOnOffClicked. Screen changes
 * are made by assigning currentGUIMethod, and the settings are saved only when the screen is
 * closed through onCloseSettings.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public partial class BRIVETO_MainMenu : MonoBehaviour
{
	/// <summary>
	/// Draws a 650x365 popup centred on screen with a message, a divider and a Reconnect button,
	/// then draws the title strip afterwards in screen coordinates. From their use below,
	/// errorPopUpImages[0] is the background, [1] the divider, [2] and [3] the button's normal and
	/// pressed textures, and [4] the title strip.
	/// </summary>
	public void reconnectScreen()
	{
		// This call has to come before any errorPopUpImages index below, because the Reconnect
		// handler sets the array to null.
		loadErrorPopUpImages(); 
		// Re-enables the GUI so the Reconnect button can be clicked even if an earlier draw left
		// GUI.enabled false.
		GUI.enabled = true;
		int xPos = 0;
		int yPos = 0;
		int ImageWidth = 0;
		int ImageHeight = 0;
		 
		int popUpWidth = 650;
		int popUpHeight = 365;
		
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonButtonStyle.normal.textColor = Color.grey;
		commonButtonStyle.normal.background = null;
		
		commonClickButtonStyle.normal.background = errorPopUpImages[2];
		commonClickButtonStyle.active.background = errorPopUpImages[3];
		commonClickButtonStyle.fontSize = 24;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		
		//main pop up
		GUI.BeginGroup(new Rect((SCREEN_WIDTH - popUpWidth) / 2, (SCREEN_HEIGHT - popUpHeight) / 2 , popUpWidth, popUpHeight));
		GUI.DrawTexture(new Rect(xPos, yPos, popUpWidth, popUpHeight), errorPopUpImages[0]);
		
		// Centres the divider texture in the popup, and the message group uses the same x and
		// width; for example, a 550 px divider gives xPos = (650 - 550) / 2 = 50.
		xPos = ((popUpWidth - errorPopUpImages[1].width) / 2);
		ImageWidth = errorPopUpImages[1].width;
		
		yPos = 90; 
		commonButtonStyle.fontSize = 22;
		
		yPos = 100;
		ImageHeight = 140;
		
		// The inner group clips the message label to a 140 px tall box that starts 100 px down the
		// popup.
		GUI.BeginGroup(new Rect(xPos, yPos, ImageWidth, ImageHeight));
		string connLostMessage = "Unable to connect to server\nPlease check your internet connectivity";			 
		// Word wrap is switched on only for this label so the two-line message wraps inside the
		// divider width, then switched off again because the style is shared.
		commonButtonStyle.wordWrap = true;
		GUI.Label(new Rect(0, 0, ImageWidth, ImageHeight), getString(connLostMessage, preferedLanguage), commonButtonStyle);
		commonButtonStyle.wordWrap = false;
		GUI.EndGroup();
				
		yPos = 265;
		GUI.DrawTexture(new Rect(xPos, yPos, ImageWidth, errorPopUpImages[1].height), errorPopUpImages[1]);
		
		yPos = 285;
		// The button is 1.3 times its texture's width and centred; a 200 px texture gives a 260 px
		// button at x = (650 - 260) / 2 = 195.
		ImageWidth = (int) (errorPopUpImages[2].width * 1.3f);
		if(GUI.Button(new Rect((popUpWidth - ImageWidth) / 2, yPos, ImageWidth, errorPopUpImages[2].height), getString("Reconnect", preferedLanguage), commonClickButtonStyle))
		{
			// Clears the error and notification state, resets the login attempt counter and closes
			// the socket before a fresh login is started.
			errorPopUpImages = null;
			errorMessage = null; 
			errorPopUpImages = null;
			notificationMessage = null;
			notificationMessageTitle = null; 
			loginAttempt = 0;
			Poller.closeSocket();
			Sound.playCommonButtonClicked();
			// Invoke looks the method up by its name string, so renaming doLogin breaks this call
			// without a compile error; the short delay runs the login outside the current GUI
			// event.
			Invoke("doLogin", 0.01f);
			// Ends the group and returns before the title strip, which reads
			// errorPopUpImages[4] and would fail on the array just cleared.
			GUI.EndGroup();
			return;
		}
		
		GUI.EndGroup();
		
		//-------
		xPos = (SCREEN_WIDTH - errorPopUpImages[4].width) / 2 - 5;
		// Places the title strip 15 px below the popup's top edge, outside the popup group, so
		// that it overlaps the popup's border.
		yPos = (SCREEN_HEIGHT - popUpHeight) / 2 + 15;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize = 24;
		GUI.DrawTexture(new Rect(xPos, yPos, errorPopUpImages[4].width, errorPopUpImages[4].height), errorPopUpImages[4]);
		GUI.Label(new Rect(xPos + 25, yPos, errorPopUpImages[4].width, errorPopUpImages[4].height), getString("CONNECTION ERROR", preferedLanguage), commonButtonStyle);			
	}
	
	/// <summary>
	/// Draws the settings board with the login type and Logout, a name row, the avatar with its
	/// change button, a panel of four on/off settings, Help and Credits buttons, the title strip
	/// and a close button.
	/// </summary>
	public void SettingScreenUI()
	{
		// Only these three fields are checked; once all three are set, the other textures drawn
		// below are used without a null check.
		if(onOffButtonBG == null || heading == null || priceBanner == null)
		{
			loadSettingScreenImages();
		}
		
		// Sets the prefix that every analytics event name logged from this screen starts with.
		FlurryEvent.windowName = FlurryEvent.SETTINGS_SCREEN;
				
		// xPos is the left column inside the board, and yPos (245) is passed as the x coordinate
		// of the Logout and Save buttons.
		int xPos = 25;
		int yPos = 245;
		 
		int ImageHeight = 80;
		int ImageWidth = 110;
		int itemHeight = 45;
		 
		int popUpWidth = 915;
		int popUpHeight = 590;
		
		//drawing background
		GUI.DrawTexture(new Rect(0, 0, SCREEN_WIDTH, SCREEN_HEIGHT), cardsBG);
		GUI.BeginGroup(new Rect((SCREEN_WIDTH - popUpWidth) / 2, (SCREEN_HEIGHT - popUpHeight) / 2 , popUpWidth, popUpHeight));
		GUI.DrawTexture(new Rect(0, 0, popUpWidth, popUpHeight), whiteBoard);
		
		commonButtonStyle.normal.textColor = Color.black;		
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		
		commonClickButtonStyle.fontSize = 24;
		commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		 
		
		//text login type
		commonButtonStyle.normal.background = null;
		// ImageHeight (80) is used here as the y coordinate of the login-type row.
		GUI.DrawTexture(new Rect(xPos, ImageHeight, betAmtLabel.width, betAmtLabel.height), betAmtLabel);
		GUI.Label(new Rect(xPos + 10, ImageHeight , betAmtLabel.width, betAmtLabel.height), getString(guest.lastLoginType, preferedLanguage), commonButtonStyle);	 
		
		//logout button
		if(GUI.Button(new Rect(yPos, ImageHeight - 5, redButtonActive.width, redButtonActive.height), getString("Logout", preferedLanguage), commonClickButtonStyle))
		{
			// Always logs out from the game server; the Facebook logout runs only when the last
			// login type matches facebookLoginText, and isExplicitLoggedOff is set first.
			FlurryEvent.logEvent(FlurryEvent.windowName + FlurryEvent.LOGOUT);
			logoutFromGameServer();
			if(guest.lastLoginType.Equals(facebookLoginText))
			{
				isExplicitLoggedOff = true;
				logoutFromFacebook();			
			}
			Sound.playCloseButtonClicked();
		}
		
		//text changenname
		ImageHeight = 485;
		// Only accounts whose last login type is BRIVETOLoginText get an editable name; all other
		// accounts see the name as a plain label.
		if(guest.lastLoginType.Equals(BRIVETOLoginText))
		{
			// inputBox returns the edited text on each draw, and storing it back in editName is
			// what keeps the typed text from one draw to the next.
			editName = inputBox(editName, xPos, ImageHeight, (int)(betAmtLabel.width * 0.75f), itemHeight, false, TextAnchor.MiddleLeft, greyChipsIcon, sessionDetail.name);
		
			if(GUI.Button(new Rect(yPos, ImageHeight - 5, redButtonActive.width, redButtonActive.height), getString("Save", preferedLanguage), commonClickButtonStyle))
			{ 	
				// Trims surrounding spaces before the name is sent, so "  Ace " is submitted as
				// "Ace".
				editName = editName.Trim();
				changeName(editName);
				Sound.playCloseButtonClicked();
			}		
		}
		else 
		{
			GUI.DrawTexture(new Rect(xPos, ImageHeight, betAmtLabel.width, betAmtLabel.height), betAmtLabel);
			GUI.Label(new Rect(xPos + 10, ImageHeight, betAmtLabel.width, betAmtLabel.height), sessionDetail.name, commonButtonStyle);
		}
		 
		//avatar image 
		ImageHeight = 175;
		ImageWidth = 250;
		// Builds a square 250x250 avatar area at (25, 175); ImageWidth is used for both sides.
		GUI.BeginGroup(new Rect(xPos, ImageHeight, ImageWidth, ImageWidth));
		
		// When no profile image is loaded, only the change button is drawn in this area.
		if(playerProfileImage != null)
		{	 
			GUI.DrawTexture(new Rect(0, 0, ImageWidth, ImageWidth), playerProfileImage);
		}
		 
		commonButtonStyle.normal.background = priceBanner;
		// Anchors the banner-styled button at the avatar's bottom-right corner, at x = 250 -
		// priceBanner.width and y = 250 - priceBanner.height.
		if(GUI.Button(new Rect(ImageWidth - priceBanner.width, ImageWidth - priceBanner.height, priceBanner.width, priceBanner.height), string.Empty, commonButtonStyle))
		{ 
			Sound.playCloseButtonClicked();
			showAvatarSelectionScreen();	
			// Closes the avatar group and the board and returns, since the screen changes from
			// this frame on.
			GUI.EndGroup();
			GUI.EndGroup();
			return;
		}
		GUI.EndGroup();
		
		commonButtonStyle.normal.textColor = Color.black;
		itemHeight = 60;
		
		// This panel is nested inside the board group, so its rows are placed relative to (335,
		// 145) on the board, with whiteBoardBig drawn as the panel background.
		GUI.BeginGroup(new Rect(335, 145, whiteBoardBig.width, whiteBoardBig.height), whiteBoardBig);
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonButtonStyle.normal.background = heading; 
		GUI.Label(new Rect(0, 0, heading.width, heading.height), getString("GENERAL", preferedLanguage), commonButtonStyle);
		
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		commonButtonStyle.normal.background = null;
		
		// Inside the panel, labels start at x 95 and toggles at x 425 (passed as the toggle's x),
		// and ImageHeight becomes the row's y: 45, 105, 175 and 245.
		xPos = 95;
		yPos = 425;
		ImageHeight = 45;
		
		// Both captions are empty, so the toggles are drawn without any text.
		string onText = string.Empty;
		string offText = string.Empty;
		
		int i = 0;
		int iconXPos = 20;
		
		//Chatbubble
		GUI.DrawTexture(new Rect(iconXPos, ImageHeight + (itemHeight - settingIcons[i].width) / 2, settingIcons[i].width, settingIcons[i].height), settingIcons[i]);
		GUI.Label(new Rect(xPos, ImageHeight, ImageWidth, itemHeight), getString("Chat Bubble", preferedLanguage), commonButtonStyle);
		// Writing the returned value back is what makes a click take effect; the toggle sits 10 px
		// below the top of its row.
		Setting.chatBubble = drawOnOffButton( yPos, ImageHeight + 10, Setting.chatBubble, onText, offText, FlurryEvent.CHAT_BUBBLE);
		 
		ImageHeight = 105;
		
		i = 1;
		
		//Sound
		GUI.DrawTexture(new Rect(iconXPos, ImageHeight + (itemHeight - settingIcons[i].width) / 2, settingIcons[i].width, settingIcons[i].height), settingIcons[i]);
		GUI.Label(new Rect(xPos, ImageHeight, ImageWidth, itemHeight), getString("Sound", preferedLanguage), commonButtonStyle);
		Setting.sound =  drawOnOffButton(yPos, ImageHeight + 10, Setting.sound, onText, offText, FlurryEvent.SOUND);
		
		ImageHeight = 175;
		
		i = 2;
		//Handstrenght meter
		GUI.DrawTexture(new Rect(iconXPos, ImageHeight + (itemHeight - settingIcons[i].width) / 2, settingIcons[i].width, settingIcons[i].height), settingIcons[i]);
		GUI.Label(new Rect(xPos, ImageHeight, ImageWidth, itemHeight), getString("Strength Meter", preferedLanguage), commonButtonStyle);
		Setting.handStrengthMeter = drawOnOffButton(yPos, ImageHeight + 10, Setting.handStrengthMeter, onText, offText, FlurryEvent.STRENGTH_METER);
		
		i = 3;
		
		ImageHeight = 245;
		//vibration
		GUI.DrawTexture(new Rect(iconXPos, ImageHeight + (itemHeight - settingIcons[i].width) / 2, settingIcons[i].width, settingIcons[i].height), settingIcons[i]);
		GUI.Label(new Rect(xPos, ImageHeight, ImageWidth, itemHeight), getString("Vibration", preferedLanguage), commonButtonStyle);
		Setting.vibrate = drawOnOffButton(yPos, ImageHeight + 10, Setting.vibrate, onText, offText, FlurryEvent.VIBRATION);
		GUI.EndGroup();
		
		// Closes the board group, so the buttons and title drawn after this point use screen
		// coordinates.
		GUI.EndGroup();
         
		//help and credits buttons
		ImageHeight = 510;
		commonClickButtonStyle.normal.background = selectBtnNormal;
		commonClickButtonStyle.active.background = selectBtnActive;
		int btnWidth = 150;
		
		// Help and Credits switch the screen without calling saveSettings, which is only called
		// from onCloseSettings.
		if(GUI.Button(new Rect(445 + 130, ImageHeight, btnWidth, selectBtnNormal.height), getString("Help", preferedLanguage), commonClickButtonStyle))
		{		
			Sound.playCommonButtonClicked();
			currentGUIMethod = drawHelpText;
		}
		if(GUI.Button(new Rect(605 + 130, ImageHeight, btnWidth, selectBtnNormal.height), getString("Credits", preferedLanguage), commonClickButtonStyle))
		{		
			Sound.playCommonButtonClicked();
			currentGUIMethod = drawCreditsUI;
		}
	
		//Setting
		xPos = (SCREEN_WIDTH - titleText.width) / 2 - 4; 
		yPos = 35;
		commonButtonStyle.normal.textColor = Color.white;			
		commonButtonStyle.fontSize = 20;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		GUI.DrawTexture(new Rect(xPos, yPos, titleText.width, titleText.height), titleText);
		GUI.Label(new Rect(xPos + 25, yPos, titleText.width, titleText.height), getString("SETTINGS", preferedLanguage), commonButtonStyle);
		
		//close button
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		// Puts the close button at the right end of the title strip, 10 px in from its edge.
		xPos = xPos + titleText.width - closePopUpNormal.width - 10;
		yPos = 36;
		int offset = 10;
		if(GUI.Button(new Rect(xPos, yPos, closePopUpNormal.width, closePopUpNormal.height), string.Empty, commonClickButtonStyle))
		{
			onCloseSettings();
		}
		// An invisible button 10 px larger on every side widens the hit area; a 40x40 close button
		// gives a 60x60 area, so a click just outside the visible button still closes the screen.
		if(GUI.Button(new Rect(xPos - offset, yPos - offset, closePopUpNormal.width + offset*2, closePopUpNormal.height + offset *2), string.Empty, new GUIStyle()))
		{
			onCloseSettings();
		}
	}
	
	/// <summary>
	/// Returns to the lobby or to the game screen depending on isFromLobby, then saves the
	/// settings, logs the close and plays the close sound.
	/// </summary>
	private void onCloseSettings()
	{
		if(isFromLobby)
		{
			currentGUIMethod = CreateLobbyUI;	
		}
		else
		{
			currentGUIMethod = CreateGamePlayUI;
		}
		saveSettings();
		FlurryEvent.onCloseClicked();
		Sound.playCloseButtonClicked();
	}
	
	/// <summary>
	/// Draws a track with a sliding knob button and returns the flipped value when the knob is
	/// clicked; the caller must store the result, because isTrue is only a local copy.
	/// </summary>
	private bool drawOnOffButton(int xPos, int yPos, bool isTrue, string onText, string offText, string eventName)
	{
		string text = null;
		int textPosition = -5;
		// The track is vertically centred against the knob's height, not its own.
		GUI.DrawTexture(new Rect(xPos, yPos + (storeButtonNormal.height - onOffButtonBG.height) / 2, onOffButtonBG.width, onOffButtonBG.height), onOffButtonBG);
		if(isTrue)
		{
			commonClickButtonStyle.normal.background = chatButtonNormal;
			commonClickButtonStyle.active.background = chatButtonActive;
			
			text = onText;
		}
		else 
		{
			commonClickButtonStyle.normal.background = storeButtonNormal;
			commonClickButtonStyle.active.background = storeButtonActive;
			text = offText;
			// When off, the knob moves to the track's right end: with a 100 px track and a 50 px
			// knob, 100 - 50 - (-5) = 55, compared with -5 when on.
			textPosition = onOffButtonBG.width - storeButtonNormal.width - textPosition;
		}
		
		if(GUI.Button(new Rect(xPos + textPosition, yPos, storeButtonNormal.width, storeButtonNormal.height), getString(text, preferedLanguage), commonClickButtonStyle)) 
		{
			isTrue = !isTrue; 
			onOnOffClicked(eventName, isTrue);
			Sound.playSettingSound();
		}
		
		// This runs on every draw while the sound setting is off, not only on the click, and in a
		// switching-off click it runs just after playSettingSound.
		if(!isTrue && eventName.Equals(FlurryEvent.SOUND))
		{
			Sound.stop(); 
			Debug.Log("sound off");			
		}
		
		return isTrue;
	}
	
	/// <summary>
	/// Logs one event named windowName plus eventName, with a single TYPE parameter set to the on
	/// or off text.
	/// </summary>
	private void onOnOffClicked(string eventName, bool isOn)
	{
		Dictionary<string, string> values = new Dictionary<string, string>();
		
		if(isOn)
		{
			values.Add(FlurryEvent.TYPE, FlurryEvent.ON_TEXT);
		}
		else 
		{
			values.Add(FlurryEvent.TYPE, FlurryEvent.OFF_TEXT);
		}
		
		FlurryEvent.logEventWithParameters(FlurryEvent.windowName + eventName, values);	
	}
	
	#region side show PopUp

	/// <summary>
	/// Returns without drawing when there is no pending request; otherwise it shows the sender's
	/// face and name with Reject and Accept buttons, and every button sends its answer through
	/// sendBetCommand.
	/// </summary>
	private void showSideShowPopUp()
	{
		if(sideShowRequestSender == null)
		{
			return;
		}
		
		loadIngamePopUpImages();
		// Disables the popup's controls while the exit-game popup is up; GUI.enabled is not
		// restored at the end of this method.
		GUI.enabled = !isExitGamePopUp;
		int xPos = 0;
		int yPos = 0;
		int ImageWidth = 105; 
		int ImageHeight = 105; 
		int popUpWidth = 335;
		int popUpHeight = 230;
		// Centres the popup horizontally and places it just under the title strip, 10 px into the
		// strip's height.
		GUI.BeginGroup(new Rect((SCREEN_WIDTH - popUpWidth) / 2, logoImage.height - 10, popUpWidth, popUpHeight));
		GUI.DrawTexture(new Rect(xPos, yPos, popUpWidth, popUpHeight), whiteBoard);
		
		Texture2D playerFaceImage = defaultPlayerProfile;

		string userId = sideShowRequestSender.userId;

		// Uses the player's own profile image for the player's own id, then a cached face from
		// pokerFaces, and falls back to the default image.
		if(userId.Equals(sessionDetail.userId))
		{
			playerFaceImage = playerProfileImage;
		}
		else if(pokerFaces.ContainsKey(userId))
		{
			playerFaceImage = pokerFaces[userId];
		}
		else 
		{
			playerFaceImage = defaultPlayerProfile;
		}		
		xPos = 15;
		yPos = 15; 
		
		GUI.DrawTexture(new Rect(xPos, yPos, ImageWidth, ImageHeight), playerFaceImage);
		
		//text
		commonButtonStyle.alignment = TextAnchor.UpperLeft; 
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.normal.background = null;
		xPos = 140;
		ImageHeight = 30;
		// The name label still uses the 105 px avatar width and a 30 px height.
		GUI.Label(new Rect(xPos, yPos, ImageWidth, ImageHeight), sideShowRequestSender.name, commonButtonStyle);
		
		
		commonButtonStyle.fontSize = 20;
		yPos = 50;
		ImageWidth = 160;
		commonButtonStyle.normal.textColor = Color.grey;
		commonButtonStyle.wordWrap = true;
		GUI.Label(new Rect(xPos, yPos, ImageWidth, ImageHeight), "sends you a side show request", commonButtonStyle);
		commonButtonStyle.wordWrap = false;


		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive; 

		xPos = 20;
		yPos = 150;
		ImageWidth = redButtonNormal.width;
		ImageHeight = redButtonNormal.height;
		commonClickButtonStyle.fontSize = 20;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		
		// Reject and Accept use the red button size and sit at x 20 and 180, 150 px down the
		// popup.
		if(GUI.Button(new Rect(xPos, yPos, ImageWidth, ImageHeight), getString("Reject", preferedLanguage), commonClickButtonStyle))
		{
			sendBetCommand("reject side show"); 
			Sound.playCommonButtonClicked();
		}

		xPos = 180;
		if(GUI.Button(new Rect(xPos, yPos, ImageWidth, ImageHeight), getString("Accept", preferedLanguage), commonClickButtonStyle))
		{
			sendBetCommand("accept side show");
			Sound.playCommonButtonClicked();
		}
		GUI.EndGroup();

		xPos = (SCREEN_WIDTH - logoImage.width) / 2 - 5;  
		yPos = 0;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;  
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize = 26;
		GUI.DrawTexture(new Rect(xPos, yPos, logoImage.width, logoImage.height), logoImage);
		commonButtonStyle.normal.background = null;
		GUI.Label(new Rect(xPos + 15, yPos, logoImage.width, logoImage.height), getString("SIDE SHOW", preferedLanguage), commonButtonStyle);
		
		//close button
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		// Aligns the close button with the strip's right edge and centres it vertically, 4 px
		// higher; both close buttons send a reject, just as the Reject button does.
		xPos = (SCREEN_WIDTH + logoImage.width) / 2 - closePopUpNormal.width;
		yPos = yPos + (logoImage.height - closePopUpNormal.height) / 2 - 4;
		int offset = 10;
		if(GUI.Button(new Rect(xPos, yPos, closePopUpNormal.width, closePopUpNormal.height), string.Empty, commonClickButtonStyle))
		{   
			sendBetCommand("reject side show"); 
			Sound.playCloseButtonClicked();
		}
		if(GUI.Button(new Rect(xPos - offset, yPos - offset, closePopUpNormal.width + offset * 2, closePopUpNormal.height + offset * 2), string.Empty, GUIStyle.none))
		{   
			sendBetCommand("reject side show"); 
			Sound.playCloseButtonClicked();
		}
	}
		
	#endregion
}
