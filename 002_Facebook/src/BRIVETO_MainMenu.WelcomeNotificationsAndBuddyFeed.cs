/*
 * Draws several menu screens with Unity's immediate-mode GUI: welcome and dealer greetings, a
 * notification popup, a Facebook-save notice, a reconnect prompt, avatar selection and the Poker
 * Social buddy feed. Each screen method redraws its whole screen on every GUI pass and lazily
 * loads its textures when a key texture field is still null. A screen changes by assigning another
 * method to currentGUIMethod, and some screens return by restoring previousMethod. All screens
 * restyle the shared commonButtonStyle and commonClickButtonStyle before each draw, because
 * whatever a screen leaves set carries over to the next control and the next screen. Server
 * actions go out through Poller.sendMesg as small JSON strings.
 */
#define DEBUG
using UnityEngine;
using System.Collections.Generic;

public partial class BRIVETO_MainMenu : MonoBehaviour {

	#region WelcomeScreen
	/// <summary>
	/// Shown after first login. The board is centred horizontally at a fixed y of 80, and a group
	/// with the same rect makes every later position relative to the board. For example, with a
	/// SCREEN_WIDTH of 1024 the board starts at x = (1024 - 750) / 2 = 137 after integer division.
	/// </summary>
	public void WelcomeScreen()
	{
		// Either texture being null means the welcome images have not been loaded yet. The load
		// runs on the first pass and is skipped once both are set.
		if (whiteBoard == null || playerProfileImage == null) {
				loadWelcomeImages();
		}
		commonBGTexture = commonLobbyBG;
		
		int whiteBoardWidth=750;
		int whiteBoardHeight=540;
		GUI.DrawTexture(ScaleRect.scaledRect(((SCREEN_WIDTH-whiteBoardWidth)/2),80,whiteBoardWidth,whiteBoardHeight),whiteBoard);
		drawTitleText(Color.white,Color.black,50,385,150,260,60,"Welcome");

		GUI.BeginGroup(ScaleRect.scaledRect(((SCREEN_WIDTH-whiteBoardWidth)/2),80,whiteBoardWidth,whiteBoardHeight));
		
	
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.fontSize = 30;

		// The frame label is drawn after the profile image and about 10 units larger on each side,
		// so the frame overlays the picture's edges.
		GUI.DrawTexture(ScaleRect.scaledRect(75,75,163,176),playerProfileImage);
		commonButtonStyle.normal.background =framePokerFace;
		GUI.Label(ScaleRect.scaledRect(65,65,183,195),"",commonButtonStyle);


		// Clearing the frame background is needed because the same style is reused for the text
		// labels below, which would otherwise repeat the frame texture.
		commonButtonStyle.normal.background =null;
		GUI.Label(ScaleRect.scaledRect(0,195,whiteBoardWidth,40),getString("200 Coins", preferedLanguage), commonButtonStyle);


		GUI.Label(ScaleRect.scaledRect(0,265,whiteBoardWidth,40),getString("Welcome bonus coin being awarded", preferedLanguage), commonButtonStyle);
		GUI.Label(ScaleRect.scaledRect(0,335,whiteBoardWidth,40),getString("Collect special bonus every 4 hours", preferedLanguage), commonButtonStyle);

		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.fontSize = 30;
		// The button is centred inside the group, so (750 - 170) / 2 = 290 is its x within the
		// board.
		int redButtonWidth=170;
		if(GUI.Button(ScaleRect.scaledRect(((whiteBoardWidth-redButtonWidth)/2),400,redButtonWidth,redButtonNormal.height), getString("Play Now", preferedLanguage), commonClickButtonStyle)){
			nextAvatarSelectionScreen();
		}

		GUI.EndGroup();
	}
	#endregion

	#region Dealer welcome

	/// <summary>
	/// The board is centred on both axes, unlike the welcome screen, which sits at a fixed y.
	/// </summary>
	public void WelcomeByDealer()
	{
		
		if (whiteBoard == null || textField == null) {
			loadWelcomeByDealerImages();
		}
		commonBGTexture = commonLobbyBG;
		
		int whiteBoardWidth=815;
		int whiteBoardHeight=600;
		GUI.DrawTexture(ScaleRect.scaledRect(((SCREEN_WIDTH-whiteBoardWidth)/2),((SCREEN_HEIGHT-whiteBoardHeight)/2),whiteBoardWidth,whiteBoardHeight),whiteBoard);
		
		
		
		GUI.BeginGroup(ScaleRect.scaledRect(((SCREEN_WIDTH-whiteBoardWidth)/2),((SCREEN_HEIGHT-whiteBoardHeight)/2),whiteBoardWidth,whiteBoardHeight));
		
		commonButtonStyle.normal.background =framePokerFace;
		GUI.Label(ScaleRect.scaledRect(25,110,183,195),"",commonButtonStyle);
		
		drawTitleText(Color.white,Color.black,42,20,35,570,60,"Welcome to Vegas Poker");
		
		commonButtonStyle.normal.textColor=Color.black;
		// Font sizes here scale with the screen height through ScaleRect and fontScale, whereas
		// most other screens in this class use fixed sizes.
		commonButtonStyle.fontSize = (int)ScaleRect.scaledHeight(18*fontScale);
		GUI.Label(ScaleRect.scaledRect(210,105,310,30),getString("I will be your host for the evening", preferedLanguage), commonButtonStyle);
		
		// The text-field texture is drawn as an empty label, and the text area then goes on top of
		// it with no background and a 10-unit inset.
		commonButtonStyle.normal.background = textField;
		GUI.Label(ScaleRect.scaledRect(20,155,textField.width,textField.height),"", commonButtonStyle);
		commonButtonStyle.normal.background = null;
		commonButtonStyle.fontSize = (int)ScaleRect.scaledHeight(16*fontScale);	
		GUI.TextArea(ScaleRect.scaledRect(30,155,textField.width-20,textField.height),getString("You can change your dealer before entering the game\nYou can change your dealer from setting as well\nGet more details on your dealer avatar from setting menu", preferedLanguage), commonButtonStyle);
		
		
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.fontSize = (int)ScaleRect.scaledHeight(18*fontScale);
		if(GUI.Button(ScaleRect.scaledRect(225-redSmallButtonWidth*posScaleW,345-redButtonMediumHeight*posScaleH,redSmallButtonWidth*scaleW,redButtonMediumHeight*scaleH ), getString("Play Now", preferedLanguage), commonClickButtonStyle)){
		}
		GUI.EndGroup();
	}
	#endregion
	#region NotificationPopUp
	/// <summary>
	/// The title and message come from the notificationMessageTitle and notificationMessage fields,
	/// which must be set before this screen is made current. The parameter is not read.
	/// </summary>
	public void notificationPopUp(int i) {
		
		if (whiteBoard == null || logoImage == null) {
			loadNotificationPopUpImages();
		}
		
		commonBGTexture = commonLobbyBG;
		
		int whiteBoardWidth=800;
		int whiteBoardHeight=600;
		GUI.DrawTexture(ScaleRect.scaledRect((SCREEN_WIDTH - whiteBoardWidth)/2,(SCREEN_HEIGHT - whiteBoardHeight)/2,whiteBoardWidth,whiteBoardHeight),whiteBoard);
		
		GUI.BeginGroup(ScaleRect.scaledRect((SCREEN_WIDTH - whiteBoardWidth)/2,(SCREEN_HEIGHT - whiteBoardHeight)/2,whiteBoardWidth,whiteBoardHeight));
		
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonButtonStyle.normal.textColor = Color.black;
		// The title is optional: when it is null, only the message is drawn.
		if(this.notificationMessageTitle != null){
			commonButtonStyle.fontSize = 40;
			GUI.Label(ScaleRect.scaledRect(100,100,whiteBoardWidth-200,100),getString(notificationMessageTitle, preferedLanguage),commonButtonStyle);
		}
		
		commonButtonStyle.fontSize = 30;
		
		// Word wrap is turned on only for the long message and turned off again afterwards,
		// because the shared style would otherwise wrap every later label.
		commonButtonStyle.wordWrap = true;
		GUI.Label(ScaleRect.scaledRect(60,100,whiteBoardWidth-120,whiteBoardHeight-200),getString(notificationMessage, preferedLanguage),commonButtonStyle);


		
		commonButtonStyle.wordWrap = false;

		
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.fontSize = 30;
		// The button sits 80 units above the bottom edge of the board, and its height comes from
		// the red button texture.
		if(GUI.Button(ScaleRect.scaledRect((whiteBoardWidth-redMediumButtonWidth)/2,whiteBoardHeight-redButtonNormal.height-80,redMediumButtonWidth,redButtonNormal.height), getString("Ok", preferedLanguage), commonClickButtonStyle)){
			
			// Clearing the title stops a later popup that sets only a message from showing this
			// stale title. The screen then returns to whichever screen was recorded as
			// previousMethod.
			notificationMessageTitle = null;
			currentGUIMethod = this.previousMethod;
			
		}
		
		GUI.EndGroup();
		
		
	}
	#endregion

	#region Player Deatil
	/// <summary>
	/// Uses the same board size and textures as the notification popup, with a fixed text in place
	/// of the notification fields.
	/// </summary>
	public void newFacebookPopup()
	{
		if (whiteBoard == null || logoImage == null) {
				loadNotificationPopUpImages();
		}
		
		commonBGTexture = commonLobbyBG;
		
		int whiteBoardWidth=800;
		int whiteBoardHeight=600;
		GUI.DrawTexture(ScaleRect.scaledRect((SCREEN_WIDTH - whiteBoardWidth)/2,(SCREEN_HEIGHT - whiteBoardHeight)/2,whiteBoardWidth,whiteBoardHeight),whiteBoard);
		
		
		GUI.BeginGroup(ScaleRect.scaledRect((SCREEN_WIDTH - whiteBoardWidth)/2,(SCREEN_HEIGHT - whiteBoardHeight)/2,whiteBoardWidth,whiteBoardHeight));
		
		string temp="Your current Guest account game data will now be saved via facebook meaning you can continue your game on any device or any platform via your facebook account";
		
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.fontSize = 30;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonButtonStyle.wordWrap = true;
		GUI.Label(ScaleRect.scaledRect(100,0,whiteBoardWidth-200,whiteBoardHeight-100),getString(temp,preferedLanguage),commonButtonStyle);
		commonButtonStyle.wordWrap = false;
		
		
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.fontSize = 30;
		if(GUI.Button(ScaleRect.scaledRect((whiteBoardWidth-redMediumButtonWidth)/2,whiteBoardHeight-redButtonNormal.height-80,redMediumButtonWidth,redButtonNormal.height), getString("Continue", preferedLanguage), commonClickButtonStyle)){
			// The next screen depends on the session: first-time players go to FirstTimeWelcome,
			// and returning players go to WelcomeBack.
			if(sessionDetail.firstTimeLogin){
				currentGUIMethod = new GUIMethod (this.FirstTimeWelcome);
			}else{
				currentGUIMethod = new GUIMethod (this.WelcomeBack);
			}
			
		}
		
		GUI.EndGroup();
	}
	#endregion


	#region reconnectScreen
	/// <summary>
	/// The message is reassigned on every pass, so this screen always shows the connectivity text,
	/// whatever notificationMessage held before. The board's size comes from the whiteBoard texture
	/// itself instead of fixed numbers.
	/// </summary>
	public void reconnectScreen(int i) {
		
		if (whiteBoard == null || logoImage == null) {
			loadNotificationPopUpImages();
		}
		notificationMessage = "Unable to connect to server\nPlease check your internet connectivity";
		commonBGTexture = commonLobbyBG;
		
		
		GUI.DrawTexture(ScaleRect.scaledRect((SCREEN_WIDTH - whiteBoard.width)/2,(SCREEN_HEIGHT - whiteBoard.height)/2,whiteBoard.width,whiteBoard.height),whiteBoard);
		
		
		GUI.BeginGroup(ScaleRect.scaledRect((SCREEN_WIDTH - whiteBoard.width)/2,(SCREEN_HEIGHT - whiteBoard.height)/2,whiteBoard.width,whiteBoard.height));
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.fontSize = 30;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonButtonStyle.wordWrap = true;
		GUI.Label(ScaleRect.scaledRect(50,0,whiteBoard.width-100,300),getString(notificationMessage,preferedLanguage),commonButtonStyle);
		commonButtonStyle.wordWrap = false;	
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.fontSize = 30;
		if(GUI.Button(ScaleRect.scaledRect((whiteBoard.width-redMediumButtonWidth)/2,360,redMediumButtonWidth,redButtonNormal.height), getString("Reconnect", preferedLanguage), commonClickButtonStyle)){
			
			// Resetting loginAttempt and closing the socket puts the connection back in its start
			// state before a new login.
			loginAttempt = 0;
			Poller.closeSocket ();
			
			// Invoke calls doLogin by name after 0.01 seconds, so the login runs after this GUI
			// pass instead of inside it.
			Invoke ("doLogin", 0.01f);
			
		}
		
		
				GUI.EndGroup();
	}
	#endregion

	
	#region AvatarSelection

	/// <summary>
	/// The group is placed at a fixed 210,155 and takes its size from the whiteBoard texture. The
	/// back button is drawn after EndGroup, so its position is in screen coordinates.
	/// </summary>
	public void AvatarSelectionPage()
	{
		if (this.avatarSelectionBackBtnNormal == null || whiteBoard == null) {
			loadAvatarSelectionImages();
		}
		
		commonBGTexture = commonLobbyBG;
		
		GUI.BeginGroup(ScaleRect.scaledRect(210,155,whiteBoard.width,whiteBoard.height));
		
		drawTitleText(Color.white,Color.black,48,40,35,570,60,"Select Avatar");
		
		GUI.DrawTexture(ScaleRect.scaledRect(35,120,163,176),playerProfileImage);
		commonButtonStyle.normal.background =framePokerFace;
		GUI.Label(ScaleRect.scaledRect(25,110,183,195),"",commonButtonStyle);
		
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.fontSize = (int)ScaleRect.scaledHeight(22*fontScale);
		commonButtonStyle.normal.background = null;
		GUI.Label(ScaleRect.scaledRect(210,190,340,30),getString("Please select an avatar", preferedLanguage), commonButtonStyle);
		
		
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.fontSize = (int)ScaleRect.scaledHeight(18*fontScale);
		// Both buttons subtract a scaled button size from their base position, which shifts them
		// by the button's own size as the screen scales.
		if(GUI.Button(ScaleRect.scaledRect(50-redSmallButtonWidth*posScaleW,315-redButtonMediumHeight*posScaleH,redSmallButtonWidth*scaleW,redButtonMediumHeight*scaleH), getString("Player", preferedLanguage), commonClickButtonStyle)){
			currentGUIMethod = new GUIMethod (this.MalePokerFace);
		}
		if(GUI.Button(ScaleRect.scaledRect(410-redSmallButtonWidth*posScaleW,315-redButtonMediumHeight*posScaleH,redSmallButtonWidth*scaleW,redButtonMediumHeight*scaleH), getString("Dealer", preferedLanguage), commonClickButtonStyle)){
			
			currentGUIMethod = new GUIMethod (this.MaleDealerAvatar);
			
		}
		
		
		GUI.EndGroup();
		
		
		commonClickButtonStyle.normal.background = avatarSelectionBackBtnNormal;
		commonClickButtonStyle.active.background = avatarSelectionBackBtnActive;
		
		// Delegate equality compares the target and the method, so this is true only when the
		// previous screen was this object's CreateLobbyUI. The unbraced nested if means the back
		// button is drawn only in that case.
		if(previousMethod == new GUIMethod(this.CreateLobbyUI))
		if(GUI.Button(ScaleRect.scaledRect(10,690,avatarSelectionBackBtnNormal.width,avatarSelectionBackBtnNormal.height),"",commonClickButtonStyle))
		{
			currentGUIMethod = new GUIMethod (this.CreateLobbyUI);
		}
	}
	public void FemalePokerFace()
	{
	
	}
	/// <summary>
	/// Shows the male dealer list. The female screen below mirrors it with dealerList and a Male
	/// toggle.
	/// </summary>
	public void MaleDealerAvatar()
	{
		// The slider width is set only in the same branch that loads the images, so it is applied
		// once, when the textures are first needed.
		if (this.Paid_Avatar_Player == null) {
			loadDealerAvatarSelectionImages();
			avatarScrollBar.horizontalSlider.fixedWidth = 890;
		}
		
		commonBGTexture=commonLobbyBG;
		commonButtonStyle.normal.background=Paid_Avatar_Player;
		GUI.Label(ScaleRect.scaledRect(0,125,Paid_Avatar_Player.width,Paid_Avatar_Player.height),"",commonButtonStyle);
		this.drawDealerAvtarList(this.maleDealerList);
		
		commonClickButtonStyle.normal.background=avatarSelectionBackBtnNormal;
		commonClickButtonStyle.active.background=avatarSelectionBackBtnActive;
		if(GUI.Button(ScaleRect.scaledRect(40,680,avatarSelectionBackBtnNormal.width,avatarSelectionBackBtnNormal.height),getString("Skip", preferedLanguage),commonClickButtonStyle))
		{
			// A player avatar id of -2 sends Skip to the avatar screen MalePokerFace. Any other id
			// returns to the lobby.
			if (sessionDetail.playerAvtarId != -2) {// because -2 is forcibaly set 
				currentGUIMethod = new GUIMethod(this.CreateLobbyUI);
			} else {
				currentGUIMethod = new GUIMethod(this.MalePokerFace);
			}
			// Both dealer screens write hSliderValue, so it is zeroed on every switch away from
			// them.
			this.hSliderValue=0.0f;
		}
		
		commonClickButtonStyle.normal.background=selectBtnNormal;
		commonClickButtonStyle.active.background=selectBtnActive;
		commonClickButtonStyle.normal.textColor=Color.black;
		commonClickButtonStyle.active.textColor=Color.black;
		// The toggle button flips to the female list and starts its slider at zero.
		if(GUI.Button(ScaleRect.scaledRect(815,680,175,selectBtnNormal.height),getString("Female", preferedLanguage),commonClickButtonStyle))
		{
			this.hSliderValue=0.0f;
			currentGUIMethod = new GUIMethod(this.FemaleDealerAvatar);
		}
		
		
	}
	public void FemaleDealerAvatar()
	{
		if (this.Paid_Avatar_Player == null) {
			loadDealerAvatarSelectionImages();
			avatarScrollBar.horizontalSlider.fixedWidth = 890;
		}
		
		commonBGTexture=commonLobbyBG;
		
		commonButtonStyle.normal.background=Paid_Avatar_Player;
		GUI.Label(ScaleRect.scaledRect(0,125,Paid_Avatar_Player.width,Paid_Avatar_Player.height),"",commonButtonStyle);
		this.drawDealerAvtarList(this.dealerList);
		
		commonClickButtonStyle.normal.background=avatarSelectionBackBtnNormal;
		commonClickButtonStyle.active.background=avatarSelectionBackBtnActive;
		if(GUI.Button(ScaleRect.scaledRect(40,680,avatarSelectionBackBtnNormal.width,avatarSelectionBackBtnNormal.height),getString("Skip", preferedLanguage),commonClickButtonStyle))
		{
			if (sessionDetail.playerAvtarId != -2) {// because -2 is forcibaly set 
				currentGUIMethod = new GUIMethod(this.CreateLobbyUI);
			} else {
				currentGUIMethod = new GUIMethod(this.MalePokerFace);
			}
			this.hSliderValue=0.0f;
		}
		
		commonClickButtonStyle.normal.background=selectBtnNormal;
		commonClickButtonStyle.active.background=selectBtnActive;
		commonClickButtonStyle.normal.textColor=Color.black;
		commonClickButtonStyle.active.textColor=Color.black;
		if(GUI.Button(ScaleRect.scaledRect(815,680,175,selectBtnNormal.height),getString("Male", preferedLanguage),commonClickButtonStyle))
		{
			this.hSliderValue=0.0f;
			currentGUIMethod = new GUIMethod(this.MaleDealerAvatar);
		}
		
		
	}

	public void MalePokerFace()
	{
		
	}
	/// <summary>
	/// Tells the server which avatar was picked and then returns to the lobby. The index goes in as
	/// a quoted string, so index 3 sends {"avtarId":"3"}.
	/// </summary>
	private void pokerFaceSelected(int index)
	{
		Poller.sendMesg ("set player avtar", "{\"avtarId\":\""+index+"\"}");
		this.hSliderValue=0.0f;
		currentGUIMethod = new GUIMethod (this.CreateLobbyUI);
		
	}
	#endregion

	#region BuddyFeed
	/// <summary>
	/// The Buddy Feed tab of Poker Social. It draws a popup with tab buttons and then a scrollable
	/// list of feed rows, each with an avatar, a text line and a Hide button.
	/// </summary>
	public void PokerSocial_BuddyFeed()
	{
		
		if (this.pokerSocialPopUpBG == null){
			this.loadPokerSocialImages();
		}

		commonBGTexture = commonLobbyBG;
		
		drawTitleTextWithBGEffect(54,0,20,SCREEN_WIDTH,60,"Poker Social");
		
		// The outer group is widened by the close button's width so the close button can sit at
		// the popup's right edge without being clipped.
		GUI.BeginGroup (ScaleRect.scaledRect ((SCREEN_WIDTH - pokerSocialPopUpBG.width) / 2, 125, pokerSocialPopUpBG.width+closePopUpNormal.width, pokerSocialPopUpBG.height));
	
		GUI.DrawTexture(ScaleRect.scaledRect(0,0, pokerSocialPopUpBG.width,pokerSocialPopUpBG.height),pokerSocialPopUpBG);
		commonClickButtonStyle.normal.background =closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		if (GUI.Button (ScaleRect.scaledRect(pokerSocialPopUpBG.width-closePopUpNormal.width, 40, closePopUpNormal.width,closePopUpNormal.height), "", commonClickButtonStyle))
		{
			currentGUIMethod = new GUIMethod (this.CreateLobbyUI);
		}
		
		// An empty GUIStyle draws nothing, so this is an invisible 93 by 87 hit area around the
		// close button. It goes back to previousMethod instead of the lobby.
		if (GUI.Button (ScaleRect.scaledRect(pokerSocialPopUpBG.width-(closePopUpNormal.width)-10, 30, 93, 87), "", new GUIStyle()))
		{
			currentGUIMethod = this.previousMethod;
		}
		

		commonClickButtonStyle.fontSize = 26;
		commonClickButtonStyle.normal.textColor=Color.black;
		commonClickButtonStyle.active.textColor = Color.black;
		
		commonClickButtonStyle.normal.background = whiteTabBtnNormal;
		commonClickButtonStyle.active.background = whiteTabBtnActive;

		// One set of label rectangle variables is reused for all three tabs, with only x and width
		// changed between them. Buddy Feed is a plain label because it is the current tab, while
		// the other two tabs are buttons that fetch their data.
		float labelX=209;
		float labelY=45;

		float labelWidth=159;
		float labelHeight=36;
		
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.fontSize = 26;
		if (GUI.Button (ScaleRect.scaledRect(labelX,labelY,labelWidth,labelHeight), getString("Leaderboard", preferedLanguage), commonClickButtonStyle))
		{
			this.getLeaderBoard();
		}
		
		labelX=50;
		labelWidth=156;
		GUI.Label (ScaleRect.scaledRect(labelX,labelY,labelWidth,labelHeight), getString("Buddy Feed", preferedLanguage), commonButtonStyle);

		labelX=375;
		if (GUI.Button (ScaleRect.scaledRect(labelX,labelY,labelWidth,labelHeight), getString("Gifts", preferedLanguage), commonClickButtonStyle))
		{
			this.getChipGifts();
		}		



		// A null or empty feed shows a message and returns early. Only the outer group is open at
		// that point, so a single EndGroup balances it.
		if(buddyFeeds==null || buddyFeeds.Count==0){
			commonButtonStyle.normal.background = null;
			commonButtonStyle.normal.textColor=Color.white;
			GUI.Label(ScaleRect.scaledRect(0,0,pokerSocialPopUpBG.width,pokerSocialPopUpBG.height),getString("You have no buddy feed", preferedLanguage), commonButtonStyle);
			GUI.EndGroup();
			return;
		}
		
		int tableCount=(int)buddyFeeds.Count;
		
		// At most four rows fit in the visible window. When the feed has four rows or fewer,
		// GUI.enabled is false while the scrollbar is drawn, which disables it, and is turned back
		// on for the rows.
		int NUM_ELEMENTS_LEADERBORD = 4;
		if(NUM_ELEMENTS_LEADERBORD < tableCount)
		{
			
		}
		else
		{
			GUI.enabled=false;
		}
		
		// Each row takes the background texture's height, and the pane is 6 shorter, leaving a
		// 6-unit gap. For example, with a texture 100 high and 6 rows, the window is 400, the
		// content is 600 and the scroll range is 200. With four or fewer rows the range is zero or
		// negative.
		int spacer = 6 ; 
		int paneWidth = leaderboardTitleInfoBG.width;
		int paneHeight = leaderboardTitleInfoBG.height - spacer;
		int wndHeight = (paneHeight + spacer) * NUM_ELEMENTS_LEADERBORD;
		float scrollAreaHeight = (paneHeight + spacer) * tableCount - wndHeight;
		
		// The returned scroll value moves the content group upward by that amount inside the
		// fixed-height window, which clips whatever falls outside it.
		float vValue = verticalScroll(75+paneWidth,120, scrollAreaHeight, 400,avatarScrollBar); 
		
		
		if(NUM_ELEMENTS_LEADERBORD < tableCount)
		{
			
		}
		else
		{
			GUI.enabled=true;
		}
		
		// Groups opened here: the visible window, then the scrolled content, then one group per
		// row inside the loop. The three EndGroups after the loop close the content, the window
		// and the popup.
		GUI.BeginGroup (ScaleRect.scaledRect (70, 110, paneWidth, wndHeight));
		
		
		GUI.BeginGroup (ScaleRect.scaledRect (0, 0-vValue, paneWidth, (paneHeight + spacer) * tableCount));
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.fontSize = 30;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;

		for(int i=0; i<tableCount;i++){
			commonButtonStyle.normal.background = null;
			GUI.BeginGroup(ScaleRect.scaledRect(0,(paneHeight + spacer)*i,paneWidth,paneHeight+spacer));
			
			GUI.DrawTexture(ScaleRect.scaledRect(0,0,paneWidth,paneHeight),leaderboardTitleInfoBG);
			// Until a buddy's face is in the pokerFaces cache, the default profile texture is
			// drawn, and loadBuddyPokerFace is started with the user, avatar and Facebook ids.
			// When pokerFaces itself is null, the default is drawn and no load starts.
			Texture2D aApayar = defaultPlayerProfile;
			
			if (pokerFaces != null && pokerFaces.ContainsKey(buddyFeeds[i].userId)) {
				aApayar = pokerFaces[buddyFeeds[i].userId];
			}
			else if (pokerFaces!=null && !pokerFaces.ContainsKey(buddyFeeds[i].userId)) {
				StartCoroutine(loadBuddyPokerFace(buddyFeeds[i].userId,buddyFeeds[i].playerAvtarId,buddyFeeds[i].facebookId));
			}
		GUI.DrawTexture(ScaleRect.scaledRect(0,0,94,paneHeight),aApayar);
		
		commonButtonStyle.normal.background = framePokerFace;
		GUI.Label(ScaleRect.scaledRect(-4,-4,102,paneHeight+8),"",commonButtonStyle);

		commonButtonStyle.normal.background = null;
		commonButtonStyle.normal.textColor=Color.black;
			commonButtonStyle.wordWrap = true;
			commonButtonStyle.fontSize = 20;
			commonButtonStyle.alignment = TextAnchor.UpperLeft;
			// The text is wrapped within a 380-wide area to the right of the 94-wide avatar, with
			// 10 units of top padding.
			GUI.Label(ScaleRect.scaledRect(100,10,380,paneHeight+spacer-20),getBuddyFeedText(buddyFeeds[i]),commonButtonStyle);
			commonButtonStyle.wordWrap = false;
		
		//Hide Buddy Feed button
		
		commonClickButtonStyle.normal.background = sendButtonNormal;
		commonClickButtonStyle.active.background = sendButtonActive;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.black;
		commonClickButtonStyle.fontSize = 26;
			if(GUI.Button(ScaleRect.scaledRect(paneWidth-sendButtonNormal.width-10,35,sendButtonNormal.width,sendButtonNormal.height),getString("Hide", preferedLanguage),commonClickButtonStyle)){

			// Hide only sends the delete message with the feed id quoted as a string. The row
			// stays in buddyFeeds here.
			Poller.sendMesg ("delete buddy feed","{\"feedId\":\""+buddyFeeds[i].feedId+"\"}");
		}
		
		GUI.EndGroup();
		}
		GUI.EndGroup();
		GUI.EndGroup();
		GUI.EndGroup();
		
	}
	
	/// <summary>
	/// Builds the feed text as the shortened user name plus a phrase chosen by feedType, parsing
	/// feed.jsonString with MiniJSON for details. A null feed gives null. A feedType that matches
	/// no case gives only the name and a trailing space.
	/// </summary>
	private string getBuddyFeedText(BuddyFeed feed){
		if(feed== null){
			return null;
		}
		
		string text= limitName(feed.userName, MAX_NAME_LENGTH) + " ";
		switch(feed.feedType){
		case "level unlocked":
		
			LevelUnlocked levelUnlocked =  LevelUnlocked.fromJson( MiniJSON.Json.Deserialize(feed.jsonString) as Dictionary<string, object>);
			text+= "has unlocked "+ levelUnlocked.levelName +" Level "+ levelUnlocked.levelNo;
			break;
		case "new high score":
			Dictionary<string,object> data = MiniJSON.Json.Deserialize(feed.jsonString) as Dictionary<string, object>;
			text+= "has a new high score " + data["biggestPotWon"];
		 	break;
		case "new accomplishments":
			
			NewAccomplishments newAchievements = NewAccomplishments.fromJson(MiniJSON.Json.Deserialize(feed.jsonString) as Dictionary<string, object>);
			text+= " achieved ";
			// The accomplishment names are joined with commas, and the last one ends with a
			// period, so names A and B produce "A,B.".
			for(int i=0; i< newAchievements.newAccomplishments.Length ; i++){
				if(i == newAchievements.newAccomplishments.Length-1){
				 	text+= newAchievements.newAccomplishments[i].name + ".";
				}else{
					text+= newAchievements.newAccomplishments[i].name + ",";
				}
			}
			
			break;
		case "sent gift":
			GiftDetail giftDetail = GiftDetail.fromJson(MiniJSON.Json.Deserialize(feed.jsonString) as Dictionary<string, object>);
			text += "sent chip gift to " + giftDetail.toUserName;
			break;
		case "received gift ":
			giftDetail = GiftDetail.fromJson(MiniJSON.Json.Deserialize(feed.jsonString) as Dictionary<string, object>);
			text += "recieved gift from " + giftDetail.fromUserName;
			break;
		}
		return text;
	}


	/// <summary>
	/// Logs an analytics event built from the window name and the send-gift key, then sends the
	/// feed id and recipient as a JSON-serialized SendChipGift through LitJson.
	/// </summary>
	private void sendChipGifts(long buddyFeedId, string toUserId){
		FlurryEvent.logEvent(FlurryEvent.windowName+FlurryEvent.SEND_CHIP_GIFT);
		
		Poller.sendMesg ("send chip gift", LitJson.JsonMapper.ToJson (new SendChipGift (buddyFeedId, toUserId)));
	}

	#endregion

}
