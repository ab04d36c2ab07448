/*
 * Draws the main menu's immediate-mode GUI screens, including the player profile, unlock,
 * notification and dealer-selection popups. Unity calls OnGUI each GUI event; it scales the GUI
 * matrix from the fixed SCREEN_WIDTH by SCREEN_HEIGHT layout to the real screen, draws
 * commonBGTexture, runs whichever screen method currentGUIMethod holds, and then draws the overlay
 * popups. Screens move between each other by assigning a new GUIMethod to currentGUIMethod, and
 * close buttons go back by restoring previousMethod. All screens share and reconfigure the same
 * commonButtonStyle and commonClickButtonStyle objects, so a screen must set each style property
 * before it draws with it.
 */
using UnityEngine;
using System.Collections.Generic;


public partial class BRIVETO_MainMenu : MonoBehaviour {

	/// <summary>
	/// Signature of every screen method that currentGUIMethod can hold and that OnGUI calls once
	/// per GUI event.
	/// </summary>
	public delegate void GUIMethod();

	/// <summary>
	/// Draws the profile popup: portrait, name, level, a two-column stats table, close buttons, and
	/// buttons that lead to buddies, accomplishments or the poker face editor.
	/// </summary>
	public void PlayerProfilePopUp(int i)
	{	
		// Loads the profile textures the first time the popup draws, because the width and height
		// of playerProfileBGInPopUps are read below.
		if(playerProfileBGInPopUps == null){
			loadPlayerProfileImages();
		}

		// Swaps the background that OnGUI draws behind the next frame's screen.
		commonBGTexture = commonLobbyBG;
		commonButtonStyle.fontSize = 28;
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;

		// Centres the panel horizontally: the x position is half the space left beside it, so a
		// panel as wide as the screen starts at 0.
		GUI.DrawTexture(ScaleRect.scaledRect((SCREEN_WIDTH - playerProfileBGInPopUps.width)/ 2, 30, playerProfileBGInPopUps.width, playerProfileBGInPopUps.height), playerProfileBGInPopUps);

		commonButtonStyle.normal.background = framePokerFace;
		// The portrait frame is a 183x195 label, and the 163x176 picture sits 10 units inside it
		// on each side.
		GUI.Label(ScaleRect.scaledRect (260, 130, 183, 195), string.Empty, commonButtonStyle);
		GUI.DrawTexture(ScaleRect.scaledRect (270,140, 163, 176), playerProfileImage);
		commonButtonStyle.normal.background = null;

		// The name is cut down to MAX_NAME_LENGTH by limitName so that it fits the 175-wide label.
		GUI.Label(ScaleRect.scaledRect(270, 320, 175, 30), limitName(sessionDetail.name, MAX_NAME_LENGTH), commonButtonStyle);
		commonButtonStyle.normal.textColor = Color.red;
		GUI.Label(ScaleRect.scaledRect(270, 355, 175, 30), getString(sessionDetail.levelName, preferedLanguage) + "-" +  sessionDetail.levelNo, commonButtonStyle);
		commonButtonStyle.fontSize = 28;

		commonButtonStyle.normal.textColor = Color.black;
		// Stats rows are laid out in a grid: labels at x 480 and values at x 680 (label x plus
		// label width), with row y = 125 + 50 * rowIndex. For example, the Best Hand row has
		// rowIndex 5, so its y is 375.
		int playerProfileLabelX = 480;
		int playerProfileLabelY = 125;

		int playerProfileLabelW = 200;
		int playerProfileLabelH = 50;

		int playerProfileValueX = playerProfileLabelX + playerProfileLabelW;
		int rowIndex = 0;
		GUI.Label(ScaleRect.scaledRect(playerProfileLabelX, playerProfileLabelY +( playerProfileLabelH * rowIndex), playerProfileLabelW, playerProfileLabelH), getString("Chips In Hand", preferedLanguage), commonButtonStyle);
		GUI.Label(ScaleRect.scaledRect(playerProfileValueX, playerProfileLabelY + (playerProfileLabelH * rowIndex), playerProfileLabelW, playerProfileLabelH), "$" + sessionDetail.chipsInHand, commonButtonStyle);
		rowIndex++;
		GUI.Label(ScaleRect.scaledRect(playerProfileLabelX, playerProfileLabelY +( playerProfileLabelH * rowIndex), playerProfileLabelW, playerProfileLabelH), getString("Hands Played", preferedLanguage), commonButtonStyle);
		GUI.Label(ScaleRect.scaledRect(playerProfileValueX, playerProfileLabelY + (playerProfileLabelH * rowIndex), playerProfileLabelW, playerProfileLabelH), ""+ sessionDetail.handsPlayed, commonButtonStyle);
		rowIndex++;
		GUI.Label(ScaleRect.scaledRect(playerProfileLabelX, playerProfileLabelY +( playerProfileLabelH * rowIndex), playerProfileLabelW, playerProfileLabelH), getString("Hands Won", preferedLanguage), commonButtonStyle);
		GUI.Label(ScaleRect.scaledRect(playerProfileValueX, playerProfileLabelY + (playerProfileLabelH * rowIndex), playerProfileLabelW, playerProfileLabelH), ""+ sessionDetail.handsWon, commonButtonStyle);
		rowIndex++;
		GUI.Label(ScaleRect.scaledRect(playerProfileLabelX, playerProfileLabelY +( playerProfileLabelH * rowIndex), playerProfileLabelW, playerProfileLabelH), getString("Sit N Go Played", preferedLanguage), commonButtonStyle);
		GUI.Label(ScaleRect.scaledRect(playerProfileValueX, playerProfileLabelY + (playerProfileLabelH * rowIndex), playerProfileLabelW, playerProfileLabelH), ""+ sessionDetail.sitNGoPlayed, commonButtonStyle);
		rowIndex++;
		GUI.Label(ScaleRect.scaledRect(playerProfileLabelX, playerProfileLabelY +( playerProfileLabelH * rowIndex), playerProfileLabelW, playerProfileLabelH), getString("Sit N Go Won", preferedLanguage), commonButtonStyle);
		GUI.Label(ScaleRect.scaledRect(playerProfileValueX, playerProfileLabelY + (playerProfileLabelH * rowIndex), playerProfileLabelW, playerProfileLabelH), ""+ sessionDetail.sitNGoWon, commonButtonStyle);
		rowIndex++;
		GUI.Label(ScaleRect.scaledRect(playerProfileLabelX, playerProfileLabelY +( playerProfileLabelH * rowIndex), playerProfileLabelW, playerProfileLabelH), getString("Best Hand", preferedLanguage), commonButtonStyle);
		// The Best Hand value is card pictures instead of text, drawn at the value column's
		// position for this row.
		drawBestHand(playerProfileValueX, playerProfileLabelY +( playerProfileLabelH * rowIndex), commonButtonStyle.fontSize, sessionDetail.highestHand);
		rowIndex++;
	
		GUI.Label(ScaleRect.scaledRect(playerProfileLabelX, playerProfileLabelY +( playerProfileLabelH * rowIndex), playerProfileLabelW, playerProfileLabelH), getString("Highest Win", preferedLanguage), commonButtonStyle);
		GUI.Label(ScaleRect.scaledRect(playerProfileValueX, playerProfileLabelY + (playerProfileLabelH * rowIndex), playerProfileLabelW, playerProfileLabelH), ""+ sessionDetail.highestWin, commonButtonStyle);
		// Resets the alignment so later screens that use the shared style are not left aligned.
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		// Visible close button anchored to the panel's right edge. Its x is the panel's right
		// edge, (SCREEN_WIDTH + panel width) / 2, minus the button width.
		if (GUI.Button(ScaleRect.scaledRect((SCREEN_WIDTH + playerProfileBGInPopUps.width)/ 2 - closePopUpNormal.width, 90, closePopUpNormal.width, closePopUpNormal.height), string.Empty, commonClickButtonStyle)) {
			currentGUIMethod = previousMethod;
		}

		// A second, unstyled 93x87 button sits 10 units left of and 10 units above the close icon,
		// so the clickable area is larger than the icon. Both buttons restore previousMethod.
		if(GUI.Button(ScaleRect.scaledRect((SCREEN_WIDTH + playerProfileBGInPopUps.width)/ 2 - closePopUpNormal.width - 10, 80, 93, 87), string.Empty,  new GUIStyle())){
			currentGUIMethod = previousMethod;
		}
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.fontSize = 28;
		int btnWidth = 200;
		int btnHeight = redButtonNormal.height;
		if (GUI.Button(ScaleRect.scaledRect(265, 395, btnWidth, btnHeight), getString("My Buddies", preferedLanguage), commonClickButtonStyle)) {
			// Asks for the registered friends and shows the wait animation before switching to the
			// buddies screen.
			getRegisteredFriend();
			waitAnimation();
			currentGUIMethod = MyBuddiesPopUp;
		}
		btnWidth = 230;
		if (GUI.Button(ScaleRect.scaledRect(265, 480, btnWidth, btnHeight), getString("Accomplishments", preferedLanguage), commonClickButtonStyle)) {
			// Resets the vertical scroll and clears isIconsLoaded before requesting
			// accomplishments, so icons load again. The screen is not switched here.
			vSliderValue = 0.0f;
			isIconsLoaded = false;
			getAccomplishments ();
		}
		if (GUI.Button(ScaleRect.scaledRect(555, 480, btnWidth, btnHeight), getString("Edit Poker Face", preferedLanguage), commonClickButtonStyle)) {
			// The poker face editor starts with its scroll position at the top.
			vSliderValue = 0.0f;
			currentGUIMethod = MalePokerFace;
		}
	}

	/// <summary>
	/// Maps a suit letter to its suit character and, as a side effect, sets the shared label text
	/// colour: white for clubs and spades, red for hearts and diamonds. Any other letter returns a
	/// tab and leaves the colour unchanged.
	/// </summary>
	private char getUTFChar(char suit){
		switch (suit) {
		case 'c': commonButtonStyle.normal.textColor = Color.white;
			return CLUB;	
		case 's': commonButtonStyle.normal.textColor = Color.white;
			return SPADE;	
		case 'h': commonButtonStyle.normal.textColor = Color.red;
			return HEART;	
		case 'd': commonButtonStyle.normal.textColor = Color.red;
			return DIAMOND;
		default:
			return '\t';
		}
	}

	/*
	 * Ex:
	 * Hand: 9-10-J
	 * Card: 9c-Jc-Qh
	 * */
	private void drawBestHand(int xPos, int yPos, int fontSize, string[] hands)
	{
		// No cards are drawn when there is no best hand yet.
		if(hands == null || hands.Length == 0){
			return;
		}
		// The cards overlap like a fanned hand: each one starts 22 units right of the previous one
		// and is drawn at 75% of the in-game card size.
		int offsetX = 22;
		float x1 = xPos;
		float x2 = x1 + offsetX;
		float x3 = x2 + offsetX;
		float y = yPos;	

		float scale = 0.75f;
		float tempW = ingameCardW * scale;
		float tempH = ingameCardH * scale;

		// Card textures are looked up in playingCards by the card strings, and only the first
		// three entries of hands are drawn. These rectangles use plain Rect values rather than
		// ScaleRect.
		GUI.DrawTexture(new Rect(x1, y, tempW, tempH), playingCards[hands[0]]);
		GUI.DrawTexture(new Rect(x2, y, tempW, tempH), playingCards[hands[1]]);
		GUI.DrawTexture(new Rect(x3, y, tempW, tempH), playingCards[hands[2]]);
	}

	/// <summary>
	/// Notification screen: the whole popup image becomes the background, and one default-styled
	/// 80x80 button at the top right goes to the game-play screen.
	/// </summary>
	public void NotificationPopUp(){

		// Loads the texture from Resources only the first time, then keeps it in the field.
		if(Notification_Popup == null){
			Notification_Popup = Resources.Load("Menu_textures/Notification_Popup") as Texture2D;
		}

		commonBGTexture = Notification_Popup;

		if(GUI.Button(ScaleRect.scaledRect(900, 0, 80, 80), string.Empty)){		
			currentGUIMethod = CreateGamePlayUI;
		}
	}

	/// <summary>
	/// Popup advertising locked game modes, with a dealer avatar, a title, body text and two action
	/// buttons.
	/// </summary>
	public void UnlockGamePopup(){
		if(UnlockGamePopup_Yellow_Patch == null){
			loadUnlockGamePopUpImages();
		}
		// Positions here subtract a size multiplied by posScaleW or posScaleH from a base
		// coordinate, and sizes are multiplied by scaleW or scaleH, so the layout shifts and
		// stretches with those factors.
		GUI.DrawTexture(ScaleRect.scaledRect(200f - 614 * posScaleW, 123f - 426 * posScaleH, 614 * scaleW, 426 * scaleH), whiteBoard);
		GUI.DrawTexture(ScaleRect.scaledRect(270f - UnlockGamePopup_Yellow_Patch.width * posScaleW, 230f - UnlockGamePopup_Yellow_Patch.height * posScaleH, UnlockGamePopup_Yellow_Patch.width * scaleW, UnlockGamePopup_Yellow_Patch.height * scaleH), UnlockGamePopup_Yellow_Patch);
		GUI.DrawTexture(ScaleRect.scaledRect(80f - 614 * posScaleW, 85f - 426 * posScaleH, defaultDealerAvtar.width * scaleW, defaultDealerAvtar.height * scaleH), defaultDealerAvtar);

		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;

		commonClickButtonStyle.fontSize = (int)ScaleRect.scaledHeight(16 * fontScale);
		commonButtonStyle.normal.textColor = Color.white;
		// Both the connect button and the decline button only switch to the game-play screen in
		// this code.
		if(GUI.Button(ScaleRect.scaledRect(385f - 245 * posScaleW, 380f + 426 * posScaleH / 2, 245 * scaleW, 63), getString("Connect to Facebook", preferedLanguage), commonClickButtonStyle)) {
			currentGUIMethod = CreateGamePlayUI;
		}
		if(GUI.Button(ScaleRect.scaledRect(385f - 245 * posScaleW, 450f + 426 * posScaleH / 2, 245 * scaleW, 63), getString("No Thanks", preferedLanguage), commonClickButtonStyle)) {
			currentGUIMethod = CreateGamePlayUI;
		}

		// Clears the background and sets black 22-size text so the body labels draw as plain text.
		commonButtonStyle.normal.background = null;
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.fontSize = 22;
		GUI.Label(ScaleRect.scaledRect(355, 255, 300, 20), getString("Lorem ipsum dolor sit amet, consectetur adipiscing elit.", preferedLanguage), commonButtonStyle);
		GUI.Label(ScaleRect.scaledRect(355, 279, 300, 20), getString("Nullam luctus, massa eu dictum condimentum, turpis risus", preferedLanguage), commonButtonStyle);
		GUI.Label(ScaleRect.scaledRect(355, 303, 300, 20), getString("feugiat leo, et accumsan diam lorem et lacus", preferedLanguage), commonButtonStyle);

		drawTitleText(Color.white, Color.black, 48, 280, 135, 440, 60, "Unlock New Game Modes!");

		commonButtonStyle.fontSize = 32;
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		// Like the profile popup, a styled close icon and a larger invisible 93x87 button both
		// return to previousMethod.
		if(GUI.Button(ScaleRect.scaledRect(765 + 245 * posScaleW, 105 - 426 * posScaleH, closePopUpNormal.width * scaleW, closePopUpNormal.height * scaleH), string.Empty, commonClickButtonStyle)) {
			currentGUIMethod = previousMethod;
		}
		if(GUI.Button(ScaleRect.scaledRect(755 + 245 * posScaleW, 95 - 426 * posScaleH, 93, 87), string.Empty, new GUIStyle())){
			currentGUIMethod = previousMethod;
		}
	}


	void OnGUI()
	{
		// Sets this GUI's depth to 5 among Unity's OnGUI scripts, which controls the order in
		// which it draws relative to the others.
		GUI.depth = 5;
		setGUIScale();
		//draws the background
		GUI.DrawTexture(ScaleRect.scaledRect(0, 0, SCREEN_WIDTH, SCREEN_HEIGHT), commonBGTexture);

		// While an error, daily bonus, notification or exit prompt is pending, the current
		// screen's controls are drawn disabled. The overlay calls that follow run after the
		// screen, so they are drawn on top of it.
		GUI.enabled = string.IsNullOrEmpty (errorMessage) && (dailyBonus == null) && string.IsNullOrEmpty (notificationMessage) && !isExitGamePopUp;

		// A null currentGUIMethod leaves only the background and overlays.
		if (currentGUIMethod != null) {
			currentGUIMethod();
		}

		errorPopUp();
		showDailyBonus();
		notificationPopUp();
		notAvailableFeatureNotification();
		exitGamePopUp();
		// Runs on every GUI event, so it also sees key presses made while a screen is disabled.
		onBackKeyPressed();
	}

	/// <summary>
	/// Four test buttons, at fixed unscaled positions, that create, show or hide the banner ad or
	/// request an interstitial.
	/// </summary>
	private void advertisementGUI(){
		if(GUI.Button(new Rect(20, 100, 100, 50), "create banner")){		
			Advertisement.createBanner();
		}
		if(GUI.Button(new Rect(20, 200, 100, 50), "show banner")){
			Advertisement.showBanner(true);
		}
		if(GUI.Button(new Rect(20, 300, 100, 50), "hide banner")){
			Advertisement.showBanner(false);
		}
		if(GUI.Button(new Rect(20, 500, 100, 50), "Display Interstitials")){
			Advertisement.requestInterstitial();
		}
	}

	private void onBackKeyPressed(){
		// Escape or a typed "*" toggles the exit prompt. A press within 0.3 seconds of the last
		// accepted one is ignored, because OnGUI can run several times in the same frame.
		if(Input.GetKeyDown(KeyCode.Escape) || (Input.inputString == "*")){
			if(Time.time - keyDownStart > 0.3f){
				keyDownStart = Time.time;
				isExitGamePopUp = !isExitGamePopUp;
			}
		}
	}

	/// <summary>
	/// Puts back an identity GUI matrix so that later GUI code draws in raw screen pixels.
	/// </summary>
	public static void reSetGUIScale(){
		Vector3 scalingvalues = new Vector3(1f,1f,1f);
		GUI.matrix = Matrix4x4.Scale(scalingvalues);
	}

	/// <summary>
	/// Like the no-argument version but multiplies each axis by an extra factor. For example,
	/// scaleX 0.5 halves the horizontal stretch.
	/// </summary>
	public static void setGUIScale(float scaleX, float scaleY){
		vect3 = new Vector3(Screen.width * scaleX / SCREEN_WIDTH, Screen.height * scaleY / SCREEN_HEIGHT, 1.0f);
		GUI.matrix = Matrix4x4.Scale(vect3);
	}

	public static void setGUIScale(){
		// Maps layout units to pixels. If the screen were twice SCREEN_WIDTH wide, x would be 2,
		// so a rectangle 100 wide would cover 200 pixels.
		vect3 = new Vector3((float)Screen.width / SCREEN_WIDTH, (float)Screen.height / SCREEN_HEIGHT, 1f);
		GUI.matrix = Matrix4x4.Scale(vect3);
	}

	/// <summary>
	/// Test drawing of two three-card fans of card backs, one at y 100 and one at y 400.
	/// </summary>
	private void testRotatedCards(){
		if(playingCardBack == null){
			playingCardBack = Resources.Load("TeenPatti/PlayingCards/cardBack") as Texture2D;				
		}

		int xPos = 100;
		int yPos = 100;
		int rot = 15;
		Vector2 scaledByDeviceSize = new Vector2((float)Screen.width / SCREEN_WIDTH, (float)Screen.height / SCREEN_HEIGHT);
		// The pivot is the bottom-centre of the card, multiplied by the device scale.
		Vector2 pivot = new Vector2((xPos + playingCardBack.width / 2) * scaledByDeviceSize.x, (yPos + playingCardBack.height) * scaledByDeviceSize.y);
		// Order sets layering: the card rotated by -15 degrees is drawn first, then the upright
		// one, then the one rotated by +15 degrees on top.
		drawRotatedCard(xPos, yPos, playingCardBack.width, playingCardBack.height, -rot, playingCardBack, pivot);
		GUI.DrawTexture(new Rect(xPos, yPos, playingCardBack.width, playingCardBack.height), playingCardBack);		
		drawRotatedCard(xPos, yPos, playingCardBack.width, playingCardBack.height, rot, playingCardBack, pivot);

		yPos = 400;
		pivot = new Vector2((xPos + playingCardBack.width / 2) * scaledByDeviceSize.x, (yPos + playingCardBack.height) * scaledByDeviceSize.y);
		drawRotatedCard(xPos, yPos, playingCardBack.width, playingCardBack.height, -rot, playingCardBack, pivot);
		GUI.DrawTexture(new Rect(xPos, yPos, playingCardBack.width, playingCardBack.height), playingCardBack);		
		drawRotatedCard(xPos, yPos, playingCardBack.width, playingCardBack.height, rot, playingCardBack, pivot);
	}

	/// <summary>
	/// Draws one texture rotated about a pivot without leaving the rotation on later GUI drawing.
	/// </summary>
	private void drawRotatedCard(int xPos, int yPos, int width, int height, int rotAngle, Texture2D card, Vector2 pivot)
	{
		// The pivot passed in is multiplied again by the screen-to-layout ratio.
		Vector2 pivotPoint = new Vector2((float)Screen.width / SCREEN_WIDTH * pivot.x, (float)Screen.height / SCREEN_HEIGHT * pivot.y);
		// RotateAroundPivot changes GUI.matrix, so the matrix is saved here and put back after the
		// draw. Without that, everything drawn afterwards would be rotated too.
		Matrix4x4 savedMatrix = GUI.matrix;
		// Leaves the card set as the shared label background after returning.
		commonButtonStyle.normal.background = card;

		//rotate around pivot point
		GUIUtility.RotateAroundPivot(rotAngle, pivotPoint);
		GUI.DrawTexture(new Rect(xPos, yPos, width, height), card);		
		//restore matrix before returning
		GUI.matrix = savedMatrix;
	}

	// Not available feature notification. Click to finish notification
	public void notAvailableFeatureNotification(){
		// The flag is set elsewhere; while it is false nothing is drawn.
		if(featureNotAvailable == false){
			return;
		}
		// The invisible button covers the same rectangle as the message box, so a click on the
		// message clears the flag.
		if(GUI.Button(ScaleRect.scaledRect(350, 50, 324, 100),string.Empty)){
			featureNotAvailable = false;
		}
		wraptextstyle.normal.textColor = Color.white;
		wraptextstyle.fontSize = 20;
		wraptextstyle.wordWrap = true;
		wraptextstyle.alignment = TextAnchor.MiddleCenter;
		GUI.Box(ScaleRect.scaledRect(350, 50, 324, 100), "This feature is not yet implemented\n", wraptextstyle);
	}

	public void showExceptionPopups(){
		if(exceptionMessage == null){
			return;
		}
		// A full-screen button sits under the message, so any click dismisses it by setting
		// exceptionMessage back to null.
		if(GUI.Button(ScaleRect.scaledRect(0, 0, SCREEN_WIDTH, SCREEN_HEIGHT),string.Empty)){
			exceptionMessage = null;
		}

		// Copies the font of the shared label style so the exception text matches the rest of the
		// menu.
		wraptextstyle.font = commonButtonStyle.font;
		wraptextstyle.normal.textColor = Color.white;
		wraptextstyle.fontSize = 40;
		wraptextstyle.wordWrap = true;
		wraptextstyle.alignment = TextAnchor.MiddleCenter;
		GUI.Box(ScaleRect.scaledRect(0, 0, SCREEN_WIDTH, SCREEN_HEIGHT), exceptionMessage, wraptextstyle);

	}

	/// <summary>
	/// Always returns false.
	/// </summary>
	static bool checkForTrialPeriod(){
		return false;
	}

	/// <summary>
	/// Always returns false, so wherever it is used below, isDealerInTrial is false and the
	/// non-trial branches are taken.
	/// </summary>
	bool isTrialPeriodOfDealer(string dealerName){
		return false;
	}

	/// <summary>
	/// Draws a horizontally scrolling row of dealer cards, lets the player pick one with a click,
	/// and then either starts a purchase or sends the choice to the server.
	/// </summary>
	public void drawDealerAvtarList (List<Dealer> dealerList)
	{
		Texture2D playerAvatar = null;
		// Loads the selection textures the first time, when either of the two checked ones is
		// missing.
		if(priceBanner == null || Paid_Avatar_Player ==  null){
			loadDealerAvatarSelectionImages();
		}
		drawTitleTextWithBGEffect(48, 210, 70, 620, 60, "Select your dealer for the game");
		int dealerCount = dealerList.Count;

		// Resets a selection index that is out of range, for example one left over from a longer
		// list, back to the first dealer.
		if(selectedDealerIndex > dealerCount - 1){
			selectedDealerIndex = 0;
		}

		int itemW = backFrameSelected.width;
		int itemH = backFrameSelected.height;
		int itemOffset = 5;
		int scrollW = 920;

		// Content width is one slot (item width + 5) per dealer, plus 20 of padding. For example,
		// 6 dealers with 180-wide items give 6 * 185 + 20 = 1130, which is wider than the 920
		// viewport.
		int totalItemW = dealerCount * (itemOffset + itemW) + (itemOffset * 4);

		float scale = 0.75f;

		// With five or fewer dealers the scrollbar is still drawn, but disabled.
		bool isScrollEnable = (dealerCount > 5)? true : false;

		if(!isScrollEnable){
			GUI.enabled = false;
		}
		horizontalScroll(60, 600, avatarScrollBar, scrollW, totalItemW);

		if(!isScrollEnable){
			GUI.enabled = true;
		}

		int dealerThumbnailW = 236;
		int dealerThumbnailH = 528;

		// The outer group clips drawing to the 920-wide viewport. The inner group is shifted left
		// by hSliderValue, so moving the slider scrolls the row.
		GUI.BeginGroup(ScaleRect.scaledRect(60, 160, scrollW, itemH + 140));
		float sliderFillPercent = hSliderValue * (ScaleRect.inverseScaledWidth(avatarScrollBar.horizontalSlider.fixedWidth) / scrollW);
		GUI.BeginGroup(ScaleRect.scaledRect(0- hSliderValue, 0, totalItemW, itemH + 80));
		bool isDealerInTrial = false;
		// Goes from the last dealer to the first, so each slot is drawn over its right-hand
		// neighbour wherever their textures overlap.
		for (int i = dealerCount -1; i >= 0; i--) {
			int dealerItemX = (itemOffset + itemW) * i;
			isDealerInTrial = (isTrialPeriod && isTrialPeriodOfDealer(dealerList[i].name));
			if(isDealerInTrial){
				// Reloads the banner texture from Resources for every dealer on every GUI event,
				// choosing the trial or the price image.
				priceBanner = Resources.Load("Avatar_Images/trial") as Texture2D;
			}else{
				priceBanner = Resources.Load("Avatar_Images/price") as Texture2D;
			}

			if(i == selectedDealerIndex){
				GUI.DrawTexture(ScaleRect.scaledRect(dealerItemX, 30, itemW, itemH), backFrameSelected);
			}else{
				GUI.DrawTexture(ScaleRect.scaledRect(dealerItemX, 30, itemW, itemH), backFrameUnSelected);
			}
			// Badge precedence: free, then purchased, otherwise a price banner. Only a dealer that
			// is not in trial gets its price text.
			if(dealerList[i].isFree){
				GUI.DrawTexture(ScaleRect.scaledRect(dealerItemX + (itemW - freeText.width) - 10, 60 + (purchasedText.height - freeText.height) / 2, freeText.width, freeText.height), freeText);
			}else if(dealerList[i].isPurchased){
				GUI.DrawTexture(ScaleRect.scaledRect(dealerItemX + (itemW - purchasedText.width) - 10, 60, purchasedText.width, purchasedText.height), purchasedText);
			}else if(!dealerList[i].isFree &&  !dealerList[i].isPurchased){
				GUI.DrawTexture(ScaleRect.scaledRect(dealerItemX + dealerThumbnailW - priceBanner.width - itemOffset * 2, 20, priceBanner.width, priceBanner.height), priceBanner); 
				commonButtonStyle.normal.background = null;           			
				commonButtonStyle.normal.textColor = Color.black;
				commonButtonStyle.fontSize = 24;
				if(!isDealerInTrial){
					GUI.Label(ScaleRect.scaledRect(dealerItemX + dealerThumbnailW - priceBanner.width - itemOffset * 2, 20, priceBanner.width, priceBanner.height), dealerList[i].price + string.Empty + CENT, commonButtonStyle);
				}
			}
			// A dealer is shown with its own picture only when the dictionary for its gender has
			// an entry for its name. Otherwise a blank avatar of that gender is shown with a
			// "Coming Soon!" caption.
			if(((dealerList[i].isMale == false) && femaleDealers.ContainsKey(dealerList[i].name)) 
				|| ((dealerList[i].isMale == true) && maleDealers.ContainsKey(dealerList[i].name))){
				Texture2D avtarTexture = null;
				if(dealerList[i].isMale == false){
					avtarTexture = femaleDealers[dealerList[i].name];
				}else {
					avtarTexture = maleDealers[dealerList[i].name];
				}
				GUI.DrawTexture(ScaleRect.scaledRect(dealerItemX, 0, avtarTexture.width * scale, avtarTexture.height * scale), avtarTexture);
			}else{
				if(dealerList[i].isMale){
					playerAvatar = Resources.Load("Avatar_Images/Avatar_Blank_M") as Texture2D;
				}else{
					playerAvatar = Resources.Load("Avatar_Images/Avatar_Blank_F") as Texture2D;
				}
				GUI.DrawTexture(ScaleRect.scaledRect(dealerItemX + (itemW - dealerThumbnailW)/2, 50, dealerThumbnailW, dealerThumbnailH), playerAvatar);
				drawTitleText(Color.white, Color.black, 36, dealerItemX + 40, 150, 80, 50, "Coming");
				drawTitleText(Color.white, Color.black, 36, dealerItemX + 40, 185, 80, 50, "Soon!");
			}
			// An invisible button over the whole slot makes a click anywhere on a dealer select
			// it.
			if(GUI.Button(ScaleRect.scaledRect(dealerItemX, 20, itemW, itemH), string.Empty, new GUIStyle())){
				selectedDealerIndex = i;
			}
			commonButtonStyle.normal.background = avatarNameLabel;
			commonButtonStyle.fontSize = 30;
			commonButtonStyle.normal.textColor = Color.black;
			// The name plate is centred under the slot and its label is translated through
			// getString. A dealer without a name gets no text.
			if(dealerList[i].name != null){
				GUI.Label(ScaleRect.scaledRect(dealerItemX + (itemW - avatarNameLabel.width)/2, itemH + avatarNameLabel.height/2, avatarNameLabel.width, avatarNameLabel.height), getString(dealerList[i].name, preferedLanguage), commonButtonStyle);
			}
		}
		// Both groups are closed in reverse order of opening, as Unity's GUI requires for nested
		// groups.
		GUI.EndGroup();
		GUI.EndGroup();
		commonClickButtonStyle.normal.background = selectBtnNormal;
		commonClickButtonStyle.active.background = selectBtnActive;
		commonClickButtonStyle.fontSize = 30;
		commonClickButtonStyle.normal.textColor = Color.black;
		commonClickButtonStyle.active.textColor = Color.black;
		// Works out the trial state again for the selected dealer, because the loop variable held
		// the value for the last slot drawn, index 0.
		isDealerInTrial = (isTrialPeriod && isTrialPeriodOfDealer(dealerList[selectedDealerIndex].name));
		if(!dealerList[selectedDealerIndex].isFree && !dealerList[selectedDealerIndex].isPurchased && !isDealerInTrial){
			if(GUI.Button(ScaleRect.scaledRect(560, 680, selectBtnNormal.width, selectBtnNormal.height), getString("Purchase", preferedLanguage), commonClickButtonStyle)) {
				// The store product id is purchaseIdPre followed by the dealer's name in lower
				// case, and it is passed to GoogleIAB.purchaseProduct.
				string purchaseId = purchaseIdPre + dealerList[selectedDealerIndex].name.ToLower();

				GoogleIAB.purchaseProduct(purchaseId);
			}
		}else{
			if(GUI.Button(ScaleRect.scaledRect(560, 680, selectBtnNormal.width, selectBtnNormal.height), getString("Select", preferedLanguage), commonClickButtonStyle)) {
				// Marks the dealer as a trial dealer only if it is in trial and neither free nor
				// purchased.
				isTrialDealer = isDealerInTrial && (!dealerList[selectedDealerIndex].isFree && !dealerList[selectedDealerIndex].isPurchased);
				// Sends the chosen dealer's id to the server as a JSON object with the key
				// avtarId.
				Poller.sendMesg("set dealer avtar","{\"avtarId\":\""+dealerList[selectedDealerIndex].dealerId+"\"}");
				hSliderValue = 0.0f;
				//Ask to select poker face if not selected at this point.
				if(sessionDetail.playerAvtarId > -2){
					currentGUIMethod = CreateLobbyUI;
				}else{
					currentGUIMethod = MalePokerFace;
				}
			}
		}
	}
}
