/*
 * Draws several IMGUI screens of the main menu: the account choice screen, change password, guest
 * name entry, one-time password confirmation and the private table setup, plus a gift lock toggle
 * and a stacked-coin animation. Each screen method is meant to be called once per GUI pass while
 * it is the current GUIMethod, and it moves the user on by assigning currentGUIMethod. The screens
 * share commonButtonStyle and commonClickButtonStyle and set the style properties they need before
 * drawing. Text typed by the user lives in shared fields (editableText, password, email and
 * others), which resetInputStrings clears when a screen is closed. Requests go to the server
 * through Poller.sendMesg as a message name plus a JSON payload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public partial class BRIVETO_MainMenu : MonoBehaviour
{
	//===============Account Credentials Page Begin===================//
	public void accountRegistration()
	{
		// Images are loaded on the first draw only; the null check on whiteBoardBig stands in for
		// the whole set.
		if(whiteBoardBig == null)
			loadAccountRegistrartionImages();

		commonBGTexture = commonLobbyBG;
		int width = 995;
		int height = 614;
		// Everything up to EndGroup is placed relative to the 995 x 614 board, which is centred
		// horizontally and sits 20 pixels from the top.
		GUI.BeginGroup(new Rect((SCREEN_WIDTH - width) / 2, 20, width, height));
		GUI.DrawTexture (new Rect(0, 0, width, height), whiteBoardBig);
		GUI.DrawTexture (new Rect((SCREEN_WIDTH - titleText.width) / 2, 85, titleText.width, titleText.height), titleText);

		commonClickButtonStyle.fontSize = 24;
		commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.normal.background = largeButtonNormal;
		commonClickButtonStyle.active.background = largeButtonActive;

		//For create an account button

		int buttonWidth = 258;
		int buttonHeight = 106;
		int xPos = 65;
		int yPos = 405;
		// previousMethod keeps this screen so the next screen can return to it.
		if (GUI.Button (new Rect (xPos, yPos, buttonWidth, buttonHeight), getString ("Create an Account", preferedLanguage), commonClickButtonStyle))
		{
			setLoginType(BRIVETOLoginText);
			previousMethod = currentGUIMethod;
			currentGUIMethod = new GUIMethod(createAccount);
		}

		xPos = 670;
		if (GUI.Button (new Rect (xPos, yPos, buttonWidth, buttonHeight), getString ("Play as Guest", preferedLanguage), commonClickButtonStyle))
		{
			// A stored guest is reused only when both its user id and its name are non-empty;
			// otherwise the player goes through avatar selection to create one.
			if (guest != null && guest.userId != null && !guest.userId.Equals(string.Empty) && guest.name != null && !guest.name.Equals(string.Empty))
			{ 
				readGuestAndInitLoginDetailOnStart();
				// The email id is cleared so the login goes out as a guest login and not as an
				// account login.
				loginDetail.brivetoEmailId = null;
				loginInBRIVETOPoker();
			}
			else
			{
				previousMethod = currentGUIMethod;
				showAvatarSelectionScreen();
			}
			// The guest login type is set on both branches, after the login or screen change has
			// been started.
			setLoginType(guestLoginText);
		}

		//For already have an VEGAS account button
		buttonWidth = 300;
		buttonHeight = 150;
		xPos = 345;
		yPos = 385;
		if (GUI.Button (new Rect (xPos, yPos, buttonWidth, buttonHeight), getString ("Already have an\nVEGAS Account", preferedLanguage), commonClickButtonStyle))
		{
			// Concatenating with string.Empty turns a null emailId into "", so the email field
			// starts empty rather than null.
			if (guest != null)
				email = guest.emailId + string.Empty;
			previousMethod = currentGUIMethod;
			currentGUIMethod = new GUIMethod(BRIVETOAccountLogin);
			setLoginType(BRIVETOLoginText);
		}
		GUI.EndGroup();

		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		// Close button in the top right corner of the board; it returns to the Login screen and
		// clears all typed input.
		if (GUI.Button(new Rect((SCREEN_WIDTH + width) / 2 - closePopUpNormal.width + 10, 20, closePopUpNormal.width, closePopUpNormal.height), string.Empty, commonClickButtonStyle))
		{
			currentGUIMethod = new GUIMethod(Login);
			resetInputStrings();
		}

		// An invisible button 20 pixels wider and taller than the close icon enlarges its tap area
		// and does the same thing.
		if(GUI.Button(new Rect( (SCREEN_WIDTH + width) / 2 - (closePopUpNormal.width + 10) + 10, 10, closePopUpNormal.width + 20, 
		               closePopUpNormal.height + 20), string.Empty, new GUIStyle()))
		{
			currentGUIMethod = new GUIMethod(Login);
			resetInputStrings();
		}
	}
	//================Account Credentials Bailout=====================//
	
	
	//====================Play Power Tickets UI =====================//
	private void toggleGiftLock(int giftId)
	{
		// With no gift locked (-1), or a different gift locked, this sends a lock for giftId;
		// pressing the gift that is already locked sends an unlock with no payload. The server
		// reply is what changes lockedGiftId.
		if (sessionDetail.lockedGiftId == -1 || sessionDetail.lockedGiftId != giftId) 
		{
			Debug.Log ("lock gift");
			// The id is written as a JSON string, e.g. gift 7 gives {"lockedGiftId":"7"}.
			string lockGiftPayload =  "{\"lockedGiftId\":\"" + giftId + "\"}";
			Poller.sendMesg("lock gift", lockGiftPayload);
		}
		else
		{
			Debug.Log ("unlock gift");
			Poller.sendMesg("unlock gift", null);
		}
	}
	
	/// <summary>
	/// Draws a text field background and returns the edited text. The field is inset 5 pixels on
	/// each side, so a width of 315 gives a 305-pixel text area starting at xPos + 5. The alignment
	/// and null background set here stay on commonButtonStyle after the call.
	/// </summary>
	private string inputBox(string inputText, int xPos, int yPos, int width, int height, bool isPasswordField, TextAnchor anchor)
	{
		commonButtonStyle.normal.background = textField;
		GUI.Label (new Rect (xPos, yPos, width, height), string.Empty, commonButtonStyle);
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment = anchor;
		
		int paddingLeft = 5;
		width -= (2 * paddingLeft);
		GUI.BeginGroup (new Rect(xPos + paddingLeft, yPos, width, height));
		if (isPasswordField)
		{
			// For password fields a TextField in white text takes the keystrokes, and the
			// PasswordField drawn over it at the same rect shows the masked text; its return value
			// is not used.
			GUIStyle guiStyle = new GUIStyle();
			guiStyle.normal.textColor = Color.white;
			guiStyle.alignment = anchor;
			inputText = GUI.TextField (new Rect (0,0, width, height), inputText, guiStyle);
			
			GUI.PasswordField(new Rect (0,0, width, height), inputText , '*' , commonButtonStyle);
		}
		else
		{
			inputText = GUI.TextField (new Rect (0,0, width, height), inputText, commonButtonStyle);
		}
		
		GUI.EndGroup ();
		return inputText;
	}
	
	/// <summary>
	/// Same as the other overload, plus an optional icon and a grey placeholder shown while the
	/// text is empty.
	/// </summary>
	private string inputBox(string inputText, int xPos, int yPos, int width, int height, bool isPasswordField, TextAnchor anchor, Texture2D icon, string defaultText)
	{
		commonButtonStyle.normal.background = textField;
		GUI.Label (new Rect (xPos, yPos, width, height), string.Empty, commonButtonStyle);
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment = anchor;
		
		int paddingLeft = 5;
		if(icon != null)
		{
			GUI.DrawTexture(new Rect(xPos + 2 * paddingLeft , yPos + (height - icon.height)/2,icon.width,icon.height), icon);
			// With an icon the padding grows to 15 plus the icon width; for a 30-pixel icon the
			// padding is 45, so a 315-wide box leaves 315 - 90 = 225 pixels for the text.
			paddingLeft = ((paddingLeft * 3) + icon.width);
		}
		width -= (2 * paddingLeft);
		GUI.BeginGroup (new Rect(xPos + paddingLeft, yPos, width, height));
		if (isPasswordField)
		{
			GUIStyle guiStyle = new GUIStyle();
			guiStyle.normal.textColor = Color.white;
			guiStyle.alignment = anchor;
			inputText = GUI.TextField (new Rect (0,0, width, height), inputText, guiStyle);
			GUI.PasswordField(new Rect (0,0, width, height), inputText , '*' , commonButtonStyle);
		}
		else
		{
			inputText = GUI.TextField (new Rect (0,0, width, height), inputText, commonButtonStyle);
		}
		if(string.IsNullOrEmpty(inputText))
		{
			// The grey text colour stays on commonButtonStyle after this call, so later users of
			// the style set their own colour.
			commonButtonStyle.normal.textColor = Color.grey;
			GUI.Label (new Rect (0,0, width, height),defaultText, commonButtonStyle);
		}
		
		GUI.EndGroup ();
		return inputText;
	}
	
	/// <summary>
	/// Clears every shared input field and the error message; screens call it when they are closed
	/// so the next screen opens empty.
	/// </summary>
	public void resetInputStrings()
	{
		editName = string.Empty;
		email = string.Empty;
		password = string.Empty;
		confirmPassword = string.Empty;
		editableText = string.Empty;
		errorMessage = string.Empty;
		confirmEmail = string.Empty;
	}
	
	//================Power Tickets UI bailout====================//
	
	
	//===================Change Password UI========================//
	public void changePassword()
	{
		// Both images are checked because the layout below reads textField.height.
		if (whiteBoard == null || textField == null)
			loadCreateAccountImages();
		
		commonBGTexture = commonLobbyBG;
		int width = 665;
		int height = 520;
		
		GUI.BeginGroup (new Rect((SCREEN_WIDTH - width)/2, 20,  width, height));
		GUI.DrawTexture (new Rect (0, 0 , width, height), whiteBoard);
		
		int xPos = 60;
		int yPos = 70;
		int wid = 240;
		int ht = textField.height;
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		commonButtonStyle.normal.background = null;
		
		GUI.Label (new Rect (xPos, yPos, wid, ht), getString ("Old Password :", preferedLanguage), commonButtonStyle);
		xPos = 295;
		wid = 315;
		// editableText holds the old password on this screen.
		editableText = inputBox (editableText, xPos, yPos, wid, ht, true, TextAnchor.MiddleLeft);
		xPos = 60;
		yPos += 60;
		wid = 240;
		GUI.Label (new Rect (xPos, yPos, wid, ht), getString ("New Password :", preferedLanguage), commonButtonStyle);
		xPos = 295;
		wid = 315;
		password = inputBox (password, xPos, yPos, wid, ht, true, TextAnchor.MiddleLeft);
		xPos = 60;
		yPos += 60;
		wid = 240;
		GUI.Label (new Rect (xPos, yPos, wid, ht), getString ("Confirm Password :", preferedLanguage), commonButtonStyle);
		xPos = 295;
		wid = 315;
		confirmPassword = inputBox (confirmPassword, xPos, yPos, wid, ht, true, TextAnchor.MiddleLeft);
		xPos = 0;
		yPos = 240;
		wid = width;
		commonButtonStyle.normal.textColor = Color.red;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		// errorMessage is a key for getString, so the shown text is localised; it is drawn only
		// when non-blank.
		if (errorMessage != null && !errorMessage.Trim().Equals(string.Empty))
		{
			GUI.Label (new Rect (xPos, yPos, wid, ht), getString (errorMessage, preferedLanguage), commonButtonStyle);
		}
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.fontSize = 24;
		commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		int buttonWidth = 200;
		int buttonHeight = redButtonActive.height;
		if( GUI.Button (new Rect( (width - buttonWidth) >> 1, 350, buttonWidth, buttonHeight), getString ("Change", preferedLanguage), commonClickButtonStyle))
		{
			// The checks run in order, old password, then new password, then match, and only the
			// first failure is reported. Values are compared after trimming, so an empty confirm
			// field with a filled new password gives the mismatch message.
			if (editableText.Trim().Equals(string.Empty) || password.Trim().Equals(string.Empty) ||( !password.Trim().Equals(confirmPassword.Trim())))
			{
				if(editableText.Trim().Equals(string.Empty))
				{
					errorMessage = "Please enter Old Password";
				}
				else if(password.Trim().Equals(string.Empty))
				{
					errorMessage = "Please enter new password";
				}
				else if  (!password.Trim().Equals(confirmPassword.Trim()))
				{
					errorMessage = "Password and confirm password doesn't match";
				}
			}
			else
			{
				// The wait animation starts before the request is sent; the trimmed old and new
				// passwords are sent as a ChangePassword JSON object.
				waitAnimation();
				Poller.sendMesg("change briveto pswd", JsonMapper.ToJson(new ChangePassword(editableText.Trim(), password.Trim())));
			}
		}
		
		GUI.EndGroup();
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		// Closing this screen returns to SettingScreen, not to Login.
		if(GUI.Button(new Rect( (SCREEN_WIDTH + width) / 2 - closePopUpNormal.width + 20, 20, closePopUpNormal.width, closePopUpNormal.height), string.Empty, commonClickButtonStyle))
		{
			currentGUIMethod = new GUIMethod(SettingScreen);
			resetInputStrings();
		}
		
		if(GUI.Button(new Rect( (SCREEN_WIDTH + width) / 2 - (closePopUpNormal.width + 10) + 20, 10, closePopUpNormal.width + 20, 
		               closePopUpNormal.height + 20), string.Empty, new GUIStyle()))
		{
			currentGUIMethod = new GUIMethod(SettingScreen);
			resetInputStrings();
		}
	}
	//=================Change Password UI Bailout=====================//

	public static string limitName(string name , int limit)
	{
		// Shortens a name to fit limit characters: the whole trimmed name if it fits, else its
		// first word if that fits, else the first word cut to limit - 2 characters plus "..". For
		// limit 8, "Alexander Smith" gives "Alexander", which is too long, so the result is
		// "Alexand" cut to "Alexan..". limit must be at least 2 for Remove to accept it.
		name = name.Trim();
		if(name.Length <= limit)
		{
			return name;
		}
		name = name.Split (' ')[0];
		if(name.Length <= limit)
		{
			return name;
		}
		name = name.Remove(limit - 2) + "..";
		return name;
	}
	
	void playAsGuest()
	{
		if (whiteBoard == null || textField == null)
			loadCreateAccountImages();
		
		commonBGTexture = commonLobbyBG;
		int width = 670;
		int height = 420;
		
		GUI.BeginGroup (new Rect((SCREEN_WIDTH - width)/2,110, width, height));
		GUI.DrawTexture (new Rect (0, 0, width, height), whiteBoard);
		
		int xPos = 0;
		int yPos = 110;
		int wid = width;
		int ht = textField.height;
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.fontSize = 28;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonButtonStyle.normal.background = null;
		GUI.Label (new Rect (xPos, yPos, wid, ht), getString ("Please enter your name as you\nwould like it to appear", preferedLanguage), commonButtonStyle);
		
		// The trimmed name is cut to MAX_NAME_LENGTH on every draw, before it is shown, so the
		// field can never hold more than that.
		if (editableText.Trim().Length > MAX_NAME_LENGTH)
		 editableText = editableText.Trim().Remove(MAX_NAME_LENGTH);

		xPos = 180; 
		wid = 315;
		yPos = 205;
		editableText = inputBox (editableText, xPos, yPos, wid, ht, false, TextAnchor.MiddleLeft);
		
		
		commonClickButtonStyle.fontSize = 24;
		commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		int buttonWidth = 200;
		int buttonHeight = redButtonActive.height;
		if( GUI.Button (new Rect( (width - buttonWidth) >> 1, 290, buttonWidth, buttonHeight), getString ("Create", preferedLanguage), commonClickButtonStyle))
		{
			if (editableText.Trim().Equals(string.Empty))
			{
				errorMessage = "Plaese enter name";
			}
			else
			{
				// The trimmed name becomes the guest name and the email id is cleared so the login
				// is made as a guest.
				loginDetail.name = editableText.Trim();
				loginDetail.brivetoEmailId = null;
				loginInBRIVETOPoker();
			}
		}
		
		xPos = 0;
		yPos = 40;
		wid = width;
		commonButtonStyle.normal.textColor = Color.red;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		if (errorMessage != null && !errorMessage.Trim().Equals(string.Empty))
		{
			GUI.Label (new Rect (xPos, yPos, wid, ht), getString (errorMessage, preferedLanguage), commonButtonStyle);
		}
		
		GUI.EndGroup();
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		// The visible close icon goes to Login while the larger invisible button around it goes to
		// accountRegistration.
		if(GUI.Button(new Rect( (SCREEN_WIDTH + width) / 2 - closePopUpNormal.width + 20, 110, closePopUpNormal.width, closePopUpNormal.height), string.Empty, commonClickButtonStyle))
		{
			currentGUIMethod = new GUIMethod(Login);
			resetInputStrings();
		}
		
		if(GUI.Button(new Rect((SCREEN_WIDTH + width) / 2 - (closePopUpNormal.width + 10) + 20, 100, closePopUpNormal.width + 20, 
		               closePopUpNormal.height + 20), string.Empty, new GUIStyle()))
		{
			currentGUIMethod = new GUIMethod(accountRegistration);
			resetInputStrings();
		}
	}
	
	public void confirmOTP()
	{
		if (whiteBoard == null || textField == null)
			loadCreateAccountImages();
		commonBGTexture = commonLobbyBG;
		
		int width = 670;
		int height = 420;
		
		GUI.BeginGroup (new Rect((SCREEN_WIDTH - width)/2,110, width, height));
		GUI.DrawTexture (new Rect (0, 0 , width, height), whiteBoard);
		
		int xPos = 0;
		int yPos = 80;
		int wid = width;
		int ht = textField.height;
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.fontSize = 26;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonButtonStyle.normal.background = null;
		GUI.Label (new Rect (xPos, yPos, wid, ht), getString ("Please enter your one time password", preferedLanguage), commonButtonStyle);
		yPos = 140;
		GUI.Label (new Rect (xPos, yPos, wid, ht), getString ("Your one time password has been e-mailed to you", preferedLanguage), commonButtonStyle);
		
		
		xPos = 180; 
		wid = 315;
		yPos = 205;
		// editableText holds the one-time password typed by the user.
		editableText = inputBox (editableText, xPos, yPos, wid, ht, false, TextAnchor.MiddleLeft);
		xPos = 0;
		yPos = 240;
		wid = width;
		commonButtonStyle.normal.textColor = Color.red;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		if (errorMessage != null && !errorMessage.Trim().Equals(string.Empty))
		{
			GUI.Label (new Rect (xPos, yPos, wid, ht), getString (errorMessage, preferedLanguage), commonButtonStyle);
		}
		
		commonClickButtonStyle.fontSize = 24;
		commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		int buttonWidth = 200;
		int buttonHeight = redButtonActive.height;
		if( GUI.Button (new Rect( (width - buttonWidth) >> 1, 290, buttonWidth, buttonHeight), getString ("Confirm", preferedLanguage), commonClickButtonStyle))
		{
			// The typed code is checked on the client against otp.otp after trimming; with no otp
			// received yet the error message is shown.
			if (otp != null && editableText.Trim().Equals(otp.otp))
			{
				Poller.sendMesg("confirm registration", JsonMapper.ToJson(new ConfirmRegistration(otp.userId, "123", otp.otp)));
			}
			else
			{
				errorMessage = "Please enter correct one time password";
			}
		}
		
		GUI.EndGroup();
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		if(GUI.Button(new Rect( (SCREEN_WIDTH + width) / 2 - closePopUpNormal.width + 20, 110, closePopUpNormal.width, closePopUpNormal.height), string.Empty, commonClickButtonStyle))
		{
			currentGUIMethod = new GUIMethod(accountRegistration);
			resetInputStrings();
		}
		
		if(GUI.Button(new Rect( (SCREEN_WIDTH + width) / 2 - (closePopUpNormal.width + 10) + 20, 100, closePopUpNormal.width + 20, 
		               closePopUpNormal.height + 20), string.Empty, new GUIStyle()))
		{
			currentGUIMethod = new GUIMethod(accountRegistration);
			resetInputStrings();
		}
	}
	
	/// <summary>
	/// Maps the speed toggle to the value sent in the private table configuration.
	/// </summary>
	string getSpeed()
	{
		if(isFastTable)
			return "fast";
		return "normal";
	}
	
	/// <summary>
	/// Coroutine that grows the coin stack by one entry every 0.125 seconds, so 8 coins take 1
	/// second. It clears the previous stack first through resetBuildCoin.
	/// </summary>
	IEnumerator showBuildCoinsAnimation(int coinsCount)
	{
		resetBuildCoin();
		for(int i = 0; i < coinsCount; i++)
		{
			yield return new WaitForSeconds(0.125f);
			// Only the count of numberOfCoins is used by the drawing code; the stored values are
			// not read there.
			numberOfCoins.Add(i);
		}
	}
	
	void buildingCoinsStackAnimation()
	{
		// Each coin is drawn 4 pixels higher than the one before, so 8 coins reach from
		// buildCoinRect.y up to buildCoinRect.y - 28.
		for(int i = 0; i < numberOfCoins.Count; i++)
		{
			GUI.DrawTexture(new Rect(buildCoinRect.x, buildCoinRect.y - (i * 4),bunchOfCoinsTexture.width, bunchOfCoinsTexture.height), bunchOfCoinsTexture);
		}
	}
	
	void resetBuildCoin()
	{
		numberOfCoins.Clear();
		// The stack is anchored at (50, 50); its width and height are not used, because the
		// texture size is taken instead.
		buildCoinRect = new Rect(50, 50, 0, 0);
		// The coin texture is loaded from Resources only once and kept for later runs.
		if (bunchOfCoinsTexture == null)
			bunchOfCoinsTexture = (Texture2D) Resources.Load("Animation/blue_chips");
	}

	void configurePrivateTable()
	{
		if(whiteBoardBig == null || avatarNameLabel == null)
		{
			// The vertical scroll bar is set up together with the images, on the first draw only.
			avatarScrollBar = setVerticalScroll(avatarScrollBar , 35 , 107, 35,305);
			loadConfigurePrivateTableImages();
		}
		commonBGTexture = commonLobbyBG;

		int width = 892;
		int height = 512;

		drawTitleTextWithBGEffect (48 , 0 , 20 , SCREEN_WIDTH , 60 , "Configure Private Table");
		GUI.BeginGroup(new Rect((SCREEN_WIDTH - width)/2, 100, width, height));
		GUI.DrawTexture(new Rect(0,0,width,height),whiteBoardBig);
		commonClickButtonStyle.normal.background = greyButtonNormal ;
		commonClickButtonStyle.active.background = greyButtonActive;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonButtonStyle.normal.background = null;
	    commonButtonStyle.normal.textColor = Color.black;
		commonClickButtonStyle.fontSize = 30;
		commonButtonStyle.fontSize = 30;
		float xPos = 60;
		float yPos = 80;
		float maxWidth = 170;
		float maxHeight = 76;
		float wd = 275;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		GUI.Label(new Rect(xPos,yPos, wd, greyButtonActive.height), getString("Big Blind", preferedLanguage), commonButtonStyle);
		xPos = 440;
		GUI.Label(new Rect(xPos,yPos, wd, greyButtonActive.height), getString("Speed", preferedLanguage), commonButtonStyle);
		xPos = 60;
		yPos = 190;
		GUI.Label(new Rect(xPos,yPos, wd, greyButtonActive.height), getString ("Min Buy In", preferedLanguage), commonButtonStyle);
		xPos = 440;
		GUI.Label(new Rect(xPos,yPos, wd, greyButtonActive.height), getString ("Max Buy In", preferedLanguage), commonButtonStyle);
		
		commonButtonStyle.normal.background = avatarNameLabel;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
		xPos = 200;
		yPos = 200;
		// Buy-in limits follow from the big blind: minimum is 10 times and maximum 200 times, so a
		// big blind of 50 shows 500 and 10000.
		GUI.Label(new Rect(xPos , yPos ,avatarNameLabel.width, avatarNameLabel.height), formatAmount(privateTableBigBlind * 10).ToString() , commonButtonStyle);
		xPos = 600;
		GUI.Label(new Rect(xPos , yPos ,avatarNameLabel.width, avatarNameLabel.height), formatAmount(privateTableBigBlind * 200).ToString() , commonButtonStyle);
		xPos = 550;
		yPos = 80;
		commonButtonStyle.normal.background = greyButtonActive;
		// actXPos is the middle of the 275-pixel speed control (550 + 137.5), where the right half
		// begins.
		float actXPos = xPos + (wd/2);
		// While the big blind list is open, the controls drawn until the list are disabled so
		// clicks only reach the list.
		if(isPrivateTableList)
		{
			GUI.enabled = false;
		}
		commonClickButtonStyle.normal.textColor = Color.black;
		commonClickButtonStyle.active.textColor = Color.white;
		commonButtonStyle.normal.textColor = Color.white;
		// The speed control is a two-half switch: the current speed is drawn as a label in its
		// half, and the other half is a button that switches to the other speed. In fast mode Fast
		// is on the right and the Normal button on the left; in normal mode the reverse.
		if(isFastTable)
		{	
			GUI.Label(new Rect(xPos, yPos, wd, greyButtonActive.height), string.Empty, commonButtonStyle);
			commonButtonStyle.normal.background = null;
			wd /= 2;
			GUI.Label(new Rect(xPos + wd , yPos, wd, greyButtonActive.height), "Fast", commonButtonStyle);
			if(GUI.Button(new Rect(xPos, yPos, wd, greyButtonActive.height), getString("Normal", preferedLanguage), commonClickButtonStyle))
			{
				isFastTable = false;
			}
		}
		else
		{
			GUI.Label(new Rect(xPos, yPos, wd, greyButtonActive.height), string.Empty, commonButtonStyle);
			commonButtonStyle.normal.background = null;
			wd /=2;
			GUI.Label(new Rect(xPos , yPos, wd, greyButtonActive.height), "Normal", commonButtonStyle);
			if(GUI.Button(new Rect(actXPos, yPos, wd, greyButtonActive.height), getString("Fast", preferedLanguage), commonClickButtonStyle))
			{
				isFastTable = true;
			}
		}
		
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonButtonStyle.normal.textColor = Color.black;
		xPos = 200;
		yPos = 330;
		// Sends the chosen big blind and speed; the wait animation runs until a reply comes back.
		if(GUI.Button(new Rect(xPos , yPos, maxWidth , maxHeight), getString("Update", preferedLanguage), commonClickButtonStyle))
		{
			waitAnimation();
			string configPayload = JsonMapper.ToJson(new PrivateTableConfiguration(privateTableBigBlind , getSpeed()));
			Poller.sendMesg("change private table config", configPayload);
		}
		xPos = 470;
		if(GUI.Button(new Rect( xPos , yPos, maxWidth , maxHeight), getString("Cancel", preferedLanguage), commonClickButtonStyle))
		{
			resetConfigurePrivateTableVariable();
		}
		
		xPos = 200;
		yPos = 90;
		maxWidth = whiteBtnNormal.width;
		maxHeight = whiteBtnNormal.height;
		// GUI.enabled is set back to true before the list and the toggle button so both take
		// clicks while the list is open.
		if(isPrivateTableList)
		{
			GUI.enabled = true;
			bigBlindAmtList(xPos, yPos);
		}
		commonClickButtonStyle.normal.background = whiteBtnNormal;
		commonClickButtonStyle.active.background = whiteBtnActive;
		// The white button toggles the big blind list open and closed.
		if(GUI.Button(new Rect(xPos, yPos, maxWidth , maxHeight), string.Empty , commonClickButtonStyle))
		{
			isPrivateTableList = !isPrivateTableList;
		}
		xPos = 220;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		// A big blind of 0 means none chosen yet, and the first of bigBlindTypes is taken when
		// that list has entries.
		if(privateTableBigBlind == 0)
			if(bigBlindTypes != null)
				if(bigBlindTypes.Count > 0)
					privateTableBigBlind = bigBlindTypes[0];
		GUI.Label(new Rect(xPos, yPos, maxWidth , maxHeight), formatAmount(privateTableBigBlind).ToString() , commonButtonStyle);
		maxWidth = rightArrowNormal.width;
		// The arrow is placed 20 pixels in from the right edge of the white button and centred
		// vertically on it.
		xPos = 200 + ((whiteBtnNormal.width - maxWidth) - 20);
		yPos = yPos + (maxHeight - rightArrowNormal.height)/2;
		commonButtonStyle.normal.background = rightArrowNormal;
		GUI.Label(new Rect(xPos, yPos, maxWidth , rightArrowNormal.height), string.Empty , commonButtonStyle);
		
		GUI.EndGroup();
		
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		if(GUI.Button(new Rect((SCREEN_WIDTH + width) / 2 - closePopUpNormal.width, 100, closePopUpNormal.width, closePopUpNormal.height), string.Empty, commonClickButtonStyle))
		{
			resetConfigurePrivateTableVariable();
		}
		
		// Invisible larger tap area around the close icon; like the icon, it resets the private
		// table configuration state.
		if(GUI.Button(new Rect((-10 + (SCREEN_WIDTH + width) / 2 - closePopUpNormal.width),90, 93, 87), string.Empty, new GUIStyle()))
		{
			resetConfigurePrivateTableVariable();
		}
	}
}
