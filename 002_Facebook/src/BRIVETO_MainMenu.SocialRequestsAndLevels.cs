/*
 * Draws the poker lobby's social and progress screens with Unity's immediate-mode GUI and sends
 * server requests through Poller.sendMesg. The drawing methods run every GUI pass and share the
 * mutable styles commonButtonStyle and commonClickButtonStyle, so each block resets the style
 * fields it needs before drawing. The request helpers reset vSliderValue, usually show
 * waitAnimation, and post a named message. In the level flow, updateLevel stores the level and
 * raises isLevelCleared, LevelClearedPopUp shows it, and Share or Skip calls updateLevelDetail to
 * copy it into sessionDetail. In the gift flow, a click in GiftShop sets isSendGift and
 * selectedGift, which disables the shop and opens sendGiftPopUp; sendGifts posts the gift and logs
 * an analytics event.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public partial class BRIVETO_MainMenu : MonoBehaviour{
	
	/// <summary>
	/// Draws the Gifts tab of the Poker Social popup. Images load lazily the first time, when
	/// pokerSocialPopUpBG is still null.
	/// </summary>
	public void PokerSocial_Gifts(){
		if (pokerSocialPopUpBG == null) {
			loadPokerSocialImages();
		}
		commonBGTexture = commonLobbyBG;
		drawTitleTextWithBGEffect(54 , 0 , 20, SCREEN_WIDTH, 60, "Poker Social");
		// The group is widened by the close button's width, which leaves room to the right of the
		// background for the larger hit area drawn below.
		GUI.BeginGroup(ScaleRect.scaledRect((SCREEN_WIDTH - pokerSocialPopUpBG.width) >> 1 ,125, pokerSocialPopUpBG.width + closePopUpNormal.width , pokerSocialPopUpBG.height));
		GUI.DrawTexture(ScaleRect.scaledRect(0,0,pokerSocialPopUpBG.width,pokerSocialPopUpBG.height),pokerSocialPopUpBG);
		
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		if (GUI.Button (ScaleRect.scaledRect ( pokerSocialPopUpBG.width - closePopUpNormal.width , 40 , closePopUpNormal.width , closePopUpNormal.height) , string.Empty, commonClickButtonStyle)){
				currentGUIMethod = CreateLobbyUI;
		}		
		// Invisible hit area with an empty GUIStyle, slightly larger and offset around the close
		// icon; clicking it returns to previousMethod rather than the lobby.
		if (GUI.Button (ScaleRect.scaledRect ( pokerSocialPopUpBG.width - closePopUpNormal.width -10, 30, 93 , 87) , string.Empty, new GUIStyle())){
				currentGUIMethod = previousMethod;	
		}
		commonClickButtonStyle.fontSize = 26;
		commonClickButtonStyle.normal.textColor = Color.black;
		commonClickButtonStyle.active.textColor = Color.black;
		commonClickButtonStyle.normal.background = whiteTabBtnNormal;
		commonClickButtonStyle.active.background = whiteTabBtnActive;
		int x = 209;
		int y = 45;
		int w = 159;
		int h = 36;
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.fontSize = 26;
		
		
		// Leaderboard and Buddy Feed are buttons that request their data. Gifts is a plain label
		// because it is the tab being shown.
		if (GUI.Button (ScaleRect.scaledRect (x, y, w, h), getString("Leaderboard",preferedLanguage), commonClickButtonStyle)) {
				getLeaderBoard();
		}
		
		x = 375;
		w = 157;
		GUI.Label ( ScaleRect.scaledRect (x, y, w, h), getString("Gifts",preferedLanguage), commonButtonStyle);
		x = 45;
		if (GUI.Button (ScaleRect.scaledRect (x, y, w, h), getString("Buddy Feed",preferedLanguage), commonClickButtonStyle)) {
				getBuddyFeeds();
		}
	
		
		// With a null or empty list, only the message is drawn, and the popup group is closed
		// before returning so BeginGroup and EndGroup stay balanced.
		if (chipGift == null || chipGift.Count == 0) {
			
			commonButtonStyle.normal.background = null;
			commonButtonStyle.normal.textColor = Color.white;
			GUI.Label (ScaleRect.scaledRect (0, 0, pokerSocialPopUpBG.width, pokerSocialPopUpBG.height), getString("No gift received",preferedLanguage), commonButtonStyle);
		
			GUI.EndGroup();	
			return;
		}
		
		int length = chipGift.Count;
		
		// Four rows are visible. Each row's pitch is cellHeight + itemSpace, which equals
		// leaderboardTitleInfoBG.height. With 10 gifts, maxValue = 10 rows - 4 rows = 6 row
		// heights of scroll; with 4 or fewer it is zero or negative.
		int visibleLength = 4;
		bool showVerticalScrollBar = ( visibleLength < length);		
		int itemSpace = 6;
		int cellWidth = leaderboardTitleInfoBG.width;
		int cellHeight = leaderboardTitleInfoBG.height - itemSpace;
		
		int scrollViewHeight = (cellHeight + itemSpace) * visibleLength;
	
		float maxValue = ((cellHeight + itemSpace) * length)  - scrollViewHeight;
		
		// The scrollbar is still drawn when there is nothing to scroll, but greyed out, and
		// GUI.enabled is restored straight after so the rows stay clickable.
		if (!showVerticalScrollBar) {
			GUI.enabled = false;		
		}
		float y1 =	verticalScroll (cellWidth + 75 , 120 , maxValue , 400 , avatarScrollBar  );
		
		if (!showVerticalScrollBar) {
			GUI.enabled = true;
		}
		
		// The outer group is a four-row viewport that clips. The inner group holds every row and
		// is shifted up by the scroll value y1, so scrolling is done by offset alone.
		GUI.BeginGroup (ScaleRect.scaledRect (70 , 110 , cellWidth , (cellHeight + itemSpace)*visibleLength));

		// The literal 6 here is the same spacing as itemSpace.
		GUI.BeginGroup (ScaleRect.scaledRect (0, -y1, cellWidth, (cellHeight + 6)*length));
		
		commonButtonStyle.normal.textColor = Color.black;
		commonButtonStyle.fontSize = 26;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		
		for (int i = 0; i < length; i++) {
			commonButtonStyle.normal.background = null;
			GUI.BeginGroup (ScaleRect.scaledRect (0, (cellHeight + itemSpace)*i , leaderboardTitleInfoBG.width, cellHeight + itemSpace));
			GUI.DrawTexture(ScaleRect.scaledRect(0,0,cellWidth,cellHeight),leaderboardTitleInfoBG);
				
			Texture2D tempImage = defaultPlayerProfile;
			// Uses the sender's cached face when pokerFaces has it. Otherwise it starts
			// loadBuddyPokerFace for that sender and shows defaultPlayerProfile meanwhile; when
			// pokerFaces is null only the default is used.
			if (pokerFaces  != null &&  pokerFaces.ContainsKey(chipGift[i].fromUserId)){
				tempImage = pokerFaces[chipGift[i].fromUserId];					 
			}else if (pokerFaces  != null &&  !pokerFaces.ContainsKey(chipGift[i].fromUserId)){
				StartCoroutine( loadBuddyPokerFace(chipGift[i].fromUserId,chipGift[i].fromPlayerAvtarId,chipGift[i].fromFacebookId));
			}
			GUI.DrawTexture(ScaleRect.scaledRect(0, 0, 94, cellHeight), tempImage);
			commonButtonStyle.normal.background = framePokerFace;
			// The frame is a label background drawn 4 units up-left and 8 units larger than the
			// 94-wide face, so it surrounds it.
			GUI.Label(ScaleRect.scaledRect(-4 , -4, 102, cellHeight + 8), string.Empty , commonButtonStyle);
			commonButtonStyle.normal.background = null;	
			commonButtonStyle.wordWrap = true;
			GUI.Label(ScaleRect.scaledRect(110 , 0, 350 , cellHeight + itemSpace),  limitName( chipGift[i].fromUserName ,MAX_NAME_LENGTH) + getString(" sents you ",preferedLanguage) + chipGift[i].amt + getString(" Chip gifts",preferedLanguage), commonButtonStyle);
			commonButtonStyle.wordWrap = false;
			commonClickButtonStyle.normal.background = sendButtonNormal;
			commonClickButtonStyle.active.background = sendButtonActive;	
			commonClickButtonStyle.normal.textColor = Color.white;	
			commonClickButtonStyle.active.textColor = Color.black;
			commonClickButtonStyle.fontSize = 26;
			string message = "Accept";
			// An accepted gift shows "Accepted" on a disabled button. GUI.enabled is turned back
			// on after the button so later rows are not greyed too.
			if (chipGift[i].accepted){
				message = "Accepted";
				GUI.enabled = false;
			}
			
			if (GUI.Button (ScaleRect.scaledRect (cellWidth -  sendButtonNormal.width -10, 35, sendButtonNormal.width , sendButtonNormal.height), getString(message,preferedLanguage), commonClickButtonStyle)) {
				// The request body is built by hand as JSON, for example {"chipGiftId":"42"} for
				// gift 42.
				string data = "{\"chipGiftId\":\"" + chipGift[i].chipGiftId + "\"}";
				Poller.sendMesg("accept chip gift" , data);
			}		
			commonClickButtonStyle.active.background = null;
			if (chipGift[i].accepted){
				GUI.enabled = true;
			}
			
			
			GUI.EndGroup ();	
			
		}
		
		// These close, in order, the scrolled content group, the viewport group and the popup
		// group; each row's own group was already closed inside the loop.
		GUI.EndGroup ();	
		GUI.EndGroup ();	
		GUI.EndGroup ();	
		
	}	
	
	/// <summary>
	/// Sends friendFacebookIdList as JSON once. The static flag makes every later call return
	/// without sending.
	/// </summary>
	public static void sendFacebookFriendList(){
		if (isSendFacebookFriendList){
			return;
		}
		Poller.sendMesg("friend list" , JsonMapper.ToJson(friendFacebookIdList));
		isSendFacebookFriendList = true;
	}
	
	
	/// <summary>
	/// saleTypeId is sent as its integer value, for example {"typeId":2}.
	/// </summary>
	void getChipsPackages(){
		vSliderValue = 0.0F;
		waitAnimation();		
		Poller.sendMesg("get chip packages" , "{\"typeId\":" + ((int)saleTypeId) + "}");
	}
	
	/// <summary>
	/// Like the helpers below, it resets the list scroll to the top, shows the wait animation, and
	/// sends a request with no payload.
	/// </summary>
	void getRegisteredFacebookFriend(){
		vSliderValue = 0.0F;
		waitAnimation();
		Poller.sendMesg("get registered facebook friends" , null);
	}
	

	/// <summary>
	/// Unlike the other request helpers, this one does not start waitAnimation.
	/// </summary>
	public void getRegisteredFriend(){
		vSliderValue = 0.0F;
		Poller.sendMesg("get registered friends" , null);
	}
	
	void getAccomplishments(){
		vSliderValue = 0.0F;
		waitAnimation();
		Poller.sendMesg("get accomplishments" , null);
	}
	
	void getBuddyFeeds(){
		vSliderValue = 0.0F;
		waitAnimation();
		Poller.sendMesg("get buddy feeds" , null);
	}
	
	
	void getChipGifts(){
		vSliderValue = 0.0F;
		waitAnimation();
		Poller.sendMesg("get chip gifts" , null);
	}
	
	
	void getLeaderBoard(){
		vSliderValue = 0.0F;
		waitAnimation();
		Poller.sendMesg("get leader board" , null);
	}

	public void Accomplishments_Pro(){
		
	}
		
	public void Accomplishments_InterMediate(){
		
		
	}
	
	public void Accomplishments_Novice(){
		
		
	}
	
	/// <summary>
	/// Draws an empty default-skin button and clears selectedItem to -1 when it is clicked, then
	/// lays the description over it, inset 10 on each side. The passed style is left white and
	/// centred; only wordWrap is set back.
	/// </summary>
	void displayTextInDefaultButton (int x , int y , int w , int h , string description , GUIStyle style){
			style.normal.textColor = Color.white;
			style.alignment = TextAnchor.MiddleCenter;
			style.wordWrap = true;
			if (GUI.Button ( ScaleRect.scaledRect(x , y , w , h), string.Empty ) ) {
				selectedItem = -1;
			}
			GUI.Label ( ScaleRect.scaledRect(x + 10 , y , w - 20 , h), description,style );
			style.wordWrap = false;
	}
	
	/// <summary>
	/// Trims, then cuts to length - 2 characters plus "..", so the result is never longer than
	/// length. For example, "Royal Flush" with length 8 becomes "Royal ..". length must be at least
	/// 2, or Remove throws.
	/// </summary>
	string limitString(string str , int length){
		str = str.Trim();
		if (str.Length <= length) {
			return str;
		}
		return str.Remove(length - 2)+"..";
	}
	
	
	/// <summary>
	/// Modal gift shop drawn over a dimmed screen. While isSendGift is set, the whole shop is drawn
	/// disabled and sendGiftPopUp is drawn on top.
	/// </summary>
	public void GiftShop(int dummy){
		if (pokerSocialPopUpBG == null) {
			loadGiftShopImages();
		}
		
		if (isSendGift) {
			GUI.enabled = false;
		}
		
		commonButtonStyle.normal.background = transparentImage;
		// A full-screen label with transparentImage covers the screen behind the popup.
		GUI.Label (ScaleRect.scaledRect (0, 0, SCREEN_WIDTH, SCREEN_HEIGHT), string.Empty, commonButtonStyle);	
		
		GUI.BeginGroup(ScaleRect.scaledRect(130 , 120 , pokerSocialPopUpBG.width + closePopUpNormal.width , pokerSocialPopUpBG.height));
		GUI.DrawTexture(ScaleRect.scaledRect(0,0,pokerSocialPopUpBG.width,pokerSocialPopUpBG.height),pokerSocialPopUpBG);
		
		
			commonClickButtonStyle.normal.background = closePopUpNormal;
			commonClickButtonStyle.active.background = closePopUpActive;
			if (GUI.Button (ScaleRect.scaledRect ( pokerSocialPopUpBG.width - closePopUpNormal.width , 40 , closePopUpNormal.width , closePopUpNormal.height) , string.Empty, commonClickButtonStyle)){
				// Both close areas only clear giftShopOpen; any gift already selected is left as
				// it is.
				giftShopOpen = false;
			}		
			if (GUI.Button (ScaleRect.scaledRect ( -10 + pokerSocialPopUpBG.width - closePopUpNormal.width, 30, 93 , 87) , string.Empty, new GUIStyle())){
					giftShopOpen = false;	
			}
			commonClickButtonStyle.normal.background = whiteTabBtnNormal;
			commonClickButtonStyle.active.background = whiteTabBtnActive;
			
			commonClickButtonStyle.normal.textColor = Color.black;
			commonClickButtonStyle.active.textColor = Color.black;
			commonClickButtonStyle.fontSize = 24;
			
			commonButtonStyle.normal.background = null;
			commonButtonStyle.fontSize = 24;
			commonButtonStyle.normal.textColor = Color.black;
			
			int y = 47;
			int x = 0; 
			int x_margin = 30;
			int height = whiteTabBtnNormal.height + 2;
			
			// The selected category is drawn as a label. The others are buttons that switch
			// selectedGiftShop, set totalGifts to that category's count, and clear isIconsLoaded
			// so the icons are loaded again.
			if (selectedGiftShop == GiftType.STUFF)
				GUI.Label (ScaleRect.scaledRect ( 16 + x_margin , y , 100 ,height), getString("Stuff",preferedLanguage), commonButtonStyle);
			else    if (GUI.Button (ScaleRect.scaledRect ( 16 + x_margin , y , 100 ,height), getString("Stuff",preferedLanguage), commonClickButtonStyle)) {
					isIconsLoaded = false;
					totalGifts = TOTAL_STUFF;
					selectedGiftShop = GiftType.STUFF;
				}	
			
			x ++;	
				
				
			if (selectedGiftShop == GiftType.SPORTS)
				GUI.Label (ScaleRect.scaledRect ( 121 + x_margin , y , 100 , height), getString("Sports",preferedLanguage), commonButtonStyle);
			else if (GUI.Button (ScaleRect.scaledRect ( 121 + x_margin , y , 100 , height), getString("Sports",preferedLanguage), commonClickButtonStyle)) {
				isIconsLoaded = false;
				totalGifts = TOTAL_SPORTS;
				selectedGiftShop = GiftType.SPORTS;
			}
			
			x ++;	
				
				
			if (selectedGiftShop == GiftType.ANIMAL)
				GUI.Label (ScaleRect.scaledRect ( 225 + x_margin , y , 113 , height), getString("Animal",preferedLanguage), commonButtonStyle);
			else if (GUI.Button (ScaleRect.scaledRect ( 225 + x_margin , y , 113 , height), getString("Animal",preferedLanguage), commonClickButtonStyle)) {
				isIconsLoaded = false;
				totalGifts = TOTAL_ANIMAL;
				selectedGiftShop = GiftType.ANIMAL;
			}
			
			x ++;	
				
				
			if (selectedGiftShop == GiftType.FOOD)
				GUI.Label (ScaleRect.scaledRect ( 345 + x_margin , y , 190 , height), getString("Food & Beverages",preferedLanguage), commonButtonStyle);
			else if (GUI.Button (ScaleRect.scaledRect ( 345 + x_margin , y , 190 , height), getString("Food & Beverages",preferedLanguage), commonClickButtonStyle)) {
				isIconsLoaded = false;
				totalGifts = TOTAL_FOOD;
				selectedGiftShop = GiftType.FOOD;
			}
			
			x ++;	
			
			
			if (selectedGiftShop == GiftType.PREMIUM)
				GUI.Label (ScaleRect.scaledRect ( 540 + x_margin, y , 112 , height), getString("Premium",preferedLanguage), commonButtonStyle);
			else if (GUI.Button (ScaleRect.scaledRect ( 540 + x_margin, y , 112 , height), getString("Premium",preferedLanguage), commonClickButtonStyle)) {
				isIconsLoaded = false;
				totalGifts = TOTAL_PREMIUM;
				selectedGiftShop = GiftType.PREMIUM;
			}
			
			
			int visibleLength = 2;
			int itemSpace = 25;
			int buttonWidth = 45;
			int imageHeight = 50;
			int imageWidth = 100;
			int cellWidth = buttonWidth + imageWidth;
			int itemCount = 4;
			
			// Row count is the ceiling of totalGifts / 4; for example, 10 gifts make 3 rows and 8
			// make 2.
			int maxX = totalGifts % itemCount != 0 ? totalGifts/itemCount + 1 : totalGifts/itemCount ; 
			
			int gap = 100;
			
			// Each row holds the name area, spacing, the 100-high icon and the price banner: 50 +
			// 25 + 100 + priceBanner.height.
			int cellHeight = imageHeight + itemSpace + gap  + priceBanner.height ;
			
			int scrollViewHeight = 390;
			// The scrollbar is active only with more than two rows; its range is the total row
			// height minus the 390-high viewport.
			bool showVerticalSore = ( visibleLength < maxX);
		
			float maxValue = (cellHeight * maxX )  - scrollViewHeight;
			if (!showVerticalSore) {
				GUI.enabled = false;		
			}
			float y1 =	verticalScroll (cellWidth * itemCount + 45 , 120 , maxValue , 400 ,giftAndAccomplishmentScroll );
			if (!showVerticalSore) {
				GUI.enabled = true;
			}
		
		// Disabled again because the scrollbar block above turned GUI.enabled back on.
		if (isSendGift) {
			GUI.enabled = false;
		}
		
		GUI.BeginGroup (ScaleRect.scaledRect (70 , 120 , cellWidth * itemCount , scrollViewHeight));

			GUI.BeginGroup (ScaleRect.scaledRect (0, -y1, cellWidth * itemCount , maxX * cellHeight  ));

				int k = 0;	
			
				
				//Gift's..
		
				commonButtonStyle.fontSize = 20;
				commonButtonStyle.alignment = TextAnchor.MiddleCenter;
				Texture2D tempImage = null;
				
				 // The rows loop runs ceil(gifts.Count / 4) times over all gifts, not only the
				 // selected type. k walks the whole list across rows, while l counts only matching
				 // gifts, so matches are packed four per row. Example with types S,A,S,S,S,S and S
				 // selected: row 0 takes k = 0, 2, 3, 4 and row 1 takes k = 5.
				 int length = gifts.Count % itemCount != 0 ? gifts.Count/itemCount + 1 : gifts.Count/itemCount ;
					
				for (int i = 0; i < length; i++)
				{
					for (int l = 0 ;l < itemCount  &&  k < gifts.Count ;k++ ){
						
						if ( selectedGiftShop == gifts[k].type ){
							
							
							//checking the enough...
			bool enByMeContribute = 		(sessionDetail.chipsInHand > gifts[k].price && !isSendGift);							
							if (!enByMeContribute) {
								GUI.enabled = false;
							}
							
							commonButtonStyle.normal.textColor = Color.white;
							commonButtonStyle.normal.background = null;
							commonButtonStyle.wordWrap = true;
							GUI.Label(ScaleRect.scaledRect( 10 + l*cellWidth, i*cellHeight + 20 , 100, imageHeight/2), gifts[k].name, commonButtonStyle);
							commonButtonStyle.wordWrap = false;
							

							// The Dictionary indexer throws if a gift's name has no icon, so icons
							// for every gift of the selected type must already be in iconsMap.
							tempImage = iconsMap[gifts[k].name];
							
							commonButtonStyle.normal.background = tempImage;
							// A click records the gift and sets isSendGift. That disables every
							// tile from the next tile on and opens the send popup at the end of
							// this same pass.
							if (GUI.Button( ScaleRect.scaledRect(10 + l*cellWidth, i*cellHeight + imageHeight + 10, 100, gap), string.Empty, commonButtonStyle) ) {
								isSendGift = true;
								selectedGift = gifts[k];
							}
							commonButtonStyle.normal.background = priceBanner;
							commonButtonStyle.normal.textColor = Color.black;
							GUI.Label( ScaleRect.scaledRect(10+l*cellWidth, i*cellHeight + gap + imageHeight +10, 100, priceBanner.height), formatAmount(gifts[k].price) + string.Empty, commonButtonStyle);
							l++;
							
							
							if (!enByMeContribute) {
								GUI.enabled = true;
							}
						}			
					}		
				}
		
			// These close the content, viewport and popup groups, matching the three BeginGroup
			// calls above.
			GUI.EndGroup();
		GUI.EndGroup();	
		GUI.EndGroup();
		
		//Gift End.
		
		
		
		if (isSendGift) {
			GUI.enabled = true;
			sendGiftPopUp();
		}
		drawTitleTextWithBGEffect(	48 , 0 , 60, SCREEN_WIDTH, 60, "Gift Shop");
	}
	
	/// <summary>
	/// Replaces both chat histories with new empty lists.
	/// </summary>
	public void resetChat(){
		playerChatOutPut = null;
		dealerChatOutput = null;
		playerChatOutPut = new ArrayList();
		dealerChatOutput = new ArrayList();
	}
	
	void dealerOutputChat(int difference){
		
		float chatOuputFontHeight = commonButtonStyle.lineHeight;
		float bottomEmptySpace = (int) ScaleRect.scaledHeight(53);

		float height =  (dealerChatOutput.Count * chatOuputFontHeight ) - bottomEmptySpace;
		float outPutBoxHeight = 65;
		if (height < 0) {
			height = 0;
		}

		commonButtonStyle.normal.background = chatOutputArea;
		GUI.BeginGroup (ScaleRect.scaledRect (10, 645 , chatOutputArea.width , chatOutputArea.height + 6));
		GUI.Label( ScaleRect.scaledRect(0,0, chatOutputArea.width, chatOutputArea.height), string.Empty, commonButtonStyle );
		float scl_w = ScaleRect.scaledWidth(chatAreaSkin.verticalSlider.fixedWidth);
		
		dealerOutputChatSlider = GUI.VerticalSlider (ScaleRect.scaledRect (chatOutputArea.width - scl_w , 0 , scl_w , outPutBoxHeight ), dealerOutputChatSlider , height , 0 , chatAreaSkin.verticalSlider , chatAreaSkin.verticalSliderThumb );
		commonButtonStyle.normal.background = null;
		// The inner clip group is inset by difference at the top and the bottom, plus 5 more at
		// the bottom, so text stays inside the frame.
		GUI.BeginGroup (ScaleRect.scaledRect (0, difference, chatOutputArea.width, chatOutputArea.height - (difference << 1) - 5)); 
		
		if (chatOutputArea != null &&  dealerChatOutput != null){
			for (int i = 0; i < dealerChatOutput.Count; i++) {
				GUI.Label (ScaleRect.scaledRect(difference, i * chatOuputFontHeight - (height - dealerOutputChatSlider) , chatOutputArea.width - (difference << 1),chatOutputArea.height -  (difference << 1)), dealerChatOutput[i].ToString() , commonButtonStyle);
			}
		}
		GUI.EndGroup();
		GUI.EndGroup();
	}
	
	/// <summary>
	/// Same scrolling scheme as dealerOutputChat, drawn at x 685. It also updates the shared
	/// chatAreaWidth, keeping 25 units clear for the slider.
	/// </summary>
	void playerOutputChat(int difference){
		
		float chatOuputFontHeight = commonButtonStyle.lineHeight;
		float bottomEmptySpace = (int) ScaleRect.scaledHeight(53);

		float height = (playerChatOutPut.Count * chatOuputFontHeight ) - bottomEmptySpace;
		float outPutBoxHeight = 65;
		if (height < 0) {
			height = 0;
		}

		commonButtonStyle.normal.background = chatOutputArea;
		GUI.BeginGroup (ScaleRect.scaledRect (685, 645 , chatOutputArea.width , chatOutputArea.height + 6));
		GUI.Label( ScaleRect.scaledRect(0,0, chatOutputArea.width, chatOutputArea.height), string.Empty, commonButtonStyle );
		float scl_w = ScaleRect.scaledWidth(chatAreaSkin.verticalSlider.fixedWidth);
		playerOutputChatSlider = GUI.VerticalSlider (ScaleRect.scaledRect (chatOutputArea.width - scl_w , 0 , scl_w, outPutBoxHeight), playerOutputChatSlider , height , 0 , chatAreaSkin.verticalSlider , chatAreaSkin.verticalSliderThumb );
		commonButtonStyle.normal.background = null;
		GUI.BeginGroup (ScaleRect.scaledRect (0, difference, chatOutputArea.width, chatOutputArea.height - (difference << 1) - 5)); 
			
			chatAreaWidth = chatOutputArea.width  - (difference << 1) - 25;

			for (int i=0 ; i < playerChatOutPut.Count ; i ++) {
				GUI.Label ( ScaleRect.scaledRect(difference, i*chatOuputFontHeight - (height - playerOutputChatSlider), chatAreaWidth ,chatOutputArea.height - (difference << 1)), playerChatOutPut[i].ToString() , commonButtonStyle);
			}
		
		GUI.EndGroup();
		GUI.EndGroup();
	}

	/// <summary>
	/// Stores the new level and raises the popup flag. It is a minor clear when the new level name
	/// equals the current session level name, ignoring case, so only the number advanced.
	/// sessionDetail still holds the old level until updateLevelDetail runs.
	/// </summary>
	public void updateLevel(LevelUnlocked newLevel){
		currentLevel = newLevel;
		isLevelCleared = true;
		currentLevel.isMinorLevelCleared = currentLevel.levelName.ToLower().Equals(sessionDetail.levelName.ToLower());
	}
	
	/// <summary>
	/// Copies the cleared level into the session and resets xp to 0. It runs only from the popup's
	/// Share and Skip buttons.
	/// </summary>
	void updateLevelDetail(){
		sessionDetail.levelName = currentLevel.levelName;
		sessionDetail.levelNo = currentLevel.levelNo;
		sessionDetail.xp = 0;
		sessionDetail.xpToUnlockNextLevel = currentLevel.xpToUnlockNextLevel;
	}
	
	
	/// <summary>
	/// Draws nothing until updateLevel has set currentLevel, and loads the popup images when any of
	/// them is missing.
	/// </summary>
	public void LevelClearedPopUp(int dummy){
		if (currentLevel == null) {
			return;
		}
		
		if (whiteBoard == null || whiteBoard == null || logoImage == null) {
			loadLevelClearedPopUpImages();
		}
		
		commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonButtonStyle.normal.background = transparentImage;
		GUI.Label (ScaleRect.scaledRect (0, 0, SCREEN_WIDTH, SCREEN_HEIGHT), string.Empty, commonButtonStyle);
		int width = 749;
		int height = 541;

		GUI.BeginGroup (ScaleRect.scaledRect ((SCREEN_WIDTH - width )/2 , 90 , width , height));		
			commonButtonStyle.normal.background = whiteBoard;
			GUI.Label (ScaleRect.scaledRect (0, 0, width, height), string.Empty, commonButtonStyle);

		GUI.BeginGroup (ScaleRect.scaledRect (0, 30 , width , height));	
		
			commonButtonStyle.normal.background = null;
			commonButtonStyle.normal.textColor  = Color.black;
			
			commonButtonStyle.fontSize = 40;
			string levelUpSection = "Level Cleared";
			string levelUpMessage = "New Level : " + currentLevel.levelName ;
			
			// Minor example: session "Rookie" 2 moving to "Rookie" 3 shows "Rookie 2 Level
			// Cleared!" and "New Level : Rookie 3". Otherwise the generic title is kept and a
			// "Level Up :" line is added below.
			if (currentLevel.isMinorLevelCleared){
				levelUpSection = sessionDetail.levelName + " " + sessionDetail.levelNo + " " + levelUpSection +"!";
				levelUpMessage = levelUpMessage + " " + currentLevel.levelNo;
			}
			
			GUI.Label (ScaleRect.scaledRect (0, 50, width, 60), getString(levelUpSection ,preferedLanguage), commonButtonStyle);
			GUI.Label (ScaleRect.scaledRect (0, 200, width, 60), getString(levelUpMessage, preferedLanguage), commonButtonStyle);
			
			commonButtonStyle.fontSize = 30;
			
			//Chips Awarded :
			GUI.Label (ScaleRect.scaledRect (0, 270, width, 60), currentLevel.chipsAwarded + getString(" chips Awarded!",preferedLanguage), commonButtonStyle);


			if (!currentLevel.isMinorLevelCleared){
				GUI.Label (ScaleRect.scaledRect (0, 120, width, 60), getString("Level Up : ",preferedLanguage) + currentLevel.levelNo, commonButtonStyle);
			}
			
		
			commonClickButtonStyle.normal.background = redButtonNormal;
			commonClickButtonStyle.active.background = redButtonActive;
			commonClickButtonStyle.normal.textColor = Color.white;
			commonClickButtonStyle.active.textColor = Color.white;
			
			
			commonClickButtonStyle.fontSize = 30;
			
			int x_share_Skip = 200 ;
			
			int y = redButtonActive.height ;
			
			// With only Skip shown it is centred at (749 - 200) / 2 = 274. Facebook users get
			// Share at 140 and Skip moved to 400.
			int x = (width - x_share_Skip)/2;
			
			
			if ( guest.lastLoginType.Equals(facebookLoginText) ) {
					x = 400;	
					// shareNewLevel is given the old session level number before updateLevelDetail
					// overwrites it, so this order must be kept.
					if (GUI.Button (ScaleRect.scaledRect (140, 360  , x_share_Skip , y), getString("Share",preferedLanguage), commonClickButtonStyle)) {
							isLevelCleared = false;
							shareNewLevel(sessionDetail.name , currentLevel.levelNo , sessionDetail.levelNo);
							updateLevelDetail();
					}
			}
			if (GUI.Button (ScaleRect.scaledRect (x, 360, x_share_Skip , y), getString("Skip",preferedLanguage), commonClickButtonStyle)) {
					isLevelCleared = false;
					updateLevelDetail();
			}
			GUI.EndGroup();
			
		GUI.EndGroup();		
			
		// The dealer avatar is drawn after the groups close, in screen coordinates, so it overlaps
		// the board's top-left edge.
		GUI.DrawTexture(ScaleRect.scaledRect((SCREEN_WIDTH - width )/2 -30 , 70,defaultDealerAvtar.width,defaultDealerAvtar.height),defaultDealerAvtar);
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		
		// Unlike Share and Skip, the close icon and its padded invisible hit area only hide the
		// popup and leave sessionDetail unchanged.
		if (GUI.Button (ScaleRect.scaledRect ( (SCREEN_WIDTH + width )/2 - closePopUpNormal.width , (SCREEN_HEIGHT - height )/2 , closePopUpNormal.width, closePopUpNormal.height) , string.Empty, commonClickButtonStyle)){
				isLevelCleared = false;
		}
		
		if (GUI.Button (ScaleRect.scaledRect ( (SCREEN_WIDTH + width )/2  - closePopUpNormal.width -10, (SCREEN_HEIGHT - height )/2  -10 , closePopUpNormal.width +20 , closePopUpNormal.height+20) , string.Empty, new GUIStyle())){
				isLevelCleared = false;	
		}
		
		drawTitleTextWithBGEffect(	48 , 0 , 20, SCREEN_WIDTH, 60, "Congratulations!!");
	
	}
	
	/// <summary>
	/// Sends the gift as JSON and counts the gifts sent. The first gift triggers the sendGift
	/// dealer phrase and later ones trigger buy2OrMoreGits. The analytics event name is windowName
	/// plus eventName, with the gift name as a parameter.
	/// </summary>
	void sendGifts(string userId, Gift gift, string eventName){
		int giftId = gift.giftId;
		Sound.playCommonButtonClicked();
		Poller.sendMesg("send gift" , JsonMapper.ToJson( new SendGift(userId , giftId) ) );
		
		sendGiftCount ++;

		//Dialogues when player send the gifts...
		if (sendGiftCount == 1) {
			showGeneralPhrases(PhraseCategory.sendGift , sessionDetail.dealerAvtarId);
		}else{
			showGeneralPhrases(PhraseCategory.buy2OrMoreGits , sessionDetail.dealerAvtarId);
		}
		Dictionary<string, string> eventValueMap = new Dictionary<string, string>();
		eventValueMap.Add("Gift_Name",gift.name);

		FlurryEvent.logEventWithParameters(FlurryEvent.windowName + eventName, eventValueMap);
	
	}
	
	/// <summary>
	/// Shows the waiting message every pass and clears waitingForNexthand once more than 3 seconds
	/// have passed since waitStart, which must be set when waiting begins.
	/// </summary>
	public void WaitForNextHandPopUp(){
		commonButtonStyle.normal.background = null;
		commonButtonStyle.fontSize = 30;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label (ScaleRect.scaledRect (0, 250, SCREEN_WIDTH, 30), getString("Please Wait For Next Hand",preferedLanguage), commonButtonStyle);
		if (Time.time - waitStart > 3f ) {
			waitingForNexthand = false;
		}
	}
}
