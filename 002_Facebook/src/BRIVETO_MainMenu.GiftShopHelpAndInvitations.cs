/*
 * Draws, with Unity's immediate-mode GUI, the gift shop grid and its send-gift popup, a scrolling
 * help screen and a join-table invitation popup, and also loads the inviter's picture and logs a
 * leaderboard analytics event. Each draw method reruns on every GUI pass and rewrites the shared
 * commonButtonStyle and commonClickButtonStyle before each widget, because every earlier widget
 * has already changed them. Fields drive the flow: clicking a gift sets isSendGift and
 * selectedGift, which disables the grid and draws sendGiftPopUp over it in the same pass. Closing
 * a screen swaps currentGUIMethod, and accepting or cancelling an invitation clears invitation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class BRIVETO_MainMenu : MonoBehaviour {

	/// <summary>
	/// Redrawn every GUI pass; the layout constants below are recomputed each time from the rowBG
	/// and whiteBoard texture sizes.
	/// </summary>
	public void GiftShop() {
		loadGiftShopImages();

		FlurryEvent.windowName=FlurryEvent.GIFT_SHOP_SCREEN;

		// Five fixed columns, each a rowBG cell plus 25 px of spacing, so TABLE_WIDTH is
		// (rowBG.width+25)*5.
		int COLUMS=5;
		int CELL_SPACING=25;
		int TABLE_WIDTH= (rowBG.width+CELL_SPACING)*COLUMS;
		int CELL_VERTICAL_EXTRA=35;
		int CELL_HEIGHT=220;
		
		// Ceiling division of the gift count by five: 12 gifts give 12/5=2 plus one for the
		// remainder, so 3 rows, while 10 gifts give exactly 2.
		int ROWS=gifts.Count%COLUMS!=0?(gifts.Count/COLUMS)+1:(gifts.Count/COLUMS);
		int SCROLL_ELEMENT_WIDTH=40;
		int ROWS_PER_SCREEN=2;
		// Scrolling starts only past two rows, that is, with more than 10 gifts.
		bool IS_SCROLL= ROWS_PER_SCREEN<ROWS;
		
		int width=whiteBoard.width;
		int height=whiteBoard.height;

		commonButtonStyle.normal.background=null;
		commonButtonStyle.normal.textColor=Color.white;

		GUI.DrawTexture(new Rect((SCREEN_WIDTH-width)/2, 20, width, height), whiteBoard);

		// Everything up to the matching EndGroup uses coordinates relative to this offset
		// rectangle.
		GUI.BeginGroup( new Rect( ((SCREEN_WIDTH-width)/2)+35, 100, width, height));

		Rect scrollViewVisibleRect = new Rect(0,0,TABLE_WIDTH+SCROLL_ELEMENT_WIDTH,ROWS_PER_SCREEN*(CELL_HEIGHT+CELL_VERTICAL_EXTRA));
		Rect scrollElementRect = new Rect(0,0,TABLE_WIDTH,ROWS*(CELL_HEIGHT+CELL_VERTICAL_EXTRA));
		
		if(IS_SCROLL)
		{
			scrollPosition = GUI.BeginScrollView(scrollViewVisibleRect,scrollPosition, scrollElementRect,false,true);
		}
		else
		{
			// The plain group reuses the visible rectangle, so cell coordinates match the
			// scrolling case and the Begin/End calls stay paired.
			GUI.BeginGroup(scrollViewVisibleRect);
		}

		int index =0;

		Texture2D giftImage=null;
		int gx=0;
		int gy=0;

		if(isSendGift){
			GUI.enabled=false;
		}

		for(int row=0;row<ROWS;row++){
			for(int col=0;col<COLUMS;col++){
				// Stops the last, partly filled row: with 12 gifts, row 2 draws two cells and
				// breaks, and the outer loop then ends because that was the last row.
				if(index == gifts.Count ){
					break;
				}
				commonButtonStyle.alignment=TextAnchor.LowerCenter;
				// A cell is clickable only if chips in hand strictly exceed the price and no popup
				// is open; a price of 100 with exactly 100 chips stays disabled.
				GUI.enabled=sessionDetail.chipsInHand>gifts[index].price && !isSendGift;
				gx=(rowBG.width+CELL_SPACING) * col;
				// Row 1 gives gy = 1*(220+35)-10 = 245; the name label sits at gy and the cell
				// button 35 px lower.
				gy=(row*(CELL_HEIGHT+CELL_VERTICAL_EXTRA))-10;
				commonButtonStyle.normal.background=rowBG;
				if(GUI.Button(new Rect(gx, gy+CELL_VERTICAL_EXTRA, rowBG.width, rowBG.height),string.Empty,commonButtonStyle)){
					isSendGift=true;
					selectedGift=gifts[index];
					Sound.playCommonButtonClicked();
				}
				// Icons are looked up by gift name, so each gift needs an entry in iconsMap under
				// its name.
				giftImage=iconsMap[gifts[index].name];
				// Centers the icon horizontally in the cell and 20 px above its vertical center.
				GUI.DrawTexture(new Rect(gx+(rowBG.width-giftImage.width)/2,gy+CELL_VERTICAL_EXTRA+(rowBG.height-giftImage.height)/2-20,giftImage.width,giftImage.height),giftImage);
				commonButtonStyle.normal.background=null;
				commonButtonStyle.wordWrap=true;
				commonButtonStyle.fontSize=20;
				GUI.Label(new Rect(gx,gy,rowBG.width,40),getString(gifts[index].name.ToUpper(),preferedLanguage),commonButtonStyle);
				commonButtonStyle.fontSize=24;
				commonButtonStyle.alignment=TextAnchor.MiddleCenter;
				GUI.Label(new Rect(gx,gy+175,rowBG.width,40),gifts[index].price.ToString(),commonButtonStyle);
				commonButtonStyle.wordWrap=false;
				index++;
				// Restores enabled so the next cell and the widgets after the grid start from an
				// enabled state.
				GUI.enabled=true;
			}
		}

		if(IS_SCROLL)
		{
			GUI.EndScrollView();
			// Called after the scroll view closes, with the visible rectangle and a one-row step
			// of 255 px.
			detectTouch(scrollViewVisibleRect,CELL_HEIGHT+CELL_VERTICAL_EXTRA,0.1f);

		}
		else
		{
			GUI.EndGroup();
		}

		GUI.EndGroup();


		gx = (SCREEN_WIDTH - titleText.width)/2 - 5;
		gy = 35;
		commonButtonStyle.normal.textColor=Color.white;
		commonButtonStyle.fontSize=24;
		commonButtonStyle.normal.background =null;
		commonButtonStyle.alignment=TextAnchor.MiddleLeft;
		GUI.DrawTexture(new Rect(gx,gy, titleText.width, titleText.height),titleText);
		GUI.Label(new Rect(gx + 25,gy, titleText.width,titleText.height), getString("GIFT SHOP",preferedLanguage),commonButtonStyle);	
		

		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		
		gx = (SCREEN_WIDTH + titleText.width)/2 - closePopUpNormal.width - 10;
		int hitPadding = 10;
		gy = 36;
		// The visible close button; the invisible button below covers it plus 10 px on each side
		// to enlarge the tap area, and either one closes the shop.
		if(GUI.Button(new Rect(gx,gy, closePopUpNormal.width, closePopUpNormal.height),string.Empty,commonClickButtonStyle ))
		{
			closeGiftShop();
		}
		
		if(GUI.Button(new Rect(gx - hitPadding,gy - hitPadding, closePopUpNormal.width + hitPadding * 2, closePopUpNormal.height + hitPadding * 2),string.Empty, new GUIStyle() ))
		{
			closeGiftShop();
		}

		// Drawn last so the popup sits above the grid, with enabled forced back on so its buttons
		// respond.
		if(isSendGift){
			GUI.enabled=true;
			sendGiftPopUp();
		}
		
	}

	/// <summary>
	/// Resets the recipient, the selection and both shop flags before handing the GUI back to
	/// CreateGamePlayUI.
	/// </summary>
	private void closeGiftShop(){
		Sound.playCloseButtonClicked();
		addBuddy=null;
		selectedGift=null;
		giftShopOpen=false;
		isSendGift = false;
		currentGUIMethod = CreateGamePlayUI;
		FlurryEvent.onCloseClicked();
	}

	/// <summary>
	/// Needs selectedGift and addBuddy set, since both are dereferenced without checks.
	/// </summary>
	private void sendGiftPopUp(){
		Texture2D giftImage=iconsMap[selectedGift.name];
		GUI.BeginGroup( new Rect((SCREEN_WIDTH - giftPopUp.width)/2, 70, giftPopUp.width, giftPopUp.height));
		GUI.DrawTexture(new Rect(0, 0, giftPopUp.width, giftPopUp.height),giftPopUp);

		//price banner ..
		int gy = 20;
		GUI.DrawTexture(new Rect((giftPopUp.width-priceBanner.width)/2,gy, priceBanner.width, priceBanner.height),priceBanner);

		//gift image.
		commonButtonStyle.normal.background=giftImage;
		// Clicking the gift image only plays a sound; isSendGift is already true.
		if(GUI.Button(new Rect((giftPopUp.width-giftImage.width)/2,gy + (priceBanner.height-giftImage.height)/2,giftImage.width,giftImage.height),string.Empty,commonButtonStyle)){
			isSendGift=true;
			Sound.playCommonButtonClicked();
		}

		//gift name
		commonButtonStyle.normal.background=null;
		commonButtonStyle.normal.textColor=Color.white;
		commonButtonStyle.alignment=TextAnchor.MiddleCenter;
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.wordWrap = true;
		commonClickButtonStyle.normal.textColor=Color.white;
		commonClickButtonStyle.active.textColor=Color.white;
		commonClickButtonStyle.fontSize = 24;
		GUI.Label(new Rect(0,gy,giftPopUp.width,giftImage.height),getString(selectedGift.name.ToUpper(),preferedLanguage),commonButtonStyle);
		commonButtonStyle.wordWrap = false;

		//price
		GUI.Label(new Rect(0,270,giftPopUp.width,giftImage.height),selectedGift.price.ToString(),commonButtonStyle);

		//send button
		commonClickButtonStyle.normal.background=whiteBtnNormal;
		commonClickButtonStyle.active.background=whiteBtnActive;
		float scale = .5f;

		string sendButtonLabel="Send";
		// When the recipient is the current user, the same action is labelled as buying for
		// oneself.
		if(addBuddy.userId.Equals(sessionDetail.userId)){
			sendButtonLabel="Buy";
		}

		// The 0.5 scale narrows the button's width only; its height stays the full texture height.
		if(GUI.Button(new Rect((giftPopUp.width-whiteBtnNormal.width*scale)/2,350, whiteBtnNormal.width*scale, whiteBtnNormal.height),getString(sendButtonLabel,preferedLanguage),commonClickButtonStyle)){
			isSendGift=false;
			giftShopOpen=false;
			sendGifts(addBuddy.userId,selectedGift,FlurryEvent.SEND_GIFT);
		}
		
		//send to entire table
		scale = 1.1f;
		commonClickButtonStyle.normal.background=whiteBtnNormal;
		commonClickButtonStyle.active.background=whiteBtnActive;
		// Sending to the table needs chips greater than the price times the allotted seats: price
		// 50 with 4 seats needs more than 200.
		GUI.enabled = sessionDetail.chipsInHand>(selectedGift.price*gameState.allottedSeats.Count);
		if(GUI.Button(new Rect((giftPopUp.width-whiteBtnNormal.width*scale)/2,420, whiteBtnNormal.width*scale, whiteBtnNormal.height*scale),getString("Send to Entire Table",preferedLanguage),commonClickButtonStyle)){
			isSendGift=false;
			giftShopOpen=false;
			sendGifts("all",selectedGift,FlurryEvent.SEND_GIFT_TO_ENTIRE_TABLE);
		}
		GUI.enabled=true;

		GUI.EndGroup();

		
		commonClickButtonStyle.normal.background=closePopUpNormal;
		commonClickButtonStyle.active.background=closePopUpActive;

		// These close buttons use fixed screen coordinates outside the popup group; the second is
		// invisible and 20 px larger to widen the hit area.
		if(GUI.Button(new Rect(625,90, closePopUpNormal.width, closePopUpNormal.height),string.Empty,commonClickButtonStyle ))
		{
			isSendGift=false;
			Sound.playCloseButtonClicked();
		}
		
		if(GUI.Button(new Rect(615,80, closePopUpNormal.width + 20, closePopUpNormal.height + 20),string.Empty, new GUIStyle() ))
		{
			isSendGift=false;
			Sound.playCloseButtonClicked();
		}
	}

	/// <summary>
	/// Shows four localized help texts stacked in fixed 700 px blocks inside a 3900 px scrollable
	/// content area, with a header and a close button that returns to the settings screen.
	/// </summary>
	private void drawHelpText() {
		loadMidaTixImages();
		int TABLE_WIDTH= rowBG.width;
		int CELL_HEIGHT=71;
		int CELL_VERTICAL_EXTRA=0;
		int SCROLL_ELEMENT_WIDTH=40;
		int ROWS_PER_SCREEN=6;
		// Fixed to true, so the help screen always scrolls and the plain-group branch is never
		// taken.
		bool IS_SCROLL=true;
		
		int width=whiteBoard.width;
		int height=whiteBoard.height;
		
		commonButtonStyle.normal.background=null;
		commonButtonStyle.normal.textColor=Color.black;
		commonButtonStyle.alignment=TextAnchor.MiddleLeft;
		commonButtonStyle.fontSize = 24;
		
		commonClickButtonStyle.alignment=TextAnchor.MiddleCenter;
		commonClickButtonStyle.normal.textColor=Color.white;
		commonClickButtonStyle.active.textColor=Color.white;
		commonClickButtonStyle.fontSize = 20;
		
		// Passing whiteBoard as the group content draws it as the group's background.
		GUI.BeginGroup(new Rect((SCREEN_WIDTH-width)/2, (SCREEN_HEIGHT-height)/2, width, height), whiteBoard);

		GUI.DrawTexture(new Rect(0, 55, midaTixPopUpBG.width, midaTixPopUpBG.height),midaTixPopUpBG);
		GUI.DrawTexture(new Rect(0, 55, heading.width, heading.height),heading);
		
		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;
		
		int padding = 10;
		
		float h = 700;
		
		commonButtonStyle.wordWrap = true;
		commonButtonStyle.alignment = TextAnchor.UpperLeft;
		// The visible area starts 135 px down and shows 6*71 = 426 px of text.
		Rect scrollViewVisibleRect = new Rect(0,135,TABLE_WIDTH+SCROLL_ELEMENT_WIDTH,ROWS_PER_SCREEN*(CELL_HEIGHT+CELL_VERTICAL_EXTRA));
		Rect scrollElementRect = new Rect(0,0,TABLE_WIDTH,3900);
		if(IS_SCROLL)
		{
			// This shares the scrollPosition field with the gift shop, so a scroll offset carries
			// over between the two screens.
			scrollPosition = GUI.BeginScrollView(scrollViewVisibleRect,scrollPosition, scrollElementRect,false,true);
		}
		else
		{
			GUI.BeginGroup(scrollViewVisibleRect);
		}

		GUI.Label(new Rect(padding, 0, TABLE_WIDTH-padding*2, h),getString(helpText_1,preferedLanguage), commonButtonStyle);
		
		GUI.DrawTexture(new Rect((midaTixPopUpBG.width - leaderboardTitleInfoBG.width)/2, h,  leaderboardTitleInfoBG.width,  leaderboardTitleInfoBG.height),leaderboardTitleInfoBG);	
		// Texts 2 to 4 start at 700, 1400 and 2100 px plus the banner height, each 700 px tall, so
		// the last ends near 2800 px plus the banner, inside the 3900 px content.
		GUI.Label(new Rect(padding,h + leaderboardTitleInfoBG.height, TABLE_WIDTH-padding*2,h), getString(helpText_2,preferedLanguage), commonButtonStyle);
		GUI.Label(new Rect(padding,h*2 + leaderboardTitleInfoBG.height, TABLE_WIDTH-padding*2,h), getString(helpText_3,preferedLanguage), commonButtonStyle);
		GUI.Label(new Rect(padding,h*3 + leaderboardTitleInfoBG.height, TABLE_WIDTH-padding*2,h), getString(helpText_4,preferedLanguage), commonButtonStyle);

		if(IS_SCROLL)
		{
			GUI.EndScrollView();
			detectTouch(scrollViewVisibleRect,CELL_HEIGHT+CELL_VERTICAL_EXTRA,0.1f);
		}
		else
		{
			GUI.EndGroup();
		}
		
		GUI.EndGroup();
		
		commonButtonStyle.wordWrap = false;
		
		int tx = (SCREEN_WIDTH - titleText.width)/2 - 5;
		int ty = 35;
		commonButtonStyle.normal.textColor=Color.white;
		commonButtonStyle.fontSize=20;
		commonButtonStyle.normal.background =null;
		commonButtonStyle.alignment=TextAnchor.MiddleLeft;
		GUI.DrawTexture(new Rect(tx,ty, titleText.width, titleText.height),titleText);
		GUI.Label(new Rect(tx + 25,ty, titleText.width,titleText.height), getString("HELP TEXT",preferedLanguage),commonButtonStyle);	
		
		
		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;
		
		tx = (SCREEN_WIDTH + titleText.width)/2 - closePopUpNormal.width - 10;
		int hitPadding = 10;
		ty = 36;
		if(GUI.Button(new Rect(tx,ty, closePopUpNormal.width, closePopUpNormal.height),string.Empty,commonClickButtonStyle ))
		{
			// Both close buttons return to SettingScreenUI; the second is the invisible, padded
			// hit area.
			currentGUIMethod = SettingScreenUI;
			Sound.playCloseButtonClicked();
		}
		
		if(GUI.Button(new Rect(tx - hitPadding,ty - hitPadding, closePopUpNormal.width + hitPadding * 2, closePopUpNormal.height + hitPadding * 2),string.Empty, new GUIStyle() ))
		{
			currentGUIMethod = SettingScreenUI;
			Sound.playCloseButtonClicked();
		}
		
	}
	
	private void acceptInviteToPlayPopUp(){
		loadIngamePopUpImages();
		// The whole popup is inert while the exit or private-table popup is up or a notification
		// or error message is pending.
		GUI.enabled=!isExitGamePopUp && !isPrivateTablePopUp && string.IsNullOrEmpty(notificationMessage) && string.IsNullOrEmpty(errorMessage);
		int startX=0;
		int startY=0;
		int playerProfilePicWidth = 105;
		int playerProfilePicHeight = 105;

		int popUpWidth =335;
		int popUpHeight =230;

		GUI.BeginGroup(new Rect((SCREEN_WIDTH - popUpWidth ) /2, logoImage.height-10, popUpWidth , popUpHeight ));
		GUI.DrawTexture(new Rect(startX,startY,popUpWidth,popUpHeight), whiteBoard);

		Texture2D playerImage = inviteePlayerImage;
		startX = 15;
		startY= 15;
		GUI.DrawTexture( new Rect(startX,startY,playerProfilePicWidth,playerProfilePicHeight), playerImage);

		commonButtonStyle.alignment = TextAnchor.UpperLeft;
		commonButtonStyle.fontSize = 24;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.normal.background = null;
		startX = 140;
		// The picture size variables are reused from here on as plain label and button dimensions.
		playerProfilePicHeight = 30;
		GUI.Label(new Rect(startX,startY,playerProfilePicWidth,playerProfilePicHeight),invitation.userWhoInvited.name,commonButtonStyle);

		commonButtonStyle.fontSize = 20;
		startY= 50;
		playerProfilePicWidth = 160;
		commonButtonStyle.normal.textColor = Color.grey;

		commonButtonStyle.wordWrap = true;
		GUI.Label(new Rect(startX,startY,playerProfilePicWidth,playerProfilePicHeight),"invited you to join table",commonButtonStyle);
		commonButtonStyle.wordWrap = false;

		commonClickButtonStyle.normal.background = redButtonNormal;
		commonClickButtonStyle.active.background = redButtonActive;

		startX = 20;
		startY = 150;
		playerProfilePicWidth = redButtonNormal.width;
		playerProfilePicHeight = redButtonNormal.height;
		commonClickButtonStyle.fontSize = 20;
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		if(GUI.Button(new Rect(startX,startY,playerProfilePicWidth,playerProfilePicHeight), getString("Join",preferedLanguage),commonClickButtonStyle)){
			// Needs a non-null invitation, which acceptJoinTableInvitation reads and then clears.
			acceptJoinTableInvitation();
			Sound.playCommonButtonClicked();
		}

		startX = 180;
		if(GUI.Button(new Rect(startX,startY,playerProfilePicWidth,playerProfilePicHeight), getString("Cancel",preferedLanguage),commonClickButtonStyle )){
			cancelJoinTableInvitation();
			Sound.playCommonButtonClicked();
		}

		GUI.EndGroup();

		startX = (SCREEN_WIDTH - logoImage.width)/2 - 5;
		startY = 0;
		commonButtonStyle.alignment = TextAnchor.MiddleLeft;
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.fontSize = 26;
		GUI.DrawTexture(new Rect(startX,startY, logoImage.width, logoImage.height),logoImage);
		commonButtonStyle.normal.background =null;
		GUI.Label(new Rect(startX + 15,startY,logoImage.width,logoImage.height), getString("JOIN TABLE INVITE",preferedLanguage),commonButtonStyle);

		commonClickButtonStyle.normal.background = closePopUpNormal;
		commonClickButtonStyle.active.background = closePopUpActive;

		// Right-aligns the close button in the logo header and centers it vertically, lifted 5 px.
		startX = (SCREEN_WIDTH + logoImage.width)/2 - closePopUpNormal.width ;
		startY =startY+ (logoImage.height - closePopUpNormal.height)/2 - 5;
		int hitPadding = 10;
		if(GUI.Button(new Rect(startX,startY, closePopUpNormal.width, closePopUpNormal.height),string.Empty,commonClickButtonStyle )){
			cancelJoinTableInvitation();
			Sound.playCloseButtonClicked();
		}
		
		// GUIStyle.none makes this padded duplicate invisible, widening the close button's tap
		// area by 10 px on each side.
		if(GUI.Button(new Rect(startX - hitPadding,startY - hitPadding, closePopUpNormal.width + hitPadding * 2, closePopUpNormal.height + hitPadding * 2),string.Empty, GUIStyle.none )){
			cancelJoinTableInvitation();
			Sound.playCloseButtonClicked();
		}
	}

	/// <summary>
	/// Clears the invitation and the picture loaded for it.
	/// </summary>
	private void cancelJoinTableInvitation(){
		inviteePlayerImage = null;
		invitation = null;
	}

	private void acceptJoinTableInvitation(){
		// Sit-and-go tables charge their entry fee; other tables use the minimum buy-in.
		long minBuyOrEntryFee = invitation.table.minBuyIn;
		if(invitation.table.isSitNgo){
			minBuyOrEntryFee = invitation.table.entryFee;
		}
		joinTableOnInvite(invitation.table.tableId,invitation.table.tableName,invitation.table.tableNo,minBuyOrEntryFee,invitation.table.isSitNgo,invitation.table.ownerId,invitation.table.casinoNo,invitation.table.speed);
		inviteePlayerImage =null;
		// Copied before invitation is set to null, since the seat number is read from it.
		seatNumberInvitedOn = invitation.seatNumberInvitedOn;
		invitation = null;
	}
		
	/// <summary>
	/// Coroutine that picks the inviter's picture by avatar id: -1 means a Facebook profile
	/// picture, any id from 0 up loads the bundled avatar of that number, and anything below -1
	/// uses the default profile picture.
	/// </summary>
	public IEnumerator loadInviteePlayerFace(Player player) {
		defaultPlayerProfile = Resources.Load("TeenPatti/Lobby/ProfilePic") as Texture2D;
		if(player.playerAvtarId ==-1){
			// A placeholder is shown while the download runs; on a failed download it stays in
			// place.
			inviteePlayerImage = Resources.Load(teenPattiFacesPath+"avatar-fb") as Texture2D;
			WWW www = new WWW (getFBProfilePicURL(player.facebookId));
			yield return www;
			
			if (www.error != null){
				Debug.Log("error loadInviteePlayerFace");
				Debug.Log(getFBProfilePicURL(player.facebookId));
			}
			else if (www.isDone) {
				// The 0x0 texture is resized by LoadImage to the downloaded image's size.
				Texture2D texture = new Texture2D (0,0);
				texture.LoadImage (www.bytes);
				inviteePlayerImage =texture;
			}
		}else if(player.playerAvtarId >-1){
			inviteePlayerImage = Resources.Load(teenPattiFacesPath+player.playerAvtarId) as Texture2D;		
		}else{
			inviteePlayerImage = defaultPlayerProfile;
		}
	}

	/// <summary>
	/// Static, so it reads only the static isGlobal and FlurryEvent.windowName; the event name
	/// takes the last screen name set, for example GIFT_SHOP_SCREEN after GiftShop, plus SELECTED.
	/// </summary>
	public static void onLeaderboardSelected(){
		Dictionary<string,string> dict = new Dictionary<string, string>();
		if(isGlobal){
			dict.Add(FlurryEvent.TYPE,FlurryEvent.GLOBAL);
		}else{
			dict.Add(FlurryEvent.TYPE,FlurryEvent.FRIENDS);
		}
		FlurryEvent.logEventWithParameters(FlurryEvent.windowName+FlurryEvent.SELECTED,dict);
	}
}
