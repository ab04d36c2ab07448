/*
 * Loads textures, a font and GUI styles from Unity Resources into shared fields of this partial
 * class, one loader per screen or pop-up. Screen loaders mostly call unloadAllImages first, which
 * nulls a wide set of fields and then calls Resources.UnloadUnusedAssets. Pop-up loaders call
 * unloadPopUpImages, a smaller clear-out, and return early when a marker field shows their set is
 * still loaded. Many screens reuse the same fields, such as whiteBoard, titleText and
 * redButtonNormal, for different art, so whichever loader ran last decides what those fields hold.
 * LoadTexturesFromResources loads common art and the font, then builds styles through
 * createStyles.
 */
using System;
using UnityEngine;

public partial class BRIVETO_MainMenu : MonoBehaviour {
    /// <summary>
    /// Loads the chip purchase screen's art. The two scrollbar backgrounds are written into the
    /// global GUI.skin rather than a field, so neither unloader resets them and they stay in effect
    /// on later screens until another loader replaces them.
    /// </summary>
    public void loadPurchaseScreenImages() {
        // Clearing first drops the previous screen's textures and also leaves every field this
        // screen does not set as null.
        unloadAllImages();
        GUI.skin.verticalScrollbar.normal.background = Resources.Load("TeenPatti/TableList/vSliderBar") as Texture2D;
        GUI.skin.verticalScrollbarThumb.normal.background = Resources.Load("TeenPatti/TableList/vSliderThumb") as Texture2D;
        rowBG = Resources.Load("TeenPatti/ChipPackages/Buy_Chips_Box") as Texture2D;
        whiteBoard = Resources.Load("TeenPatti/OnlineFriends/OnlineFriends") as Texture2D;
        titleText = Resources.Load("TeenPatti/OnlineFriends/RedStrip") as Texture2D;
        greyButtonNormal = Resources.Load("TeenPatti/ChipPackages/Buy_normal") as Texture2D;
        greyButtonActive = Resources.Load("TeenPatti/ChipPackages/Buy_Press") as Texture2D;
        redChipsIcon = Resources.Load("TeenPatti/Lobby/RedChip") as Texture2D;
    }

    /// <summary>
    /// Only this loader in this file sets buyInAmount, and both unloaders null it, so a non-null
    /// value means the take-seat set is still loaded and nothing is reloaded.
    /// </summary>
    public void loadTakeSeatPopUpImages() {
        if(buyInAmount != null) return;
        // Only the pop-up fields are cleared, but the lines below also overwrite
        // redButtonNormal/Active and bottomBar, which unloadPopUpImages does not touch, so the
        // screen underneath sees these values afterwards.
        unloadPopUpImages();
        whiteBoard = Resources.Load("TeenPatti/TakeSeatPopUp/BlackScreen") as Texture2D;
        transparentImage = Resources.Load("TeenPatti/CommonPopUp/transparentImage") as Texture2D;
        buyInAmount = Resources.Load("TeenPatti/TakeSeatPopUp/Dollar_Strip") as Texture2D;
        logoImage = Resources.Load("TeenPatti/InGame/AddBuddyPopUp/RedStrip") as Texture2D;
        redButtonNormal = Resources.Load("TeenPatti/TableList/JoinTable") as Texture2D;
        redButtonActive = Resources.Load("TeenPatti/TableList/JoinTable_Press") as Texture2D;
        bottomBar = Resources.Load("TeenPatti/TakeSeatPopUp/SlideBar_Base") as Texture2D;
        progressBarBGTexture = Resources.Load("TeenPatti/TakeSeatPopUp/SlideBar_Depth") as Texture2D;
        progressBarFGTexture = Resources.Load("TeenPatti/TakeSeatPopUp/BlueBar") as Texture2D;
        whiteTabBtnNormal = Resources.Load("TeenPatti/TakeSeatPopUp/Slider_Normal") as Texture2D;
        whiteTabBtnActive = Resources.Load("TeenPatti/TakeSeatPopUp/Slider_Over") as Texture2D;
        initDragThumb(320, 195);
    }
    
    /// <summary>
    /// Skips reloading while a message pop-up's board and pressed button are both still loaded.
    /// Another pop-up's art in these fields does not pass this check, so its set is replaced.
    /// </summary>
    private void loadCommonPopUp() {
        // The name check relies on a loaded texture's name being its asset file name. For example,
        // after loadPauseMenuPopUp, whiteTabBtnActive.name is "Button_press", so the check fails
        // and this set is loaded.
        if(whiteBoard != null && whiteTabBtnActive != null && whiteTabBtnActive.name == "PopUp_Button_Clicked") return;
        // This also nulls pokerSocialPopUpBG, so a later loadPauseMenuPopUp fails its own guard
        // and reloads.
        unloadPopUpImages();
        whiteBoard = Resources.Load("TeenPatti/CommonPopUp/MessagePop-up") as Texture2D;
        transparentImage = Resources.Load("TeenPatti/CommonPopUp/transparentImage") as Texture2D;
        whiteTabBtnNormal = Resources.Load("TeenPatti/CommonPopUp/PopUp_Button") as Texture2D;
        whiteTabBtnActive = Resources.Load("TeenPatti/CommonPopUp/PopUp_Button_Clicked") as Texture2D;
    }
    
    /// <summary>
    /// Loads the pause menu art; the guard checks only that three fields are non-null, not which
    /// art they hold. Example: after loadDisplayTableListImages, whiteBoard and pokerSocialPopUpBG
    /// are set but whiteTabBtnActive was nulled by unloadAllImages, so loading goes ahead.
    /// </summary>
    private void loadPauseMenuPopUp() {
        if(whiteBoard != null && pokerSocialPopUpBG != null && whiteTabBtnActive != null) return;
        unloadPopUpImages();
        whiteBoard = Resources.Load("TeenPatti/InGame/PauseMenu/WhiteBackGround") as Texture2D;
        // rowSelected and titleText are not cleared by unloadPopUpImages, so they keep the pause
        // menu art until a screen loader replaces them.
        rowSelected = Resources.Load("TeenPatti/InGame/PauseMenu/UpperBorder") as Texture2D;
        whiteTabBtnNormal = Resources.Load("TeenPatti/InGame/PauseMenu/Button") as Texture2D;
        whiteTabBtnActive = Resources.Load("TeenPatti/InGame/PauseMenu/Button_press") as Texture2D;
        titleText = Resources.Load("TeenPatti/OnlineFriends/RedStrip") as Texture2D;
        pokerSocialPopUpBG = Resources.Load("TeenPatti/OnlineFriends/OnlineFriends") as Texture2D;
    }
    
    /// <summary>
    /// Unloads nothing and only overwrites its six fields; unloadAllImages clears them again under
    /// its accept-buddy group.
    /// </summary>
    public void loadAcceptBuddyImages() {
        acceptBuddyBg = Resources.Load("AccepBuddyWindow/acceptBuddyBg") as Texture2D;
        msgBtnNormal = Resources.Load("AccepBuddyWindow/msgBtnNormal") as Texture2D;
        msgBtnActive = Resources.Load("AccepBuddyWindow/msgBtnActive") as Texture2D;
        msgBtnAnim = Resources.Load("AccepBuddyWindow/msgBtnAnim") as Texture2D;
        whiteBtnNormal = Resources.Load("AccepBuddyWindow/whiteBtnN") as Texture2D;
        whiteBtnActive = Resources.Load("AccepBuddyWindow/whiteBtnA") as Texture2D;
    }
        
    /// <summary>
    /// Generic fields are reused for login art: giftIcon gets the key icon and greyChipsIcon the
    /// user icon. unloadAllImages does not clear giftIcon, so it survives later screen changes.
    /// </summary>
    public void loadLoginImages() {
        unloadAllImages();
        UnlockGamePopup_popbg = Resources.Load("TeenPatti/Login/LoginScreen") as Texture2D;
        cardsBG = Resources.Load("TeenPatti/Login/cardsBG") as Texture2D;
        loginButtonNormal = Resources.Load("TeenPatti/Login/FaceBookLogin") as Texture2D;
        loginButtonActive = Resources.Load("TeenPatti/Login/FaceBookLogin_Press") as Texture2D;
        titleText = Resources.Load("TeenPatti/Login/RedStrip") as Texture2D;
        redButtonNormal = Resources.Load("TeenPatti/Login/GuestLogin") as Texture2D;
        redButtonActive = Resources.Load("TeenPatti/Login/GuestLogin_Press") as Texture2D;
        greyButtonNormal = Resources.Load("TeenPatti/Login/TeenPatti") as Texture2D;
        greyButtonActive = Resources.Load("TeenPatti/Login/TeenPatti_Press") as Texture2D;
        blackButtonNormal = Resources.Load("TeenPatti/Login/blackBtn") as Texture2D;
        blackButtonActive = Resources.Load("TeenPatti/Login/blackBtnPress") as Texture2D;
        giftIcon = Resources.Load("TeenPatti/Login/KeyIcon") as Texture2D;
        greyChipsIcon = Resources.Load("TeenPatti/Login/UserIcon") as Texture2D;
        textField = Resources.Load("TeenPatti/PlayerAvatar/text_box") as Texture2D;
    }
        
    /// <summary>
    /// Does not unload first, so any field it does not set keeps whatever the previous loader put
    /// there. The login button and title art come from the Login folder, not TeenPatti/Login.
    /// </summary>
    public void loadPromotionalImages() {
        whiteBoard = Resources.Load("TeenPatti/CommonPopUp/MessagePop-up") as Texture2D;
        cardAndCoinImage = Resources.Load("Miscellaneous/card_coin_image") as Texture2D;
        loginButtonNormal = Resources.Load("Login/buttonNormal") as Texture2D;
        loginButtonActive = Resources.Load("Login/buttonActive") as Texture2D;
        titleText = Resources.Load("Login/titleTextImage") as Texture2D;
    }
    
    /// <summary>
    /// Minimal unlock pop-up set; every field it does not assign is left null by the
    /// unloadAllImages call.
    /// </summary>
    public void loadUnlockGamePopUpImages() {
        unloadAllImages();
        whiteBoard = Resources.Load("Miscellaneous/whiteBoard") as Texture2D;
        UnlockGamePopup_Yellow_Patch = Resources.Load("Miscellaneous/yellow_patch") as Texture2D;
    }
    
    /// <summary>
    /// Text field and board for the name prompt; the logo comes from loadLogo, which runs after the
    /// clear so unloadAllImages cannot null what it loads.
    /// </summary>
    public void loadEnterNamePopUpImages() {
        unloadAllImages();
        textField = Resources.Load("Miscellaneous/nameTextField") as Texture2D;
        whiteBoard = Resources.Load("Miscellaneous/whiteBoard") as Texture2D;
        loadLogo ();
    }
        
    /// <summary>
    /// Same pattern as the name prompt, with a different text box texture.
    /// </summary>
    public void loadWelcomeByDealerImages() {
        unloadAllImages();
        whiteBoard = Resources.Load("Miscellaneous/whiteBoard") as Texture2D;
        textField = Resources.Load("Miscellaneous/welcomeTextBox") as Texture2D;
        loadLogo ();
    }
    
    public void loadWelcomeImages() {
        unloadAllImages();
        whiteBoard = Resources.Load("Miscellaneous/whiteBoard") as Texture2D;
        loadLogo ();
        // The fallback picture is loaded only when no profile image is present. unloadAllImages
        // never nulls defaultPlayerProfile, and LoadTexturesFromResources loads it
        // unconditionally.
        if (playerProfileImage == null) {
            defaultPlayerProfile = Resources.Load("TeenPatti/Lobby/ProfilePic") as Texture2D;
        }
    }
    
    /// <summary>
    /// Loads the table list screen. The Fast/Slow toggle art goes into the store and chat button
    /// fields, Refresh goes into the yellow button fields, and the scrollbar skin is set globally
    /// as on the purchase screen.
    /// </summary>
    public void loadDisplayTableListImages() {
        unloadAllImages();
        whiteBoard = Resources.Load("TeenPatti/OnlineFriends/OnlineFriends") as Texture2D;
        pokerSocialPopUpBG = Resources.Load("TeenPatti/Social/WhiteBase") as Texture2D;
        titleText = Resources.Load("TeenPatti/OnlineFriends/RedStrip") as Texture2D;
        heading = Resources.Load("TeenPatti/Social/TopBorder") as Texture2D;
        rowBG = Resources.Load("TeenPatti/Social/NameBoard") as Texture2D;
        rowSelected = Resources.Load("TeenPatti/TableList/BottomStrip") as Texture2D;
        checkFalse = Resources.Load("TeenPatti/TableList/checkBox_1") as Texture2D;
        checkTrue = Resources.Load("TeenPatti/TableList/checkBox_2") as Texture2D;
        onOffButtonBG = Resources.Load("TeenPatti/TableList/FastSlow_Base") as Texture2D;
        storeButtonNormal = Resources.Load("TeenPatti/TableList/Fast") as Texture2D;
        storeButtonActive = Resources.Load("TeenPatti/TableList/Fast_Press") as Texture2D;
        chatButtonNormal = Resources.Load("TeenPatti/TableList/Slow") as Texture2D;
        chatButtonActive = Resources.Load("TeenPatti/TableList/Slow_Press") as Texture2D;
        redButtonNormal = Resources.Load("TeenPatti/TableList/JoinTable") as Texture2D;
        redButtonActive = Resources.Load("TeenPatti/TableList/JoinTable_Press") as Texture2D;
        yellowBtnNormal = Resources.Load("TeenPatti/TableList/Refresh") as Texture2D;
        yellowBtnActive = Resources.Load("TeenPatti/TableList/Refresh_Press") as Texture2D;
        GUI.skin.verticalScrollbar.normal.background = Resources.Load("TeenPatti/TableList/vSliderBar") as Texture2D;
        GUI.skin.verticalScrollbarThumb.normal.background = Resources.Load("TeenPatti/TableList/vSliderThumb") as Texture2D;
    }
    
    /// <summary>
    /// Loads the settings screen, reusing generic fields for its own art, for example priceBanner
    /// for the profile picture edit image and cardsBG for a table background.
    /// </summary>
    private void loadSettingScreenImages() {
        unloadAllImages();
        titleText = Resources.Load("TeenPatti/OnlineFriends/RedStrip") as Texture2D;
        whiteBoard = Resources.Load("TeenPatti/OnlineFriends/OnlineFriends") as Texture2D;
        onOffButtonBG = Resources.Load("TeenPatti/Settings/OnoffBase") as Texture2D;
        storeButtonNormal = Resources.Load("TeenPatti/Settings/OffButton") as Texture2D;
        storeButtonActive = Resources.Load("TeenPatti/Settings/OffButtonActive") as Texture2D;
        chatButtonNormal = Resources.Load("TeenPatti/Settings/OnButton") as Texture2D;
        chatButtonActive = Resources.Load("TeenPatti/Settings/OnButtonActive") as Texture2D;
        priceBanner = Resources.Load("TeenPatti/Settings/ProfilePic_Edit") as Texture2D;
        redButtonNormal = Resources.Load("TeenPatti/Settings/LogOutButton") as Texture2D;
        redButtonActive = Resources.Load("TeenPatti/Settings/LogOutButton_PRESS") as Texture2D;
        blackButtonNormal = Resources.Load("TeenPatti/InGame/active") as Texture2D;
        blackButtonActive = Resources.Load("TeenPatti/InGame/inactive") as Texture2D;
        heading = Resources.Load("TeenPatti/Settings/Settings_Header") as Texture2D;
        whiteBoardBig = Resources.Load("TeenPatti/Settings/Settings_Base") as Texture2D;
        // A new four-slot array is created on each call, since unloadAllImages sets settingIcons
        // to null. Slots 0 to 3 hold chat bubble, sound, hand strength and push notification in
        // that order.
        settingIcons = new Texture2D[4];
        settingIcons[0] = Resources.Load("TeenPatti/Settings/ChatBubble") as Texture2D;
        settingIcons[1] = Resources.Load("TeenPatti/Settings/Sound") as Texture2D;
        settingIcons[2] = Resources.Load("TeenPatti/Settings/HandStrenght") as Texture2D;
        settingIcons[3] = Resources.Load("TeenPatti/Settings/PushNotification") as Texture2D;
        betAmtLabel = Resources.Load("TeenPatti/Settings/loginTypeTextLabel") as Texture2D;
        greyChipsIcon = Resources.Load("TeenPatti/Login/UserIcon") as Texture2D;
        textField = Resources.Load("TeenPatti/PlayerAvatar/text_box") as Texture2D;
        leaderboardTitleInfoBG = Resources.Load("TeenPatti/HelpText/credits") as Texture2D;
        cardsBG = Resources.Load("TeenPatti/Achievements/tableBG") as Texture2D;
        selectBtnNormal = Resources.Load("TeenPatti/Lobby/onlineFriendNormal") as Texture2D;
        selectBtnActive = Resources.Load("TeenPatti/Lobby/onlineFriendActive") as Texture2D;
    }
   

    /// <summary>
    /// Maps one id onto two lists. -1 selects dealerList[0], ids below dealerList.Count index
    /// dealerList, and larger ids index maleDealerList after subtracting dealerList.Count. Example:
    /// with 6 entries in dealerList, id 8 loads maleDealerList[2]. The -1 case needs dealerList to
    /// be non-empty.
    /// </summary>
    private void updateDealerAvatar(){
        if (selectedDealerAvatarId == -1) {
            defaultDealerAvtar = Resources.Load("DealerAvtar/" + dealerList[0].name) as Texture2D;
        } else if (selectedDealerAvatarId < dealerList.Count) {
            defaultDealerAvtar = Resources.Load("DealerAvtar/" + dealerList[selectedDealerAvatarId].name) as Texture2D;
        } else {
            defaultDealerAvtar = Resources.Load("DealerAvtar/" + maleDealerList[ (selectedDealerAvatarId - dealerList.Count)].name) as Texture2D;
        }
    }
   
    /// <summary>
    /// Loads the art shared across screens. It overwrites redButtonNormal/Active with the common
    /// red buttons, replacing whatever a screen loader had put there.
    /// </summary>
    public void LoadTexturesFromResources(){
        updateDealerAvatar();
        textBGEffectL = Resources.Load("Common/titleTextBG_L") as Texture2D;
        textBGEffectM = Resources.Load("Common/titleTextBG_M") as Texture2D;
        textBGEffectR = Resources.Load("Common/titleTextBG_R") as Texture2D;
        redButtonNormal = Resources.Load("Common/redButtonExLarge_n") as Texture2D;
        redButtonActive = Resources.Load("Common/redButtonExLarge_a") as Texture2D;
        giftNotification = Resources.Load("SelectGamePlay/giftNotification") as Texture2D;
        inviteFriendNormal = Resources.Load("SelectGamePlay/invite_friend_n") as Texture2D;
        inviteFriendActive = Resources.Load("SelectGamePlay/invite_friend_a") as Texture2D;
        settingNormal = Resources.Load("SelectGamePlay/setting_n") as Texture2D;
        settingActive = Resources.Load("SelectGamePlay/setting_a") as Texture2D;
        greyChipsIcon = Resources.Load("Common/greyChipsIcon") as Texture2D;
        redChipsIcon = Resources.Load("Common/redChipsIcon") as Texture2D;
        whiteGuestIcon  = Resources.Load("Common/whiteGuestIcon") as Texture2D;
        whiteGiftIcon  = Resources.Load("Common/whiteGiftIcon") as Texture2D;
        whiteMoreGamesIcon  = Resources.Load("Common/whiteMoreGamesIcon") as Texture2D;
        whiteSpecialBonusIcon  = Resources.Load("Common/whiteSpecialBonusIcon") as Texture2D;
        framePokerFace = Resources.Load("SelectGamePlay/frame_poker_face") as Texture2D;
        commonLobbyBG = Resources.Load("TeenPatti/BGImage/commonLobbyBG") as Texture2D;
        closePopUpNormal = Resources.Load("TeenPatti/CommonPopUp/closePopUpNormal") as Texture2D;
        closePopUpActive = Resources.Load("TeenPatti/CommonPopUp/closePopUpActive") as Texture2D;
        backButtonNormal = Resources.Load("TeenPatti/InGame/BackButton") as Texture2D;
        backButtonActive = Resources.Load("TeenPatti/InGame/BackButton_over") as Texture2D;
        defaultPlayerProfile = Resources.Load("TeenPatti/Lobby/ProfilePic") as Texture2D;
        
		// The font has to be loaded before createStyles, which assigns impact to three styles.
		impact = Resources.Load("Fonts/Museo700-Regular") as Font;

		// Styles are built last so they pick up the font loaded above.
		createStyles ();
    }
    
	/// <summary>
	/// Each style copies the current value of the field it reads. playerIngameInfo keeps the
	/// texture emptySeatNormal holds at call time, which is null if nothing has loaded it yet;
	/// nulling emptySeatNormal afterwards does not clear the style.
	/// </summary>
	public void createStyles(){
		
		playerIngameInfo.normal.background = emptySeatNormal;
		playerIngameInfo.normal.textColor = Color.yellow;
		playerIngameInfo.alignment = TextAnchor.LowerCenter;
		playerIngameInfo.fontStyle = FontStyle.Bold;
		playerIngameInfo.fontSize = 20;
		
		commonButtonStyle.normal.textColor = Color.white;
		commonButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonButtonStyle.fontSize = 18;
		
		// Unlike commonButtonStyle, this style also sets the active text colour, so its text stays
		// white while pressed.
		commonClickButtonStyle.normal.textColor = Color.white;
		commonClickButtonStyle.active.textColor = Color.white;
		commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
		commonClickButtonStyle.fontSize = 18;

		playerIngameInfo.font = impact;
		commonButtonStyle.font = impact;
		commonClickButtonStyle.font = impact;
	}
    /// <summary>
    /// Nulls the screen and pop-up fields so that UnloadUnusedAssets can free textures nothing else
    /// references. It leaves the GUI.skin scrollbars, errorPopUpImages, transparentImage,
    /// logoImage, redButtonNormal/Active, greyButtonNormal/Active, redChipsIcon, giftIcon and
    /// defaultPlayerProfile untouched.
    /// </summary>
    private void unloadAllImages() {
        onOffButtonBG = null;
        lastActionDesc = null;
        storeButtonNormal = null;
        storeButtonActive = null;
        settingIcons = null;
        betAmtLabel = null;
        heading = null;
        checkFalse = null;
        checkTrue = null;
        largeButtonNormal = null;
        largeButtonActive = null;
        selector = null;
        rowActive = null;
        rowBG = null;
        rowSelected = null;

        //acceptBuddyBackPopup
        acceptBuddyBg = null;
        msgBtnNormal = null;
        msgBtnActive = null;
        msgBtnAnim = null;
        whiteBtnNormal = null;
        whiteBtnActive = null;

        //addRemoveBlockPopUp
        blackPatch = null;
        blackStrip = null;
        blackBtnN = null;
        blackBtnA = null;
        friendsInfo = null;

        Paid_Avatar_Player = null;
        Notification_Popup = null;

        avatarSelectionBackBtnActive = null;
        avatarSelectionBackBtnNormal = null;
        inviteToPlayPopUpBG = null;
        joinBtnNormal = null;
        joinBtnActive = null;
        freeText = null;
        purchasedText = null;
        
        backFrameSelected = null;
        backFrameUnSelected = null;
        avatarNameLabel = null;
        selectBtnNormal = null;
        selectBtnActive = null;
        priceBanner = null;
        pokerTable = null;
        bottomBar = null;
        chatOutputArea = null;
        chatInputArea = null;
        chatButtonNormal = null;
        chatButtonActive = null;
        playerBG = null;
        playingCardBack = null;
        whiteButton = null;
        dealerChair = null;
        blackButtonNormal = null;
        blackButtonActive = null;
        emptySeatNormal = null;
        emptySeatActive = null;

        pokerSocialPopUpBG = null;
        leaderboardTitleInfoBG = null;
        titleText = null;
        midaTixPopUpBG = null;

        //Common pop up
        whiteTabBtnNormal = null;
        whiteTabBtnActive = null;
        
        sendButtonNormal = null;
        sendButtonActive = null;
        blueChips = null;
        selectTableTextures = null;
        balance = null;

        //LobbyImages
        playerProfileBtn = null;
        leftArrowNormal = null;
        leftArrowActive = null;
        rightArrowNormal = null;
        rightArrowActive = null;
        avatarBtnActive = null;
        avatarBtnNormal = null;
        dealerBtnNormal = null;
        dealerBtnActive = null;
        spclBonusTime = null;
        UnlockGamePopup_popbg = null;
        UnlockGamePopup_Yellow_Patch = null;
        paid_avatar_dealers_bg = null;
        playingCards = null;
        titleText = null;
        textField = null;
        whiteBoard = null;
        whiteBoardBig = null;
        cardAndCoinImage = null;
        loginButtonNormal = null;
        loginButtonActive = null;
        buyInAmount = null;
        chatWindowRight = null;
        chatWindowLeft = null;
        chatWindowDealer = null;
        chatWindowDealerLarge = null;
        potChips = null;
        yellowBtnNormal = null;
        yellowBtnActive = null;
        femaleDealers = null;
        giftPopUp = null;
        iconsMap = null;
        coinImage = null;

        //In Game
        playerLevel = null;
        cardsBG = null;
        glowBtn = null;

        addFriendBtnNormal = null;
        addFriendBtnActive = null;
        sendGiftsBtnNormal = null;
        sendGiftsBtnActive = null;
        moreGamesBtnNormal = null;
        moreGamesBtnActive = null;
        leaderBoardBtnNormal = null;
        leaderBoardBtnActive = null;
        addCoinsBtnNormal = null;
        addCoinsBtnActive = null;
        settingsBtnNormal = null;
        settingsBtnActive = null;
        progressBarBGTexture = null;
        progressBarFGTexture = null;
        // Runs after every field is cleared, because UnloadUnusedAssets frees only assets that are
        // no longer referenced.
        Resources.UnloadUnusedAssets();
    }
    
    // Error PopUp
    private void loadErrorPopUpImages() {
        // The array works as its own loaded flag. unloadPopUpImages nulls it, which allows a
        // reload, but unloadAllImages does not.
        if(errorPopUpImages != null) return;
        // Five slots in a fixed order: background, line, OK button normal, OK button pressed, and
        // strip.
        errorPopUpImages = new Texture2D[5];
        errorPopUpImages[0] = Resources.Load("TeenPatti/ErrorPopUp/BlackScreen") as Texture2D;
        errorPopUpImages[1] = Resources.Load("TeenPatti/ErrorPopUp/BlueLine") as Texture2D;
        errorPopUpImages[2] = Resources.Load("TeenPatti/ErrorPopUp/OkButton_Normal") as Texture2D;
        errorPopUpImages[3] = Resources.Load("TeenPatti/ErrorPopUp/OkButton_Press") as Texture2D;
        errorPopUpImages[4] = Resources.Load("TeenPatti/ErrorPopUp/RedStrip") as Texture2D;
    }
    
    /// <summary>
    /// Clears only pop-up related fields, which lets a screen keep most of its art while a pop-up
    /// comes and goes. whiteBoard, pokerSocialPopUpBG and progressBar textures are also set by
    /// screen loaders, so their screen values are lost too. Nulling buyInAmount and
    /// errorPopUpImages lets those loaders' guards reload.
    /// </summary>
    public void unloadPopUpImages() {
        textureArray = null;
        levelPatch = null;
        errorPopUpImages = null;
        buyInAmount = null;
        giftPopUp = null;
        whiteBoard = null;
        chatInputArea = null;
        transparentImage = null;
        pokerSocialPopUpBG = null;
        whiteTabBtnNormal = null;
        whiteTabBtnActive = null;
        priceBanner = null;
        iconsMap = null;
        logoImage = null;
        playerProfileBGInPopUps = null;
        progressBarBGTexture = null;
        progressBarFGTexture = null;
        // Called after the nulls for the same reason as in unloadAllImages.
        Resources.UnloadUnusedAssets();
    }
}
