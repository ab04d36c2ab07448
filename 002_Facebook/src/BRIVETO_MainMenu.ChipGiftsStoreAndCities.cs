/*
 * Draws several main-menu popups with Unity's immediate-mode GUI: a tabbed list of chip gifts or
 * buddy feeds, a chip-package purchase list, a casino/city selection screen and a credits panel.
 * Each draw method runs on every GUI pass while it is assigned to currentGUIMethod, and buttons
 * change screens by reassigning that delegate, with previousMethod holding a screen to return to.
 * Two shared style objects, commonButtonStyle and commonClickButtonStyle, are reconfigured before
 * each widget, so every method sets the style fields it relies on. BeginGroup/BeginScrollView
 * calls must be matched by End calls within the same pass, which is why early exits close the open
 * group first.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public partial class BRIVETO_MainMenu : MonoBehaviour
{
    /// <summary>
    /// Picks its data source from isChipGift (chipGift or buddyFeeds), lays the rows out in a
    /// scroll view only when there are more than six, and sends a server message for the row's
    /// button. Switching tabs flips isChipGift, requests the other list, and ends this pass early.
    /// </summary>
    public void createChipGiftBuddyFeedUI()
    {		
        loadPokerSocialImages();
		
		int rowWidth = rowBG.width;
		int rowHeight = rowBG.height;
		int extraWidth = 0;
		// The starting value of 12 is always replaced by the count of whichever list is active.
		int matchCount = 12;
		if(isChipGift)
			matchCount = chipGift.Count;
		else
			matchCount = buddyFeeds.Count;
		int scrollWidth = 40;
		int maxVisibleRows = 6;
		// For example 7 items with 6 visible rows turns scrolling on; 6 or fewer are drawn in a
		// plain group.
		bool needScrolling = maxVisibleRows < matchCount;		
		int whiteBoardWidth = whiteBoard.width;
		int whiteBoardHeight = whiteBoard.height;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.alignment=TextAnchor.MiddleLeft;
		commonButtonStyle.fontSize=24;
		commonClickButtonStyle.alignment=TextAnchor.MiddleCenter;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.fontSize=20;
		GUI.BeginGroup(new Rect((SCREEN_WIDTH - whiteBoardWidth)/2, (SCREEN_HEIGHT - whiteBoardHeight)/2, whiteBoardWidth, whiteBoardHeight), whiteBoard);
		GUI.DrawTexture(new Rect(0, 55, pokerSocialPopUpBG.width, pokerSocialPopUpBG.height), pokerSocialPopUpBG);
		GUI.DrawTexture(new Rect(0, 55, heading.width, heading.height), heading);
	//---------------------------------------------- tab buttons	
		int tabButtonWidth =  whiteTabBtnNormal.width;
		int tabButtonHeight =  whiteTabBtnNormal.height;
		int startY = 55;
		int startX = 0;
				
		// The active tab uses the white texture for both normal and pressed states, while the
		// inactive tab gets the grey pair; the second block below mirrors this for the other tab.
		if(isChipGift)
		{
			commonClickButtonStyle.normal.background= whiteTabBtnNormal;
			commonClickButtonStyle.active.background = whiteTabBtnNormal;
		}
		else
		{
			commonClickButtonStyle.normal.background= greyButtonNormal;
			commonClickButtonStyle.active.background = greyButtonActive;	
		}
		
		startX = 3;
		if(GUI.Button(new Rect(startX, startY, tabButtonWidth,tabButtonHeight), getString("CHIP GIFT", preferedLanguage),commonClickButtonStyle ))
		{
			Sound.playCloseButtonClicked();
			if(!isChipGift)
			{
				isChipGift = !isChipGift;
				getChipGifts();
			}
		   GUI.EndGroup();
		   return;		
		}
		
		if(isChipGift)
		{
			commonClickButtonStyle.normal.background= greyButtonNormal;
			commonClickButtonStyle.active.background = greyButtonActive;	
		}
		else
		{
			commonClickButtonStyle.normal.background= whiteTabBtnNormal;
			commonClickButtonStyle.active.background = whiteTabBtnNormal;
		}
		startX = 205;
		if(GUI.Button(new Rect(startX, startY, tabButtonWidth,tabButtonHeight), getString("BUDDY FEEDS", preferedLanguage),commonClickButtonStyle ))
		{
			Sound.playCloseButtonClicked();
			if(isChipGift)
			{
				isChipGift = !isChipGift;
				getBuddyFeeds();
			}
		   GUI.EndGroup();
		   return;
		}
		commonClickButtonStyle.normal.background= redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		// The viewport is always six rows tall; extraWidth is 0, so rows sit directly against each
		// other.
		Rect scrollViewRect = new Rect(0, 100, rowWidth + scrollWidth, maxVisibleRows * (rowHeight + extraWidth));
		Rect scrollArea = new Rect(0, 0, rowWidth, matchCount * (rowHeight + extraWidth));
				
		if (needScrolling)
			scrollPosition = GUI.BeginScrollView(scrollViewRect, scrollPosition, scrollArea, false, true);
		else
			GUI.BeginGroup(scrollViewRect);
			
		
		string name = null;
		int avatarId=-2;
		string FBId=null;
		string buddyUpdate=null;
		string butonText = null;

		// Iterates from the last item to the first so the newest entry ends up on top: with 3
		// items, i = 2 is drawn at y = 0 and i = 0 at y = 2 * rowHeight.
		for (int i = matchCount - 1; i >= 0; i--)
		{
			GUI.BeginGroup(new Rect(0, (matchCount - 1 - i)*(rowHeight + extraWidth), rowWidth, rowHeight));
			// Only even indices get the row background, which gives alternating stripes.
			if(i % 2 == 0)
				GUI.DrawTexture(new Rect((rowWidth - rowBG.width)/2, 0, rowBG.width, rowBG.height), rowBG);
			
			if(isChipGift)
			{
				name = chipGift[i].fromUserName;
				avatarId = chipGift[i].fromPlayerAvtarId;
				FBId = chipGift[i].fromFacebookId;
				buddyUpdate = getString(" sents you ", preferedLanguage)+chipGift[i].amt+ getString(" Chip gifts", preferedLanguage);
				butonText = "Accept";
				// An already accepted gift shows "Accepted" and disables the GUI so its button
				// cannot be pressed; GUI.enabled is reset at the end of every row so the disabled
				// state does not carry over to the next one.
				if(chipGift[i].accepted)
				{
					butonText = "Accepted";
					GUI.enabled = false;
				}
			}
			else
			{
				name = buddyFeeds[i].userName;
				avatarId = buddyFeeds[i].playerAvtarId;
				FBId = buddyFeeds[i].facebookId;
				buddyUpdate = getBuddyFeedText(buddyFeeds[i]);
				butonText = "Hide";
			}
			startX = 50;
			tabButtonWidth = 60;
			tabButtonHeight = 60;
			Texture2D tempTexture = defaultPlayerProfile;
			// An avatarId of 0 or more indexes avatarImages, -1 means a Facebook profile picture,
			// and any other value (the -2 default) keeps defaultPlayerProfile.
			if(avatarId > -1)
			{
				tempTexture = avatarImages[avatarId];
			}
			else if(avatarId == -1)	//fb profile
			{
				string imageUrl = getFBProfilePicURL(FBId);
				// A picture already in friendFaces is drawn at once; otherwise a load coroutine is
				// started unless faceUrls already lists the URL, and the default image is shown
				// until then.
				if((imageUrl != null) && friendFaces != null && friendFaces.ContainsKey(imageUrl))
				{
					tempTexture = friendFaces[imageUrl];
				}						
				else if((imageUrl != null) && (!faceUrls.Contains(imageUrl)))
				{
					StartCoroutine(loadFriendFaces(imageUrl));
				}
			}
			
			GUI.DrawTexture(new Rect(startX, (rowHeight-tabButtonHeight)/2, tabButtonWidth, tabButtonHeight), tempTexture);
			
		//----------------------HIDE--------------BUTTON--------------		
			if(GUI.Button(new Rect(700, (rowHeight - redButtonNormal.height)/2, redButtonNormal.width, redButtonNormal.height),getString(butonText, preferedLanguage),commonClickButtonStyle ))
			{
				Sound.playCloseButtonClicked();
				if(isChipGift)
				{
					// Builds the JSON body by string concatenation, with the id quoted as a string
					// value.
					string sendStr = "{\"chipGiftId\":\""+chipGift[i].chipGiftId+"\"}";
					Poller.sendMesg("accept chip gift", sendStr);
				}
				else
				{
					Poller.sendMesg("delete buddy feed", "{\"feedId\":\""+buddyFeeds[i].feedId+"\"}");
				}
			}		
		//----------------------HIDE--------------BUTTON--------------		
			startX = 165;
			// The name is drawn at size 24 in the top half of the row and the feed text at size 18
			// in the bottom half. Because the style is shared, it is changed just before each
			// label.
			commonButtonStyle.fontSize = 24;
			GUI.Label(new Rect(startX, 0, tabButtonWidth, rowHeight/2), getString(name, preferedLanguage),commonButtonStyle);
			commonButtonStyle.fontSize = 18;
			tabButtonWidth = 520;
			// Word wrap is enabled only for the description and turned off right after, so later
			// labels using the same style stay single-line.
			commonButtonStyle.wordWrap = true;
			GUI.Label(new Rect(startX, rowHeight/2-3, tabButtonWidth, rowHeight/2), getString(buddyUpdate, preferedLanguage),commonButtonStyle);
			commonButtonStyle.wordWrap = false;
			GUI.EndGroup();
			GUI.enabled = true;
		}
		
		if (needScrolling)
		{
			GUI.EndScrollView();
			// Called after the scroll view is closed, with the viewport and the per-row stride.
			detectTouch(scrollViewRect, rowHeight + extraWidth, 0.1f);
		}
		else
			GUI.EndGroup();
		
		GUI.EndGroup();
	
	//-------------------heading------------	
		startX = (SCREEN_WIDTH - titleText.width)/2 - 5;
		startY = 35;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize=20;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment=TextAnchor.MiddleLeft;
		GUI.DrawTexture(new Rect(startX, startY, titleText.width ,titleText.height), titleText);
		if(isChipGift)
		{
			GUI.Label(new Rect(startX+25,startY,titleText.width,titleText.height), getString("GIFTS", preferedLanguage),commonButtonStyle);
		}
		else
		{
			GUI.Label(new Rect(startX+25,startY,titleText.width,titleText.height), getString("BUDDY FEEDS", preferedLanguage),commonButtonStyle);
		}
		// Draws an empty-list message after the panel groups are closed, chosen by the active tab.
		if(matchCount == 0)
		{
			commonButtonStyle.fontSize = 30;
			commonButtonStyle.alignment = TextAnchor.MiddleCenter;
			commonButtonStyle.normal.textColor = Color.black;
			string errMsg = "You don't have any Buddy Feed";
			if(isChipGift)
				errMsg = "You have not recieved any gifts yet";
			GUI.Label(new Rect(0,0,whiteBoardWidth,whiteBoardHeight), getString(errMsg, preferedLanguage),commonButtonStyle);
		}
	//-------------------heading------------		
	//--------------------close-popup--------------------
		commonClickButtonStyle.normal.background= closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		// Places the close icon 10 px inside the right end of the centred title bar; e.g. a 1024
		// screen, a 400-wide title and a 40-wide icon give x = 712 - 40 - 10 = 662.
		startX = (SCREEN_WIDTH + titleText.width)/2 - closePopUpNormal.width - 10;
		// An invisible button 10 px larger on each side follows, so a 40-px icon gets a 60-px tap
		// area; either button returns to the lobby.
		int extraTouchWidth = 10;
		startY = 36;
		
		if(GUI.Button(new Rect(startX, startY, closePopUpNormal.width ,  closePopUpNormal.height), "", commonClickButtonStyle))
		{
			Sound.playCloseButtonClicked();
			currentGUIMethod = CreateLobbyUI;
			
		}
		//------extra touch area
		 if(GUI.Button(new Rect(startX - extraTouchWidth, startY - extraTouchWidth, closePopUpNormal.width + extraTouchWidth*2, closePopUpNormal.height + extraTouchWidth*2), "", new GUIStyle()))		
		{
			currentGUIMethod = CreateLobbyUI;
			Sound.playCloseButtonClicked();
		}
	//--------------------close-popup--------------------

	}
	
	
	/// <summary>
	/// Images are loaded lazily the first time the screen draws without them.
	/// </summary>
	public void PurchaseChips(){
		if(rowBG == null || greyButtonNormal == null)
		{
			Debug.Log("inside load puchase chips");
			loadPurchaseScreenImages();
		}
		
		// With no packages the method returns before drawing any rows.
		if((chipsPackages == null) || (chipsPackages.Count == 0))
		{
			GUI.EndGroup();
			return;
		}
		//-----------------Flurry---Event
		FlurryEvent.windowName = FlurryEvent.BUY_CHIPS_SCREEN;
		int rowWidth = 850;
		int rowHeight = 75;
		int extraWidth = 5;
		int matchCount = chipsPackages.Count;
		int scrollWidth = 30;
		int maxVisibleRows = 6;
		// Each row takes 75 + 5 = 80 px, so the six-row viewport is 480 px tall; scrolling starts
		// at seven packages.
		bool needScrolling = maxVisibleRows < matchCount;		
		int whiteBoardWidth = whiteBoard.width;
		int whiteBoardHeight = whiteBoard.height;
		
		commonButtonStyle.normal.background = null;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.alignment=TextAnchor.MiddleLeft;
		
		commonButtonStyle.fontSize=24;
		commonClickButtonStyle.normal.background= greyButtonNormal;
		commonClickButtonStyle.active.background = greyButtonActive;
		commonClickButtonStyle.alignment=TextAnchor.MiddleCenter;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.fontSize=24;
		
		//-------------message-screen----------
		GUI.BeginGroup(new Rect((SCREEN_WIDTH - whiteBoardWidth)/2, (SCREEN_HEIGHT - whiteBoardHeight)/2, whiteBoardWidth, whiteBoardHeight), whiteBoard);
		
		Rect scrollViewRect = new Rect(15, 60, rowWidth + scrollWidth, maxVisibleRows * (rowHeight + extraWidth));
		Rect scrollArea = new Rect(0, 0, rowWidth, matchCount * (rowHeight + extraWidth));
		if (needScrolling)
			scrollPosition = GUI.BeginScrollView(scrollViewRect, scrollPosition, scrollArea, false, true);
		else
		{
			// Without scrolling the group is moved to a different offset instead of the
			// scroll-view origin.
			scrollViewRect = new Rect(35, 90, rowWidth + scrollWidth, maxVisibleRows * (rowHeight + extraWidth));
			GUI.BeginGroup(scrollViewRect);
		}
		
		int startX = 60;
		int startY = 60;
		// Unlike the gift list, packages are drawn in list order from the top.
		for (int i = 0; i < matchCount; i++)
		{
			GUI.BeginGroup(new Rect(0, i*(rowHeight + extraWidth), rowWidth, rowHeight), rowBG);
			
			GUI.DrawTexture(new Rect(15, (rowHeight-redChipsIcon.height)/2, redChipsIcon.width, redChipsIcon.height), redChipsIcon);
			
			// startX and startY are reused here as the BUY button's width and height; the button
			// is right-aligned 20 px from the row edge.
			startX = greyButtonNormal.width;
			startY = greyButtonNormal.height;
	
//----------------------buy--------BUTTON--------------		
			if(GUI.Button(new Rect(rowWidth - startX - 20, (rowHeight - startY)/2, startX, startY),getString("BUY", preferedLanguage),commonClickButtonStyle ))
			{
				// Logs an analytics event, then starts the Google in-app purchase for this row's
				// productId.
				Sound.playCommonButtonClicked();
				//-----Flurry------
				Dictionary<string,string> eveParams = new Dictionary<string, string>();
				eveParams.Add(FlurryEvent.CHIP_COUNT, FlurryEvent.FRIENDS);
				FlurryEvent.logEventWithParameters(FlurryEvent.windowName+FlurryEvent.BUY,eveParams);
				GoogleIAB.purchaseProduct(chipsPackages[i].productId);
			}		

			GUI.Label(new Rect(150, 0, startX, rowHeight), toCommaSeparatedFormat(chipsPackages[i].chipAmt),commonButtonStyle);
			// The "0.#0" format always prints two decimals, e.g. 5 becomes "$5.00" and 4.99
			// becomes "$4.99".
			GUI.Label(new Rect(575, 0, startX, rowHeight), "$"+chipsPackages[i].price.ToString("0.#0"),commonButtonStyle);

			GUI.EndGroup();
		}
		if (needScrolling)
		{
			GUI.EndScrollView();
			detectTouch(scrollViewRect, rowHeight + extraWidth, 0.1f);
		}
		else
			GUI.EndGroup();
		
		GUI.EndGroup();
	
	//-------------------heading------------	
		startX = (SCREEN_WIDTH - titleText.width)/2;
		startY = 35;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize=20;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment=TextAnchor.MiddleLeft;
		
		GUI.DrawTexture(new Rect(startX, startY, titleText.width ,titleText.height), titleText);
		GUI.Label(new Rect(startX+25,startY,titleText.width,titleText.height), getString("BUY CHIPS", preferedLanguage),commonButtonStyle);
	//-------------------heading------------	

	
		//-------------close-popup--------------------
		commonClickButtonStyle.normal.background= closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		startX = (SCREEN_WIDTH + titleText.width)/2 - closePopUpNormal.width - 10;
		startY = 36;
		int extraTouchWidth = 10;
		if(GUI.Button(new Rect(startX, startY, closePopUpNormal.width , closePopUpNormal.height), "", commonClickButtonStyle))
		{
			onCloseChipsPackages();		
			
		}
		if(GUI.Button(new Rect(startX-extraTouchWidth, startY-extraTouchWidth, closePopUpNormal.width + extraTouchWidth*2 , closePopUpNormal.height + extraTouchWidth*2), "", new GUIStyle()))
		{
			onCloseChipsPackages();		
			
		}
		//-------------close-popup--------------------
		
	}
	/// <summary>
	/// Returns to whatever previousMethod holds, so the code that opens the purchase screen is
	/// responsible for setting it first.
	/// </summary>
	private void onCloseChipsPackages()
	{
		FlurryEvent.onCloseClicked();
		currentGUIMethod = previousMethod;
		Sound.playCloseButtonClicked();
	}
	
	/// <summary>
	/// Builds a swipe list of 12 entries, then records the current screen in previousMethod before
	/// replacing it; reversing those two assignments would store the city screen itself as the
	/// previous one.
	/// </summary>
	public void showCitySelectionScreen()
	{
		int testCount = 12;
		createSwipeList(testCount);
		
		previousMethod = currentGUIMethod;
		currentGUIMethod = citySelectionScreen;
		loadCitySelectionImages();
		SwipeSettingGUI.loadCitySelectionResources();
		
		//-----------Flurry Event 
		FlurryEvent.windowName = FlurryEvent.CITY_SELECTION_SCREEN;
	}
	/// <summary>
	/// Redrawn on every pass while active: Back returns to the lobby and releases the swipe list,
	/// while Select commits the casino currently chosen in the swipe control.
	/// </summary>
	private void citySelectionScreen()
	{
		// Reloads the screen images if they are not yet loaded.
		if(textField == null)
		{
			loadCitySelectionImages();
		}
		//show titlte
		GUI.DrawTexture(new Rect((SCREEN_WIDTH-titleText.width)/2, 30, titleText.width, titleText.height), titleText);
			//card back ground
		GUI.DrawTexture(new Rect((SCREEN_WIDTH - cardsBG.width)/2, (SCREEN_HEIGHT-cardsBG.height)/2, cardsBG.width, cardsBG.height), cardsBG);
		//back Button		
		int startPos = 8;
		commonClickButtonStyle.normal.background= backButtonNormal;
		commonClickButtonStyle.active.background = backButtonActive;
		
		if(GUI.Button(new Rect(startPos, startPos, backButtonNormal.width, backButtonNormal.height), "", commonClickButtonStyle))
		{
			currentGUIMethod = CreateLobbyUI;
			destroySwipeList();
			FlurryEvent.logEvent(FlurryEvent.windowName+FlurryEvent.BACK);
			Sound.playCommonButtonClicked();
		}

		commonClickButtonStyle.fontSize = 24;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.normal.background= blackButtonNormal;
		commonClickButtonStyle.active.background = blackButtonActive;
		if(GUI.Button(new Rect((SCREEN_WIDTH- blackButtonNormal.width)/2,550, blackButtonNormal.width,blackButtonNormal.height), getString("Select", preferedLanguage), commonClickButtonStyle))
		{
			// SwipeControl.currentValue is used directly as an index into sessionDetail.casinos,
			// so it must be within that list's range.
			sessionDetail.casinoNo = sessionDetail.casinos[SwipeControl.currentValue].casinoNo;
			onCasinoSelected(sessionDetail.casinos[SwipeControl.currentValue].casinoName);
			
			// Requests the table list for the selected game type, then tears down the swipe list,
			// which is no longer needed.
			getTableListDetail(selectedGameType);
			destroySwipeList();
			Sound.playCommonButtonClicked();
		}
	}
	
	
	//--------------------setting--screen---------------------------
	public static void onCasinoSelected(string casinoName)
	{
		Dictionary<string,string> eveParams = new Dictionary<string, string>();
		eveParams.Add(FlurryEvent.TYPE, casinoName);
		FlurryEvent.logEventWithParameters(FlurryEvent.windowName+FlurryEvent.SELECTED,eveParams);
	}
	
	/// <summary>
	/// Draws a full-screen background, a centred 915 x 590 board, the title and the close buttons;
	/// the close buttons return to the settings screen.
	/// </summary>
	public void drawCreditsUI(){
		//--------------s-screen---------------------------
		if((onOffButtonBG == null) || (heading == null))
		{
			// Setting-screen images are loaded lazily when either one is missing.
			loadSettingScreenImages();
		}
		
		int messageBoardWidth = 915;
		int messageBoardHeight = 590;
		GUI.DrawTexture (new Rect(0,0,SCREEN_WIDTH,SCREEN_HEIGHT),cardsBG);
		
		GUI.BeginGroup(new Rect((SCREEN_WIDTH - messageBoardWidth)/2, (SCREEN_HEIGHT - messageBoardHeight)/2, messageBoardWidth, messageBoardHeight));
		GUI.DrawTexture (new Rect(0,0,messageBoardWidth,messageBoardHeight),whiteBoard);
		GUI.EndGroup();
		//-----------title------------
		int startX = (SCREEN_WIDTH - titleText.width)/2 -4;
		int startY = 35;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize=20;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.alignment=TextAnchor.MiddleLeft;
		
		GUI.DrawTexture(new Rect(startX, startY, titleText.width ,titleText.height), titleText);
		GUI.Label(new Rect(startX+25,startY,titleText.width,titleText.height), getString("CREDITS", preferedLanguage),commonButtonStyle);
			
		GUI.DrawTexture(new Rect((SCREEN_WIDTH-leaderboardTitleInfoBG.width)/2, 120, leaderboardTitleInfoBG.width, leaderboardTitleInfoBG.height), leaderboardTitleInfoBG);	//title bg
		
		commonClickButtonStyle.normal.background= closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		
		// The close icon's x is taken from the title's left edge: startX + title width - icon
		// width - 10, which puts it inside the right end of the title.
		startX = startX + titleText.width - closePopUpNormal.width - 10;
		startY = 36;
		int extraTouchWidth = 10;
		if(GUI.Button(new Rect(startX, startY, closePopUpNormal.width , closePopUpNormal.height), "", commonClickButtonStyle))
		{
			onCloseCredits();		
			
		}
		if(GUI.Button(new Rect(startX-extraTouchWidth, startY-extraTouchWidth, closePopUpNormal.width + extraTouchWidth*2 , closePopUpNormal.height + extraTouchWidth*2), "", new GUIStyle()))
		{
			onCloseCredits();		
			
		}
		
	}
	
	
	void onCloseCredits()
	{
		// Always goes back to SettingScreenUI rather than to previousMethod.
		currentGUIMethod = SettingScreenUI;
		Sound.playCloseButtonClicked();
		
	}
	//--------------------setting--screen---------------------------
	
}
