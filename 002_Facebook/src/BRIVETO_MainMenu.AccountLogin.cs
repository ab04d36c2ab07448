/*
 * Draws the main menu's account screens with Unity's immediate-mode GUI: the login choice, email
 * and password login, registration, password reset, one-time-password confirmation and a buddies
 * list. Screens change by assigning one of these methods to currentGUIMethod, with previousMethod
 * kept for some back buttons, so the new screen is drawn on the next GUI pass. Each login screen
 * loads its textures when UnlockGamePopup_popbg or titleText is null, then places controls inside
 * a GUI group whose coordinates are relative to the popup. Submissions are checked locally and set
 * errorMessage on failure, or are turned into JSON and sent through Poller.sendMesg with a command
 * string. The shared commonButtonStyle and commonClickButtonStyle are set again before each
 * control because every screen leaves them changed.
 */
using UnityEngine;
using LitJson;

public partial class BRIVETO_MainMenu : MonoBehaviour
{

	//LOGIN POPUP
	public void CreateLoginUI()
	{
		// A missing texture means this screen is being opened fresh, so any live session (loggedIn
		// or a sessionDetail) is logged off and notificationMessage is cleared before the images
		// load; on later passes the textures exist and this block is skipped.
		if (UnlockGamePopup_popbg == null || titleText == null)
		{
			GUI.skin.settings.selectionColor = Color.white;

			if(loggedIn || sessionDetail != null)
				Poller.loggedOff (false, "logged off",0);

			notificationMessage = null;
			loadLoginImages ();
		}
		commonBGTexture = commonLobbyBG;
		int width = 395;
		int height = 345;
		// Centers the popup horizontally with integer division; for example, with SCREEN_WIDTH
		// 1280 the result is (1280 - 395) / 2 = 442.
		int startX = (SCREEN_WIDTH - width) / 2;
		int startY = 215;
		
		// The card background sits bottom-centered in screen coordinates, so it is drawn before
		// the group opens.
		GUI.DrawTexture(new Rect((SCREEN_WIDTH - cardsBG.width)/2,SCREEN_HEIGHT - cardsBG.height,cardsBG.width,cardsBG.height),cardsBG);
		// Every Rect until the matching EndGroup is relative to the popup's top-left corner, which
		// is why startX and startY are reset to small values below.
		GUI.BeginGroup (new Rect (startX, startY, width, height));
		GUI.DrawTexture(new Rect(0,0,width,height),UnlockGamePopup_popbg);
		// From here startX centers the buttons inside the 395-wide popup; all three buttons use
		// the red button's size, so they line up at y 85, 160 and 235.
		startX = (width - redButtonNormal.width) / 2;
		startY = 85;
		commonClickButtonStyle.fontSize = 28;
		commonButtonStyle.fontSize = 28;

		// The style is shared by every screen, so its background and colors are set here rather
		// than trusting what the last screen left behind.
		commonButtonStyle.normal.background = null;
		
		commonButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		// GUI.Button returns true only on the pass where the click lands; editableText is cleared
		// before guestLogin runs.
		if (GUI.Button (new Rect (startX, startY, redButtonNormal.width, redButtonNormal.height), getString("Guest Login", preferedLanguage), commonClickButtonStyle)){
			Sound.playCommonButtonClicked ();
			editableText = string.Empty;
			guestLogin();
		}

		startY = 160;
		commonClickButtonStyle.normal.background = loginButtonNormal;
		commonClickButtonStyle.active.background = loginButtonActive;

		// The wait animation starts before loginWithFacebook so it is showing while the login is
		// under way.
		if (GUI.Button (new Rect (startX, startY, redButtonNormal.width, redButtonNormal.height), getString("Facebook", preferedLanguage), commonClickButtonStyle)) {
				waitAnimation();
				Sound.playCommonButtonClicked ();
				loginWithFacebook ();
		}

		startY = 235;
		commonClickButtonStyle.normal.background = greyButtonNormal;
		commonClickButtonStyle.active.background = greyButtonActive;
		if (GUI.Button (new Rect ((startX), startY, redButtonNormal.width, redButtonNormal.height),getString("Teen Patti", preferedLanguage), commonClickButtonStyle)) {
			// Prefills the email from the guest record; adding string.Empty turns a null emailId
			// into an empty string instead of null.
			if(guest != null){
				email = guest.emailId + string.Empty;
			}
			// The current screen is saved in previousMethod before switching to the email login
			// screen.
			previousMethod = currentGUIMethod;
			currentGUIMethod = BRIVETOAccountLogin;
			Sound.playCommonButtonClicked ();
			setLoginType(BRIVETOLoginText);
		}
		GUI.EndGroup ();
		// The title banner is drawn after EndGroup in screen coordinates, at y 235, which is 20
		// pixels below the popup's top edge at 215, so it overlaps the popup's header.
		int titleWidth = 400;
		startX = (SCREEN_WIDTH - titleWidth) / 2 -5;
		startY = 235;
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		GUI.DrawTexture (new Rect (startX, startY, titleWidth, titleText.height), titleText);
		GUI.Label (new Rect (startX + 25, startY, titleWidth, titleText.height), getString("PLEASE LOGIN", preferedLanguage), commonButtonStyle);

		// If a button handler in this pass switched currentGUIMethod to accountRegistration or
		// playAsGuest, unloadAllImages is called before that screen takes over.
		if (currentGUIMethod == accountRegistration || currentGUIMethod == playAsGuest) {
			unloadAllImages();
		}
	}

	/// <summary>
	/// Forgot-password screen: one email field and a Reset button that sends the "reset briveto
	/// pswd" command; the back button returns to whichever screen stored itself in previousMethod.
	/// </summary>
	private void resetPassword(){
		if (UnlockGamePopup_popbg == null || titleText == null)
		{
			loadLoginImages ();
		}
		commonBGTexture = commonLobbyBG;
		int width = 395;
		int height = 245;
		int startX = (SCREEN_WIDTH - width) / 2;
		int startY = 210;
		GUI.DrawTexture(new Rect((SCREEN_WIDTH - cardsBG.width)/2,SCREEN_HEIGHT - cardsBG.height,cardsBG.width,cardsBG.height),cardsBG);
		GUI.BeginGroup(new Rect(startX,startY,width,height));
		GUI.DrawTexture (new Rect (0, 0, width, height), UnlockGamePopup_popbg);
		
		startX = 35;
		startY = 80;
		int textFeildWidth = 320;
		int textFeildHeight = textField.height;
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.fontSize = 28;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		commonButtonStyle.normal.background = null;
		// inputBox returns the edited text, and it must be written back to email because
		// immediate-mode fields keep no text of their own between passes.
		email = inputBox(email,startX,startY,textFeildWidth,textFeildHeight,false,TextAnchor.MiddleLeft,greyChipsIcon,DEFAULT_EMAIL_TEXT);
		
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.fontSize = 26;
		commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.normal.background = greyButtonNormal;
		commonClickButtonStyle.active.background = greyButtonActive;
		int buttonWidth = greyButtonNormal.width;
		int buttonHeight = redButtonActive.height;
		// Shifting right by one halves the free space to center the button; for example, a
		// 395-wide popup and a 200-wide button give (195) >> 1 = 97.
		if (GUI.Button (new Rect ((width - buttonWidth) >> 1, 170, buttonWidth, buttonHeight),getString("Reset", preferedLanguage), commonClickButtonStyle)) {
			// A blank or whitespace-only email only sets errorMessage; the click sound plays in
			// both branches.
			if(email.Trim().Equals(string.Empty)){
				errorMessage = "Please enter email address";
			}else
			{
				// The JSON is built by string concatenation from the trimmed email rather than
				// through JsonMapper.
				string serverMesg = "{\"brivetoEmailId\":\""+email.Trim()+"\"}";
				waitAnimation();
				Poller.sendMesg("reset briveto pswd", serverMesg);
			}
			Sound.playCommonButtonClicked();
		}
		
		startX = 20;
		startY = 50;
		textFeildWidth = (int)width - (40);
		commonButtonStyle.normal.textColor = Color.red;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;

		GUI.EndGroup ();
		
		commonClickButtonStyle.normal.background = backButtonNormal;
		commonClickButtonStyle.active.background = backButtonActive;
		// The back button sits at the screen's top-left corner outside the group; it restores
		// previousMethod and clears the typed inputs through resetInputStrings.
		if (GUI.Button (new Rect (10, 10, backButtonNormal.width, backButtonNormal.height), string.Empty, commonClickButtonStyle)) {
			currentGUIMethod = previousMethod;
			resetInputStrings();
			Sound.playCommonButtonClicked ();
		}
		
		
		int titleWidth = 400;
		startX = (SCREEN_WIDTH - titleWidth) / 2 -5;
		startY = 230;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		GUI.DrawTexture (new Rect (startX, startY, titleWidth, titleText.height), titleText);
		GUI.Label (new Rect (startX + 25, startY, titleWidth, titleText.height), getString("FORGOT PASSWORD", preferedLanguage), commonButtonStyle);
	}

	//CREATE ACCOUNT POPUP
	public void createAccount()
	{
		// Registration screen: email, password and confirmation fields, with a Submit button that
		// sends a RegisterUser as JSON and a back button to the email login screen.
		if (UnlockGamePopup_popbg == null || titleText == null)
		{
			loadLoginImages ();
		}
		commonBGTexture = commonLobbyBG;
		int width = 400;
		int height = 400;
		int startX = (SCREEN_WIDTH - width) / 2;
		int startY = 215;
		GUI.DrawTexture(new Rect((SCREEN_WIDTH - cardsBG.width)/2,SCREEN_HEIGHT - cardsBG.height,cardsBG.width,cardsBG.height),cardsBG);
		GUI.BeginGroup(new Rect(startX,startY,width,height));
		GUI.DrawTexture (new Rect (0, 0, width, height), UnlockGamePopup_popbg);
		
		startX = 35;
		startY = 80;
		int textFeildWidth = 320;
		int textFeildHeight = textField.height;
		// The three fields are stacked 70 pixels apart, at y 80, 150 and 220 inside the popup.
		int gap = 70;
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		commonButtonStyle.normal.background = null;
		email = inputBox(email,startX,startY,textFeildWidth,textFeildHeight,false,TextAnchor.MiddleLeft,greyChipsIcon,DEFAULT_EMAIL_TEXT);
		startY += gap;
		password = inputBox (password, startX, startY, textFeildWidth, textFeildHeight, true, TextAnchor.MiddleLeft, giftIcon, DEFAULT_PASSWORD_TEXT);
		startY += gap;
		confirmPassword = inputBox (confirmPassword, startX, startY, textFeildWidth, textFeildHeight, true, TextAnchor.MiddleLeft, giftIcon, DEFAULT_CONFIRM_PASSWORD_TEXT);
		startX = 0;
		startY = 260;
		textFeildWidth = width;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.fontSize = 24;
		commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.normal.background = greyButtonNormal;
		commonClickButtonStyle.active.background = greyButtonActive;
		int buttonWidth = greyButtonNormal.width;
		int buttonHeight = greyButtonNormal.height;
		if (GUI.Button (new Rect ((width - buttonWidth) >> 1, 315, buttonWidth, buttonHeight), getString("Submit", preferedLanguage), commonClickButtonStyle)) {
			// editableText is trimmed and passed as the second RegisterUser argument, beside the
			// email and password.
			editableText = editableText.Trim();
			Sound.playCommonButtonClicked();
			// The lowercased email is used only for the empty check; the request itself carries
			// email.Trim() with its original case.
			string emailStr = email.Trim().ToLower();
			string emailCCStr = confirmEmail.Trim().ToLower();
			// Checks run in order (empty email, empty password, mismatched confirmation) and only
			// the first failure is reported; password and confirmPassword are compared exactly as
			// typed, untrimmed.
			if(emailStr.Equals(string.Empty)){
				errorMessage = "Please enter email";
			}
			else if(password.Equals(string.Empty))
			{
				errorMessage = "Please enter password";
			}
			else if(!password.Equals(confirmPassword))
			{
				errorMessage = "Password and confirm password doesn't match";
			}
			else {
				waitAnimation ();
				// The password is trimmed only when it is serialized, after the untrimmed
				// comparison above.
				string jsonString = JsonMapper.ToJson(new RegisterUser(email.Trim(), editableText.Trim(), password.Trim()));
				
				Poller.sendMesg ("register briveto user", jsonString);
			}
		}
		GUI.EndGroup ();
		
		commonClickButtonStyle.normal.background = backButtonNormal;
		commonClickButtonStyle.active.background = backButtonActive;
		// Back always goes to BRIVETOAccountLogin, not to previousMethod, and clears the inputs.
		if (GUI.Button (new Rect (10, 10, backButtonNormal.width, backButtonNormal.height), string.Empty, commonClickButtonStyle))
		{
			Sound.playCommonButtonClicked ();
			currentGUIMethod = BRIVETOAccountLogin;
			resetInputStrings();
		}
		
		
		int titleWidth = 405;
		startX = (SCREEN_WIDTH - titleWidth) / 2 - 3;
		startY = 235;
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		GUI.DrawTexture (new Rect (startX, startY, titleWidth, titleText.height), titleText);
		GUI.Label (new Rect (startX + 25, startY, titleWidth, titleText.height), getString("REGISTER USER", preferedLanguage),commonButtonStyle);
	}

	/// <summary>
	/// Email and password login screen. Submit fills loginDetail and calls loginInBRIVETOPoker;
	/// secondary buttons open the forgot-password and registration screens, and back returns to
	/// Login.
	/// </summary>
	public void BRIVETOAccountLogin()
	{
		if (UnlockGamePopup_popbg == null || titleText == null)
		{
			loadLoginImages ();
		}
		int width = 400;
		int height = 400;
		int startX = (SCREEN_WIDTH - width) / 2;
		int startY = 215;
		// The card background is drawn at the same rect once before and once after commonBGTexture
		// is set.
		GUI.DrawTexture(new Rect((SCREEN_WIDTH - cardsBG.width)/2,SCREEN_HEIGHT - cardsBG.height,cardsBG.width,cardsBG.height),cardsBG);
		commonBGTexture = commonLobbyBG;
		GUI.DrawTexture(new Rect((SCREEN_WIDTH - cardsBG.width)/2,SCREEN_HEIGHT - cardsBG.height,cardsBG.width,cardsBG.height),cardsBG);

		GUI.BeginGroup(new Rect(startX,startY,width,height));
		GUI.DrawTexture (new Rect (0, 0, width, height), UnlockGamePopup_popbg);
		
		startX = 35;
		startY = 80;
		int textFeildWidth = 320;
		int textFeildHeight = textField.height;
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.fontSize = 28;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		commonButtonStyle.normal.background = null;
		email = inputBox(email,startX,startY,textFeildWidth,textFeildHeight,false,TextAnchor.MiddleLeft,greyChipsIcon,DEFAULT_EMAIL_TEXT);
		startY = 140;
		password = inputBox (password, startX, startY, textFeildWidth, textFeildHeight, true, TextAnchor.MiddleLeft, giftIcon, DEFAULT_PASSWORD_TEXT);
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.fontSize = 24;
		commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.normal.background = greyButtonNormal;
		commonClickButtonStyle.active.background = greyButtonActive;
		int buttonWidth = redButtonActive.width;
		int buttonHeight = redButtonActive.height;
		if (GUI.Button (new Rect ((width - buttonWidth) >> 1, 300, buttonWidth, buttonHeight), getString("Submit", preferedLanguage), commonClickButtonStyle)) {
			Sound.playCommonButtonClicked ();
			// The outer test is true when either field is blank, and the inner chain reports the
			// email first; for example, both blank gives "Please enter email address".
			if(email.Trim().Equals(string.Empty) || password.Trim().Equals(string.Empty)){
				if(email.Trim().Equals(string.Empty)){
					errorMessage = "Please enter email address";
				}
				else if(password.Trim().Equals(string.Empty)){
					errorMessage = "Please enter password";
				}
			}else{
				// loginDetail is created only once and reused; it gets the untrimmed email and
				// password, even though the blank check above trims them.
				if(loginDetail == null){
					loginDetail = new LoginDetail ();
				}
				loginDetail.brivetoEmailId = email;
				loginDetail.brivetoPswd = password;
				loginInBRIVETOPoker();

			}
		}
		
		commonClickButtonStyle.fontSize = 14;
		commonClickButtonStyle.normal.background = blackButtonNormal;
		commonClickButtonStyle.active.background = blackButtonActive;
		buttonWidth = blackButtonNormal.width;
		buttonHeight = blackButtonNormal.height;
		startY = 210;
		// Forgot Password (x 220) and New User (x 115, width 100) share the row at y 210; only
		// Forgot Password stores this screen in previousMethod, so that resetPassword's back
		// button returns here.
		if (GUI.Button (new Rect (220, startY, buttonWidth, buttonHeight), getString("Forgot Password", preferedLanguage), commonClickButtonStyle)) {
			previousMethod = currentGUIMethod;
			currentGUIMethod = resetPassword;
			Sound.playCommonButtonClicked ();
			resetInputStrings();
		}
		
		buttonWidth = 100;
		// New User switches screens without resetInputStrings, so a typed email carries over into
		// the registration form.
		if (GUI.Button (new Rect (115, startY, buttonWidth, buttonHeight), getString("New User", preferedLanguage), commonClickButtonStyle)) {
			Sound.playCommonButtonClicked ();
			currentGUIMethod = createAccount;
		}
		
		startX = 30;
		startY = 200;
		textFeildWidth = (int)width - (60);
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		GUI.EndGroup ();
		
		commonClickButtonStyle.normal.background = backButtonNormal;
		commonClickButtonStyle.active.background = backButtonActive;
		// Back leaves the email login screen for Login and clears the inputs.
		if (GUI.Button (new Rect (10, 10, backButtonNormal.width, backButtonNormal.height), string.Empty, commonClickButtonStyle)) {
			Sound.playCommonButtonClicked ();
			currentGUIMethod = Login;
			resetInputStrings();
		}
		
		
		int titleWidth = 405;
		startX = (SCREEN_WIDTH - titleWidth) / 2 - 5;
		startY = 235;
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		GUI.DrawTexture (new Rect (startX, startY, titleWidth, titleText.height), titleText);
		GUI.Label (new Rect (startX + 25, startY, titleWidth, titleText.height),getString("TEEN PATTI LOGIN", preferedLanguage), commonButtonStyle);
	}


	/// <summary>
	/// One-time-password screen used after a reset request: the code and a new password are checked
	/// against resetOTP, and on a match "confirm reset pswd" is sent with the email and OTP stored
	/// in resetOTP.
	/// </summary>
	public void confirmResetOTP()
	{
		if (UnlockGamePopup_popbg == null || titleText == null)
		{
			loadLoginImages ();
		}
		commonBGTexture = commonLobbyBG;
		int width = 400;
		int height = 320;
		int startX = (SCREEN_WIDTH - width) / 2;
		int startY = 210;
		GUI.DrawTexture(new Rect((SCREEN_WIDTH - cardsBG.width)/2,SCREEN_HEIGHT - cardsBG.height,cardsBG.width,cardsBG.height),cardsBG);
		GUI.BeginGroup(new Rect(startX,startY,width,height));
		GUI.DrawTexture (new Rect (0, 0, width, height), UnlockGamePopup_popbg);
		
		startX = 35;
		startY = 80;
		int textFeildWidth = 320;
		int textFeildHeight = textField.height;
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonButtonStyle.normal.background = null;
		// The OTP is typed into the shared editableText field, with DEFAULT_OTP_TEXT passed to
		// inputBox.
		editableText = inputBox(editableText,startX,startY,textFeildWidth,textFeildHeight,false,TextAnchor.MiddleLeft,giftIcon,DEFAULT_OTP_TEXT);
		startY = 160;
		password = inputBox (password, startX, startY, textFeildWidth, textFeildHeight, true, TextAnchor.MiddleLeft, giftIcon, DEFAULT_NEW_PASSWORD_TEXT);
		startX = 0;
		startY = 50;
		textFeildWidth = width;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.fontSize = 24;
		commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.normal.background = greyButtonNormal;
		commonClickButtonStyle.active.background = greyButtonActive;
		int buttonWidth = greyButtonNormal.width;
		int buttonHeight = greyButtonNormal.height;
		if (GUI.Button (new Rect ((width - buttonWidth) >> 1, 235, buttonWidth, buttonHeight), getString("Confirm", preferedLanguage), commonClickButtonStyle)) {
			// Sending needs a non-null resetOTP, a non-empty new password and a trimmed code that
			// exactly equals resetOTP.otp; a null resetOTP with a password filled in falls through
			// to the wrong-code message.
			if(resetOTP != null && !string.IsNullOrEmpty(password) && editableText.Trim().Equals(resetOTP.otp)){
				Debug.Log(resetOTP.brivetoEmailId);
				// Unlike the other submit buttons, this one calls no waitAnimation before sending.
				Poller.sendMesg("confirm reset pswd", JsonMapper.ToJson(new ConfirmResetPassword(resetOTP.brivetoEmailId, resetOTP.otp, password, "123")));
			}
			else if (string.IsNullOrEmpty(password))
			{
				errorMessage = "Please Choose New Password";
			}
			else{
				errorMessage = "Please enter correct one time password";
			}
			Sound.playCommonButtonClicked ();
		}
		GUI.EndGroup ();
		
		commonClickButtonStyle.normal.background = backButtonNormal;
		commonClickButtonStyle.active.background = backButtonActive;
		commonButtonStyle.normal.textColor = Color.white;
		if (GUI.Button (new Rect (10, 10, backButtonNormal.width, backButtonNormal.height), string.Empty, commonClickButtonStyle)) {
			Sound.playCommonButtonClicked ();
			// Back returns to the reset-password screen, not to previousMethod, and clears the
			// inputs.
			currentGUIMethod = resetPassword;
			resetInputStrings();
		}
		
		
		int titleWidth = 405;
		startX = (SCREEN_WIDTH - titleWidth) / 2 - 3;
		startY = 235;
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		GUI.DrawTexture (new Rect (startX, startY, titleWidth, titleText.height), titleText);
		GUI.Label (new Rect (startX + 25, startY, titleWidth, titleText.height), getString("ONE TIME PASSWORD", preferedLanguage), commonButtonStyle);
	}



	/// <summary>
	/// Buddies popup: a six-row window that lists online buddies when inviting someone to take a
	/// seat, or registered friends otherwise, and scrolls only when there are more rows than fit.
	/// </summary>
	public void MyBuddiesPopUp() {
		loadPokerSocialImages ();
		int rowWidth = rowBG.width;
		int rowHeight = rowBG.height;
		int rowOffsetY = 0;
		// onlineFriendOnTable is reset to zero at the start of every pass, before the row helpers
		// run.
		onlineFriendOnTable = 0;
		int rows = 0;
		if (isInvitationToTakeSeatPopUp) {
			rows = onlineBuddies.Count;
		} else {
			rows = registeredFriend.Count;
		}
		int titleOffsetX = 40;
		int showVisibleRows = 6;
		// Scrolling is needed only past six rows; for example, 8 rows give a content height of 8
		// row heights shown through a 6-row view.
		bool isScrollVisible = showVisibleRows < rows;

		int width = whiteBoard.width;
		int height = whiteBoard.height;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		commonButtonStyle.fontSize = 24;
		commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.fontSize = 20;
		
		// The board is centered on the screen, and everything until the final EndGroup uses
		// board-relative coordinates.
		GUI.BeginGroup (new Rect ((SCREEN_WIDTH - width) / 2, (SCREEN_HEIGHT - height)/2, width, height), whiteBoard);
		GUI.DrawTexture(new Rect (0, 55, pokerSocialPopUpBG.width, pokerSocialPopUpBG.height), pokerSocialPopUpBG);
		int textFieldStartX = 135;
		int textFieldStartY = 55;
		int textFieldHeight = 40;
		int textFieldWidth = 0;
		
		// Column headers NAME, CHIPS and GIFTS sit at x 135, 400 and 700, level with the top of
		// the popup background at y 55.
		GUI.Label (new Rect (textFieldStartX, textFieldStartY, textFieldWidth, textFieldHeight), getString("NAME", preferedLanguage), commonButtonStyle);
		textFieldStartX = 400;
		GUI.Label (new Rect (textFieldStartX, textFieldStartY, textFieldWidth, textFieldHeight), getString("CHIPS", preferedLanguage), commonButtonStyle);
		textFieldStartX = 700;
		GUI.Label (new Rect (textFieldStartX, textFieldStartY, textFieldWidth, textFieldHeight), getString("GIFTS", preferedLanguage), commonButtonStyle);


		textFieldWidth = whiteTabBtnNormal.width;
		textFieldHeight = whiteTabBtnNormal.height;
		textFieldStartY = 55;
		textFieldStartX = 0;
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;

		Rect scrollListRect = new Rect (0, 100, rowWidth + titleOffsetX, showVisibleRows * (rowHeight + rowOffsetY));
		Rect scrollListContainer = new Rect (0, 0, rowWidth, rows * (rowHeight + rowOffsetY));
		if (isScrollVisible) {
			// Both branches open a container at scrollListRect, so the row helpers draw in the
			// same local coordinates whether or not the list scrolls.
			scrollPosition = GUI.BeginScrollView (scrollListRect, scrollPosition, scrollListContainer, false, true);
		} else {
			GUI.BeginGroup(scrollListRect);
		}

		// The analytics window name is set on every pass while this popup is showing.
		FlurryEvent.windowName = FlurryEvent.MY_BUDDIES_SCREEN;
		if (isInvitationToTakeSeatPopUp) {
			showOnlineFriend (textFieldWidth, textFieldHeight, rowWidth, rowHeight, rowOffsetY);

		} else {
			showRegisteredFriend(textFieldWidth, textFieldHeight, rowWidth, rowHeight, rowOffsetY);
		}
		// Each End call must match the Begin chosen above; detectTouch runs only in the scrolling
		// case and gets the view rect and the row pitch.
		if (isScrollVisible) {
			GUI.EndScrollView ();
			detectTouch (scrollListRect, rowHeight + rowOffsetY, 0.1f);
		} else {
			GUI.EndGroup ();
		}

		GUI.EndGroup ();
		textFieldStartX = (SCREEN_WIDTH - titleText.width) / 2 - 5;
		textFieldStartY = 35;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize = 20;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		GUI.DrawTexture (new Rect (textFieldStartX, textFieldStartY, titleText.width, titleText.height), titleText);
		GUI.Label (new Rect (textFieldStartX + 25, textFieldStartY, titleText.width, titleText.height), getString("My BUDDIES", preferedLanguage), commonButtonStyle);

		// When the shared index field is zero, a message is drawn over the whole board: a plain
		// "no buddy" text, or in invite mode a note that only online friends can be invited,
		// followed by a message chosen by whether registeredFriend is empty.
		if (index == 0) {
			commonButtonStyle.fontSize = 30;
			commonButtonStyle.alignment = TextAnchor.MiddleCenter;
			commonButtonStyle.normal.textColor = Color.black;
			string errorMesg = "You don't have any Buddy";
			if(isInvitationToTakeSeatPopUp){
				errorMesg = "You can invite online friends only.\n";
				if(registeredFriend.Count > 0){
					errorMesg += "Currently there are no online friends available to invite.";
				}else{
					errorMesg += "You don't have any friends.\nPlease add your fiends as buddy.";
				}
			}
			GUI.Label (new Rect (0,0,width,height), getString(errorMesg, preferedLanguage), commonButtonStyle);
		}

		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;

		// (SCREEN_WIDTH + titleText.width) / 2 is the title banner's right edge, so the close
		// button sits inside the banner 10 pixels from its end.
		textFieldStartX = (SCREEN_WIDTH + titleText.width) / 2 - closePopUpNormal.width - 10;
		textFieldStartY = 36;
		int hitSpace = 10;
		if (GUI.Button (new Rect (textFieldStartX, textFieldStartY, closePopUpNormal.width, closePopUpNormal.height), string.Empty, commonClickButtonStyle)) {
			closeMyBuddiesPoUp();
		}
		
		// A second, invisible button with an empty GUIStyle covers the close icon plus 10 pixels
		// on every side, making it easier to hit; both buttons call the same close handler.
		if (GUI.Button (new Rect (textFieldStartX-hitSpace, textFieldStartY-hitSpace, closePopUpNormal.width+hitSpace*2, closePopUpNormal.height+hitSpace*2), string.Empty, new GUIStyle())) {
			closeMyBuddiesPoUp();
		}
	}

	/// <summary>
	/// Outside invite mode, closing returns to CreateLobbyUI; in invite mode only the flag is
	/// cleared and currentGUIMethod is left as it is.
	/// </summary>
	private void closeMyBuddiesPoUp(){
		if (!isInvitationToTakeSeatPopUp) {
			currentGUIMethod = CreateLobbyUI;
		} else {
			isInvitationToTakeSeatPopUp = false;
		}
		FlurryEvent.onCloseClicked();
		Sound.playCloseButtonClicked ();
	}
}
