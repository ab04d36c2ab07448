/*
 * Draws four full-screen popups of the main menu with Unity's immediate-mode GUI: inviting
 * Facebook friends, listing registered buddies, buying chip packages, and the Poker Social
 * leaderboard. Each popup is redrawn on every call, reading state kept elsewhere in the class
 * (friend, buddy, package and leaderboard collections) and changing two shared styles,
 * commonButtonStyle and commonClickButtonStyle, whose settings carry over into any drawing that
 * follows. Textures are loaded lazily on first draw, and avatar images are fetched by coroutines
 * into caches keyed by URL or user id, with a default image drawn until they arrive. Every close
 * button returns to the lobby by setting currentGUIMethod to CreateLobbyUI. Each GUI.BeginGroup is
 * matched by a GUI.EndGroup, including before early returns.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class BRIVETO_MainMenu : MonoBehaviour {
	
	#region Invite Buddies Poker
	
	/// <summary>
	/// Lists friends whose id is not in registeredFacebookIds, six per page in two columns of three
	/// rows, with arrows to move between pages; each entry has a button that sends an invite
	/// through inviteFriend.
	/// </summary>
	public void InviteBuddiesPopUp()
	{
		
		// Only playerBG and whiteBoard are checked, so loadMyBuddiesPopUp runs whenever either is
		// still missing.
		if(playerBG == null || whiteBoard == null)
			loadMyBuddiesPopUp();
			
		commonBGTexture = commonLobbyBG;
		int pW = 863, pH = 657;
		
		drawTitleTextWithBGEffect(48, 0, 20, SCREEN_WIDTH, 60, "Invite Buddies");
		
		GUI.DrawTexture(ScaleRect.scaledRect( (SCREEN_WIDTH - pW)/2, 90, pW, pH),whiteBoard);
		
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		// The styled 73x67 close button is drawn inside a 93x87 unstyled button offset by 10
		// pixels, so a tap just outside the icon also closes the popup.
		if(GUI.Button(ScaleRect.scaledRect(880, 100, 73, 67),string.Empty, commonClickButtonStyle)) 	{
			currentGUIMethod = CreateLobbyUI;
		}
		
		if(GUI.Button(ScaleRect.scaledRect(870, 90, 93, 87),string.Empty, new GUIStyle())) 	{
			currentGUIMethod = CreateLobbyUI;
		}
		
		
		// An empty list lets the Count and Contains calls below run before any registered ids are
		// known.
		if(registeredFacebookIds == null)
			registeredFacebookIds = new List<string>();
		
		// With no friends the message depends on whether the last login was through Facebook; the
		// return comes before any group is opened, so nothing needs ending.
		if(friendList == null || friendList.Count == 0) {
			
			commonButtonStyle.normal.background = null;
			commonButtonStyle.normal.textColor = Color.white;
			commonButtonStyle.alignment = TextAnchor.MiddleCenter;
			
			if(!guest.lastLoginType.Equals(facebookLoginText))
				GUI.Label(ScaleRect.scaledRect(0, 0, SCREEN_WIDTH, SCREEN_HEIGHT), getString("First login with facebook", preferedLanguage) ,commonButtonStyle);
			else
				GUI.Label(ScaleRect.scaledRect(0, 0, SCREEN_WIDTH, SCREEN_HEIGHT), getString("Zero facebook friends", preferedLanguage) ,commonButtonStyle);
				
			return;
		}
		
		// The invitable count is the difference of the two totals; it matches the number shown
		// only when every registered id is also among the friends.
		int tFCount = friendList.Count - registeredFacebookIds.Count;
		
		if(tFCount <= 0) {
			
			commonButtonStyle.normal.background = null;
			commonButtonStyle.normal.textColor = Color.white;
			commonButtonStyle.alignment = TextAnchor.MiddleCenter;
			// wordWrap is set for the long message and cleared again at once because the style is
			// shared with later drawing.
			commonButtonStyle.wordWrap = true;
			
			GUI.Label(ScaleRect.scaledRect(( SCREEN_WIDTH - pW)/2 + 50, 90, pW - 100, pH), getString("All of your current friends are already registered with brivoRa Poker at this time!", preferedLanguage) ,commonButtonStyle);
			commonButtonStyle.wordWrap = false;
			return;
		}
		
		
		int maxColumnItems = 3, maxColumnPlayersCount = 6;
		
		int cH = playerBG.height;
		
		commonClickButtonStyle.normal.background = rightArrowNormal;
		commonClickButtonStyle.active.background = rightArrowActive;
		// sPageNumber is the last zero-based page index: 12 invitable friends give 12%6 == 0, so
		// 12/6-1 = 1 (pages 0 and 1); 13 give 13/6 = 2, with one friend on page 2.
		int sPageNumber = tFCount%maxColumnPlayersCount == 0 ? tFCount/maxColumnPlayersCount-1 : tFCount/maxColumnPlayersCount;
		
		// Short-circuit evaluation means the right arrow is not drawn at all on the last page;
		// initFriendFaces runs before pageNumber changes.
		if(pageNumber < sPageNumber && GUI.Button(ScaleRect.scaledRect(1014 - rightArrowNormal.width, 375, rightArrowNormal.width, rightArrowNormal.height), string.Empty , commonClickButtonStyle)) {
			initFriendFaces();
			pageNumber++;
		}
		
		commonClickButtonStyle.normal.background = leftArrowNormal;
		commonClickButtonStyle.active.background = leftArrowActive;
		if(pageNumber > 0 && GUI.Button(ScaleRect.scaledRect(10, 375, leftArrowNormal.width, leftArrowNormal.height), string.Empty , commonClickButtonStyle)) {
			initFriendFaces();
			pageNumber--;
		}
		
		// The outer group positions the grid; the inner group clips it to two columns and three
		// rows of playerBG height.
		GUI.BeginGroup(ScaleRect.scaledRect(125, 160, pW, pH));
		
		int tCWidth = 420;
		
		GUI.BeginGroup(ScaleRect.scaledRect(0, 0, tCWidth + playerBG.width, cH * maxColumnItems));
		
			commonClickButtonStyle.normal.background = whiteBtnNormal;
			commonClickButtonStyle.active.background = whiteBtnActive;
			commonClickButtonStyle.fontSize = 24;
			commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
			commonClickButtonStyle.normal.textColor = Color.black;
			commonClickButtonStyle.active.textColor = Color.black;
			
			commonButtonStyle.normal.background = null;
			commonButtonStyle.fontSize = 24;
			commonButtonStyle.normal.textColor = Color.black;
			
			int fIndex = 0;
			// Paging skips the invitable friends shown on earlier pages: page 2 skips the first
			// 12.
			int skipCount = pageNumber*maxColumnPlayersCount;
			
			List<Friend> fList = new List<Friend>(friendList.Values);
			
			// p counts only friends actually drawn, while fIndex walks the whole list, so the loop
			// ends after six entries or when the list runs out.
			for(int p=0; p<maxColumnPlayersCount && fIndex<fList.Count;) {
				
				Friend testFriend = fList[fIndex];
					
				fIndex++;
				// Registered friends are dropped before skipCount is consumed, so they never count
				// toward earlier pages.
				if(registeredFacebookIds.Contains(testFriend.id))
					continue;
				
				// Invitable friends shown on earlier pages are passed over here.
				if(skipCount > 0) {
					skipCount--;
					continue;
				}
				
				int x = 65, y = 0;
				
				// Even p goes in the left column at x = 65 and odd p in the right at x = 420; the
				// row is p/2, so p = 3 lands at x = 420, one row down.
				if(p%2 == 1) {
					x = tCWidth;
				}
				
				// The profile URL is recomputed on every draw and stored on the friend, and it
				// serves as the key into friendFaces.
				testFriend.profile_URL = getFBProfilePicURL(testFriend.id);
				
				GUI.BeginGroup(ScaleRect.scaledRect(x, y + p/2 * cH, playerBG.width, cH));
				
					GUI.DrawTexture( ScaleRect.scaledRect(0, 0, playerBG.width, cH),playerBG);
					
					// A cached face is drawn when present; otherwise a load starts only if the URL
					// is not in faceUrls, and the default profile image is drawn meanwhile.
					if(testFriend.profile_URL != null && friendFaces != null && friendFaces.ContainsKey(testFriend.profile_URL))
						GUI.DrawTexture(ScaleRect.scaledRect(15, 25, 100, 120), friendFaces[testFriend.profile_URL]);
					else	{
						
						if(testFriend.profile_URL != null && !faceUrls.Contains(testFriend.profile_URL))
							StartCoroutine(loadFriendFaces(testFriend.profile_URL));
							
						GUI.DrawTexture(ScaleRect.scaledRect(15, 25, 100, 120), defaultPlayerProfile);
					}
					
					commonButtonStyle.normal.background = framePokerFace;
					GUI.Label(ScaleRect.scaledRect(11, 21, 110, 128) , string.Empty ,commonButtonStyle);
					
					commonButtonStyle.normal.background = null;
					GUI.Label(ScaleRect.scaledRect(120, 35, whiteBtnNormal.width, 40) , testFriend.first_name ,commonButtonStyle);
					
					if(GUI.Button(ScaleRect.scaledRect(120, 105, whiteBtnNormal.width, 40), getString("Send Invite", preferedLanguage), commonClickButtonStyle)) 	{
						
						var caption = sessionDetail.name + " invites you to play Teen Patti";
						
						inviteFriend(testFriend.id, caption);
						
					}
				GUI.EndGroup();
				
				p++;
			}
			
		GUI.EndGroup();
		GUI.EndGroup();
		
	}
	
	#endregion
	
	#region Buddies Popup Poker
	
	/// <summary>
	/// Shows every registered buddy two per row, scrolling when there are more than three rows,
	/// with their chips and a Send Chips button.
	/// </summary>
	public void MyBuddiesPopUp(int i)
	{
		if(playerBG == null || whiteBoard == null)
			loadMyBuddiesPopUp();
			
		commonBGTexture = commonLobbyBG;
		int pW = 863, pH = 657;
		
		drawTitleTextWithBGEffect(48, 0, 20, SCREEN_WIDTH, 60, "My Buddies");
		
		GUI.DrawTexture(ScaleRect.scaledRect( (SCREEN_WIDTH - pW)/2, 90, pW, pH),whiteBoard);
		
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		// Closing clears pokerFaces, so faces are fetched again the next time a screen looks them
		// up, and returns before any group is opened.
		if(GUI.Button(ScaleRect.scaledRect(880, 100, 73, 67),string.Empty, commonClickButtonStyle)) 	{
			pokerFaces.Clear();
			currentGUIMethod = CreateLobbyUI;
			return;
		}
		
		if(GUI.Button(ScaleRect.scaledRect(870, 90, 93, 87),string.Empty, new GUIStyle())) 	{
			pokerFaces.Clear();
			currentGUIMethod = CreateLobbyUI;
			return;
		}
		
		if(registeredFriend.Count == 0) {
			
			commonButtonStyle.normal.background = null;
			commonButtonStyle.normal.textColor = Color.white;
			commonButtonStyle.alignment = TextAnchor.MiddleCenter;
			
			GUI.Label(ScaleRect.scaledRect(0, 0, SCREEN_WIDTH, SCREEN_HEIGHT), getString("Please add some buddies", preferedLanguage) ,commonButtonStyle);
			return;
			
		}
		
		// This group is placed against the right edge at SCREEN_WIDTH - pW, not centred like the
		// whiteboard.
		GUI.BeginGroup(ScaleRect.scaledRect( SCREEN_WIDTH - pW,160, pW, pH));
		
		int tCount = registeredFriend.Count;
		// Rows are rounded up because two buddies share a row: 5 buddies need 3 rows.
		int tColumnCount = tCount % 2 == 0 ? tCount/2 : tCount/2 + 1;
		
		int maxColumnItems = 3;
		
		bool forScroll = maxColumnItems < tColumnCount;
		
		int singleSDPSize = playerBG.height;
		
		int realDisplayP = singleSDPSize * maxColumnItems;
		
		// The scroll range is the height hidden below three rows: 5 rows with a playerBG height of
		// 180 give 900 - 540 = 360; with three rows or fewer it is zero or negative and the slider
		// is drawn disabled.
		int scrollSize = singleSDPSize * tColumnCount - realDisplayP;			//up/down side
		
		float vold = scrollSize;
		
		// GUI.enabled is turned off only around the slider and restored right away so the buddy
		// buttons stay usable.
		if(!forScroll)
			GUI.enabled = false;
		
		float vslider = verticalScroll(675, 50, vold, 400, avatarScrollBar);
		
		if(!forScroll)
			GUI.enabled = true;
			
		int columnWidth = 350;
		
		GUI.BeginGroup(ScaleRect.scaledRect(0, 0, columnWidth + playerBG.width, realDisplayP));
		
			// The inner group is shifted up by the slider value while the outer group clips to
			// three rows, which is what makes the list scroll.
			GUI.BeginGroup(ScaleRect.scaledRect(0, 0 - vslider, columnWidth + playerBG.width, singleSDPSize * tColumnCount));
			
			commonClickButtonStyle.normal.background = whiteBtnNormal;
			commonClickButtonStyle.active.background = whiteBtnActive;
			commonClickButtonStyle.fontSize = 24;
			commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
			commonClickButtonStyle.normal.textColor = Color.black;
			commonClickButtonStyle.active.textColor = Color.black;
			
			commonButtonStyle.normal.background = null;
			commonButtonStyle.fontSize = 24;
			commonButtonStyle.normal.textColor = Color.black;
			
			int t = 0;
				
				foreach(Buddy tBuddy in registeredFriend.Values) {
					
					int x = 5, y = 0;
					
					if(t%2 == 1) {
						x = columnWidth;
					}
					
					GUI.BeginGroup(ScaleRect.scaledRect(x, y + t/2 * singleSDPSize, playerBG.width, singleSDPSize));
					
					GUI.DrawTexture( ScaleRect.scaledRect(0, 0, playerBG.width, singleSDPSize),playerBG);
					
					// A cached face becomes the background of the label below; with no cached face
					// the background is still null from the previous entry or the setup above, so
					// that label shows nothing while the coroutine loads.
					if(pokerFaces != null && pokerFaces.ContainsKey(tBuddy.userId))
						commonButtonStyle.normal.background = pokerFaces[tBuddy.userId];
					else if(pokerFaces != null && !pokerFaces.ContainsKey(tBuddy.userId))
						StartCoroutine(loadBuddyPokerFace(tBuddy.userId, tBuddy.playerAvtarId, tBuddy.facebookId));
					
					GUI.Label(ScaleRect.scaledRect(15, 35, 100, 120) , string.Empty ,commonButtonStyle);
					
					commonButtonStyle.normal.background = framePokerFace;
					GUI.Label(ScaleRect.scaledRect(10, 30, 110, 130) , string.Empty ,commonButtonStyle);
					
					commonButtonStyle.normal.background = null;
					GUI.Label(ScaleRect.scaledRect(15, 8, 100, 30) , limitName(tBuddy.name, MAX_NAME_LENGTH) ,commonButtonStyle);
					GUI.Label(ScaleRect.scaledRect(120, 35, whiteBtnNormal.width, 40) , formatAmount(tBuddy.chipsInHand) + string.Empty ,commonButtonStyle);
					
					// Send Chips is disabled for users in chipGiftRecievedUserIds; enabling is
					// restored afterwards so the next buddy and later controls are not greyed out.
					GUI.enabled = !chipGiftRecievedUserIds.Contains(tBuddy.userId);
					
					if(GUI.Button(ScaleRect.scaledRect(120, 105, whiteBtnNormal.width, 40), getString("Send Chips", preferedLanguage), commonClickButtonStyle)) 	
					{
						sendChipGifts(-1, tBuddy.userId);
					}
					
					GUI.enabled = true;
					GUI.EndGroup();
					
					t++;
				}
			GUI.EndGroup();
		GUI.EndGroup();
		
			
		// Ends the group opened for the right-hand area; the two before it close the scroll window
		// and its content.
		GUI.EndGroup();
		
	}
	
	#endregion
	
	#region Purchase Chips Popup Poker
	
	/// <summary>
	/// Shows chipsPackages as a table of chips, price and free chips, seven rows visible with
	/// scrolling beyond that; Buy Chips starts a Google in-app purchase with the package's product
	/// id.
	/// </summary>
	public void PurchaseChips(int dummy)
	{
		if(rowSelected == null)
			loadPurchaseScreenImages();
		
		commonBGTexture = commonLobbyBG;
		int pW = 958, pH = 670;
		
		// Subtraction binds tighter than the shift, so this is (SCREEN_WIDTH - pW) / 2 and centres
		// the popup.
		GUI.BeginGroup(ScaleRect.scaledRect(SCREEN_WIDTH - pW >> 1, 80, pW, pH));
		GUI.DrawTexture(ScaleRect.scaledRect(0,0,pW,pH), whiteBoard);
		
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		commonButtonStyle.normal.background = null;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize = 30;
		
		//header bar
		int hX = 67, hY = 70, hW = rowBG.width, hH = 62;
		GUI.DrawTexture(ScaleRect.scaledRect(hX,hY,hW,hH), rowSelected);
		
		int ppX = 10, ppW = 100;
		GUI.Label(ScaleRect.scaledRect(hX + ppX, hY, ppW, hH) , getString("Chips", preferedLanguage), commonButtonStyle );
		ppX = 200;
		GUI.Label(ScaleRect.scaledRect(hX + ppX, hY, ppW, hH) , getString("Price", preferedLanguage), commonButtonStyle );
		ppX = 380;
		GUI.Label(ScaleRect.scaledRect(hX + ppX, hY, ppW, hH) , getString("Free Chips", preferedLanguage), commonButtonStyle );
		
		ppX = 620;
		GUI.Label(ScaleRect.scaledRect(hX + ppX, hY, ppW, hH) , getString("Get Chips", preferedLanguage), commonButtonStyle );
		
		// Data rows are 64 high, two pixels taller than the 62-pixel header bar.
		hH = 64;
		
		// The group is ended before returning; the close buttons and title further down are not
		// drawn in this case.
		if(chipsPackages == null || chipsPackages.Count == 0) {
			GUI.EndGroup();
			return;
		}
		
		int tCPC = chipsPackages.Count;
		int maxRowsCount = 7;
		bool forScroll = maxRowsCount < tCPC;
		// Each row takes 65 pixels including a one-pixel gap, seven rows show 455, and the scroll
		// range is what remains: 10 packages give 650 - 455 = 195.
		int rH = hH + 1;
		int lH = rH * maxRowsCount;
		float vold = (rH * tCPC) - lH;
		
		if(!forScroll)
			GUI.enabled = false;
		
		float vslider = verticalScroll(hX + hW + 10, 140, vold, 400, greyScroll);
		
		if(!forScroll)
			GUI.enabled = true;
		
		GUI.BeginGroup(ScaleRect.scaledRect(hX,hY + hH,hW,lH));
		
			GUI.BeginGroup(ScaleRect.scaledRect(0,0 - vslider,hW,rH*(tCPC)));
			
			commonClickButtonStyle.normal.background = greyButtonNormal;
			commonClickButtonStyle.active.background = greyButtonActive;
			commonClickButtonStyle.normal.textColor = Color.white;
			commonClickButtonStyle.active.textColor = Color.black;
			commonClickButtonStyle.fontSize = 26;
			
			commonButtonStyle.normal.background = null;
			commonButtonStyle.normal.textColor = Color.black;
			commonButtonStyle.fontSize = 26;
			
			for(int i=0; i<tCPC; i++) {
				
				GUI.BeginGroup(ScaleRect.scaledRect(0, rH*i, hW, hH));
				
				GUI.DrawTexture(ScaleRect.scaledRect(0,0,hW,hH), rowBG);
				
				commonButtonStyle.normal.background = null;
				commonButtonStyle.normal.textColor = Color.black;
				commonButtonStyle.alignment = TextAnchor.MiddleLeft;
				
				GUI.Label(ScaleRect.scaledRect(20, 0, ppW, hH) , toCommaSeparatedFormat(chipsPackages[i].chipAmt),commonButtonStyle);
				// The "0.#0" format always gives two decimals, so a price of 5 shows as $5.00.
				GUI.Label(ScaleRect.scaledRect(200, 0, ppW, hH) , "$" + chipsPackages[i].price.ToString("0.#0") ,commonButtonStyle);
				
				// Free chips sit on the betAmtLabel image in white; the style is set back to
				// black, left-aligned text at the start of the next row.
				commonButtonStyle.normal.background = betAmtLabel;
				commonButtonStyle.normal.textColor = Color.white;
				commonButtonStyle.alignment = TextAnchor.MiddleCenter;
				
				GUI.Label(ScaleRect.scaledRect(350, 0, betAmtLabel.width, hH) , toCommaSeparatedFormat(chipsPackages[i].freeChips),commonButtonStyle);
				
				// The buy button is right-aligned with a 10-pixel margin and centred vertically as
				// (64 - button height) / 2.
				if(GUI.Button(ScaleRect.scaledRect(hW - greyButtonNormal.width - 10, (hH - greyButtonNormal.height)/2, greyButtonNormal.width, greyButtonNormal.height),getString("Buy Chips", preferedLanguage), commonClickButtonStyle)) 	{
					
					GoogleIAB.purchaseProduct (chipsPackages[i].productId);
				}
				
				GUI.EndGroup();
			}
			
			GUI.EndGroup();
		GUI.EndGroup();
		
		GUI.EndGroup();
		
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		// Close buttons are drawn after the popup group ends, so their positions are in screen
		// coordinates derived from the whiteboard width; both reset vSliderValue to 0 before
		// returning to the lobby.
		if(GUI.Button(ScaleRect.scaledRect((SCREEN_WIDTH+ whiteBoard.width)/2 - closePopUpNormal.width, 100, closePopUpNormal.width, closePopUpNormal.height),string.Empty, commonClickButtonStyle)) 	{
			vSliderValue = 0f;
			currentGUIMethod = CreateLobbyUI;
		}
		
		if(GUI.Button(ScaleRect.scaledRect((SCREEN_WIDTH+ whiteBoard.width)/2 - closePopUpNormal.width - 10, 90, closePopUpNormal.width + 20, closePopUpNormal.height + 20),string.Empty, new GUIStyle())) 	{
			vSliderValue = 0f;
			currentGUIMethod = CreateLobbyUI;
		}
		
		// The title is drawn last, after the popup.
		drawTitleTextWithBGEffect(48, 0, 20, SCREEN_WIDTH, 60, "Get more chips");
		
	}
	
	#endregion
	
	#region PokerSOcial Popup Poker
	/// <summary>
	/// Shows the leaderboard tab of the Poker Social popup; the Gifts and Buddy Feed tabs are
	/// buttons that call getChipGifts and getBuddyFeeds, while Leaderboard is a plain label marking
	/// the current tab.
	/// </summary>
	public void PokerSocial_Leaderboeard() {
		
		if(pokerSocialPopUpBG == null)
			loadPokerSocialImages();
		
		commonBGTexture = commonLobbyBG;
		drawTitleTextWithBGEffect(54, 0, 20, SCREEN_WIDTH, 60, "Poker Social");
		
		// The popup is centred by halving the leftover width, and the group is widened by the
		// close button's width.
		GUI.BeginGroup(ScaleRect.scaledRect((SCREEN_WIDTH - pokerSocialPopUpBG.width) >> 1, 125, pokerSocialPopUpBG.width + closePopUpNormal.width , pokerSocialPopUpBG.height));
		GUI.DrawTexture(ScaleRect.scaledRect(0,0, pokerSocialPopUpBG.width,pokerSocialPopUpBG.height) , pokerSocialPopUpBG);
		
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		if( GUI.Button(ScaleRect.scaledRect(pokerSocialPopUpBG.width-closePopUpNormal.width, 40, closePopUpNormal.width , closePopUpNormal.height), string.Empty, commonClickButtonStyle)) 	{
				currentGUIMethod = CreateLobbyUI;
		}
		
		if(GUI.Button(ScaleRect.scaledRect(pokerSocialPopUpBG.width-closePopUpNormal.width-10, 30, 93, 87),string.Empty, new GUIStyle())) 	{
			currentGUIMethod = CreateLobbyUI;
		}
		
		commonClickButtonStyle.fontSize = 26;
		commonClickButtonStyle.normal.textColor = Color.black;
		commonClickButtonStyle.active.textColor = Color.black;
		commonClickButtonStyle.normal.background = whiteTabBtnNormal;
		commonClickButtonStyle.active.background = whiteTabBtnActive;
		
		int x = 375, y = 45, w = 159, h = 36;
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.fontSize = 26;
		
		if(GUI.Button(ScaleRect.scaledRect(x,y,w,h),getString("Gifts", preferedLanguage), commonClickButtonStyle)) {
			getChipGifts();
		}
		
		x = 209;
		w = 159;
		GUI.Label(ScaleRect.scaledRect(x,y,w,h),getString("Leaderboard", preferedLanguage), commonButtonStyle );
		
		x = 45;
		w = 157;
		
		#region Buddy feed
		if(GUI.Button(ScaleRect.scaledRect(x,y,w,h),getString("Buddy Feed", preferedLanguage), commonClickButtonStyle)) {
			getBuddyFeeds();
		}
		#endregion
				
		
		// The group is ended before the early return so the Begin/End calls stay balanced.
		if(leaderBoard == null || leaderBoard.Count == 0) {
			
			commonButtonStyle.alignment = TextAnchor.MiddleCenter;
			commonButtonStyle.normal.background = null;
			commonButtonStyle.normal.textColor = Color.white;
			
			GUI.Label(ScaleRect.scaledRect(0, 0, pokerSocialPopUpBG.width, pokerSocialPopUpBG.height), getString("No leader yet", preferedLanguage) ,commonButtonStyle);
			
			GUI.EndGroup();
			return;
		}
		
		int tLFC = leaderBoard.Count;
		
		int maxFriendsCount = 3;

		int diffHeight = 15;
		int headerWidth = leaderboardTitleInfoBG.width, headerHeight = leaderboardTitleInfoBG.height;
		
		bool forScroll = maxFriendsCount < tLFC;
		
		// Each entry takes the header height plus 15 pixels; three are visible, so with 5 entries
		// and a header height of 100 the scroll range is 575 - 345 = 230.
		int singleSDPSize = headerHeight + diffHeight;

		int realDisplayP = singleSDPSize * maxFriendsCount;
		
		int scrollSize = singleSDPSize * tLFC - realDisplayP;			//up/down side
		
		float vold = scrollSize;
		
		if(!forScroll)
			GUI.enabled = false;
		
		float vslider = verticalScroll(75 + headerWidth, 120, vold, 400, avatarScrollBar);
		
		if(!forScroll)
			GUI.enabled = true;
			
		
		// The column header is drawn outside the scroll groups, so it stays in place while the
		// entries scroll.
		int xPos = 70, yPos = 100, labelW = 634, labelH = 62;
		commonButtonStyle.normal.textColor = Color.white;
		GUI.DrawTexture(ScaleRect.scaledRect(xPos,yPos,labelW,labelH), rowSelected);
		GUI.Label(ScaleRect.scaledRect(xPos + 15,yPos,40,labelH), getString("Rank", preferedLanguage), commonButtonStyle);
		GUI.Label(ScaleRect.scaledRect(xPos + 100,yPos,270,labelH), getString("Player ID", preferedLanguage), commonButtonStyle);
		GUI.Label(ScaleRect.scaledRect(xPos + 375,yPos,40,labelH), getString("Chips", preferedLanguage), commonButtonStyle);
		GUI.Label(ScaleRect.scaledRect(xPos + (headerWidth - sendButtonNormal.width - 10),yPos,sendButtonNormal.width,labelH), getString("Gifts", preferedLanguage), commonButtonStyle);
		
		GUI.BeginGroup(ScaleRect.scaledRect(xPos,yPos + 10 + labelH,headerWidth, (headerHeight + diffHeight) * maxFriendsCount));
		
			GUI.BeginGroup(ScaleRect.scaledRect(0,0 - vslider,headerWidth, (headerHeight + diffHeight) * (tLFC)));
			commonButtonStyle.fontSize = 26;
			commonButtonStyle.normal.textColor = Color.black;
				for(int i=0; i<tLFC; i++) {
					
					commonButtonStyle.normal.background = null;
					
					GUI.BeginGroup(ScaleRect.scaledRect(0,(headerHeight+diffHeight)*i,leaderboardTitleInfoBG.width, headerHeight + diffHeight));
					
					GUI.DrawTexture(ScaleRect.scaledRect(0,0,headerWidth,headerHeight),leaderboardTitleInfoBG);
					
					// Rank is the list position plus one, so it follows the order of leaderBoard
					// as stored.
					GUI.Label(ScaleRect.scaledRect(10 ,0, 40, headerHeight + diffHeight),"# " + (i+1) , commonButtonStyle );
					
					// The default image is shown until pokerFaces holds this user's face; a
					// missing face starts loadBuddyPokerFace.
					Texture2D tImg = defaultPlayerProfile;								//default image
					
					if(pokerFaces != null && pokerFaces.ContainsKey(leaderBoard[i].userId))
						tImg = pokerFaces[leaderBoard[i].userId];
					else if(pokerFaces != null && !pokerFaces.ContainsKey(leaderBoard[i].userId))
						StartCoroutine(loadBuddyPokerFace(leaderBoard[i].userId, leaderBoard[i].playerAvtarId, leaderBoard[i].facebookId));
					
					GUI.DrawTexture(ScaleRect.scaledRect(70, 0, 94, headerHeight), tImg);
					
					commonButtonStyle.normal.background = framePokerFace;
					GUI.Label(ScaleRect.scaledRect(66, -4, 102, headerHeight + 8) , string.Empty ,commonButtonStyle);
					
					commonButtonStyle.normal.background = null;
					GUI.Label(ScaleRect.scaledRect(160,0, 180, headerHeight + diffHeight),  limitName(leaderBoard[i].name, MAX_NAME_LENGTH) ,commonButtonStyle);
					GUI.Label(ScaleRect.scaledRect(375 ,0, 40, headerHeight + diffHeight),  "$" + formatAmount(leaderBoard[i].chipsInHand) ,commonButtonStyle);
					
					commonClickButtonStyle.normal.background = sendButtonNormal;
					commonClickButtonStyle.active.background = sendButtonActive;
					commonClickButtonStyle.normal.textColor = Color.white;
					commonClickButtonStyle.active.textColor = Color.black;
					commonClickButtonStyle.fontSize = 30;
					
					// The current player's own row gets no Send Chips button.
					if(!leaderBoard[i].userId.Equals(sessionDetail.userId)) {
						
						GUI.enabled = !chipGiftRecievedUserIds.Contains(leaderBoard[i].userId);
						
						if(GUI.Button(ScaleRect.scaledRect(headerWidth - sendButtonNormal.width - 10 ,35, sendButtonNormal.width, sendButtonNormal.height),getString("Send Chips", preferedLanguage), commonClickButtonStyle)) 	{
							sendChipGifts(-1, leaderBoard[i].userId);
						}
						
						GUI.enabled = true;
					}
					
					// These style values carry over to the next entry and to later drawing that
					// uses the shared style.
					commonClickButtonStyle.active.textColor = Color.white;
					commonClickButtonStyle.fontSize = 32;
					commonButtonStyle.normal.background = null;
					GUI.Label(ScaleRect.scaledRect(495, 45, blueChips.width , blueChips.height), string.Empty ,commonButtonStyle);
					
					GUI.EndGroup();
				}
				
			GUI.EndGroup();
		GUI.EndGroup();
		
		// Closes the popup group opened for the background image.
		GUI.EndGroup();
		
	}
	#endregion

}
