/*
 * Fills the menu's shared Texture2D fields from Unity's Resources folders before each screen or
 * popup is drawn, by loading each asset path and casting it with "as Texture2D", so a missing or
 * non-texture asset leaves the field null rather than throwing. Full-screen loaders first call
 * unloadAllImages and popup loaders first call unloadPopUpImages, then assign fresh textures. Many
 * fields such as titleText, whiteBoard, rowBG or blackButtonNormal are reused by several screens
 * with different images, so what a field shows depends on which loader ran last. Several loaders
 * return early while one of their own fields is still set, so a set is loaded once until something
 * clears it. The iconsMap dictionary is shared: it holds either achievement icons or gift icons,
 * whichever loader rebuilt it last.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class BRIVETO_MainMenu : MonoBehaviour
{
	/// <summary>
	/// Builds the four textures for the achievement-unlocked popup: slot 0 is the banner, 1 the
	/// star effect, 2 the large achievement art and 3 its small icon. It returns at once while
	/// textureArray is non-null, so the images are built only once; loadSelectGamePlayScreenImages
	/// sets textureArray back to null, which lets the next unlocked achievement load its own art.
	/// </summary>
	void loadNewAchievement()
    {
        if(textureArray != null) return;
        textureArray = new Texture2D[4] ;
        textureArray[0] = Resources.Load("TeenPatti/AchievementUnlocked/achivment unlock") as Texture2D;
        textureArray[1] = Resources.Load("TeenPatti/AchievementUnlocked/star effect") as Texture2D;
        // Only the last entry of the accomplishments array is shown, so an empty array throws
        // here. Its no value indexes noviceName below and must be within that array's range, for
        // example no = 2 picks noviceName[2] for both slot 2 and slot 3.
        Achievement achievement = newAccomplishments.newAccomplishments[newAccomplishments.newAccomplishments.Length - 1];
        Debug.Log("achievement.no:" + achievement.no);
        textureArray[2] = Resources.Load("TeenPatti/AchievementUnlocked/" + noviceName[achievement.no]) as Texture2D;
        textureArray[3] = Resources.Load("TeenPatti/Achievements/Achievement_Icons/" + noviceName[achievement.no]) as Texture2D;
    }
    /// <summary>
    /// Returns only when both chatInputArea and bottomBar are already loaded; if either is null,
    /// all popup images are unloaded and the five chat textures are loaded again.
    /// </summary>
    public void loadChatPopUpImages()
    {
        if(chatInputArea != null && bottomBar != null) return;
        unloadPopUpImages();
        bottomBar =  Resources.Load("TeenPatti/InGame/ChatPopUp/bottomStrip") as Texture2D;
        sendButtonNormal = Resources.Load("TeenPatti/InGame/ChatPopUp/send_btn") as Texture2D;
        chatInputArea =  Resources.Load("TeenPatti/InGame/ChatPopUp/chatInputBox") as Texture2D;
        titleText =  Resources.Load("TeenPatti/InGame/ChatPopUp/yellow_diffrence_marker") as Texture2D;
        whiteBoard =  Resources.Load("TeenPatti/InGame/ChatPopUp/chatBG") as Texture2D;
    }

    /// <summary>
    /// Replaces every loaded image with the table view's textures; unloadAllImages must come first
    /// because the fields assigned below are shared with other screens. loadCards runs last, after
    /// all of these fields are set.
    /// </summary>
    public void loadInGameImages()
    {
        unloadAllImages();
        pokerTable = new Texture2D[1];
        // Chooses one of five dealer images from the table id: tableId % 5 gives 0 to 4 for
        // non-negative ids, plus 1 gives 1 to 5, so tableId 7 yields "Dealer_03". A negative id
        // makes C# % return a negative remainder, for example -1 gives "Dealer_00".
        defaultDealerAvtar = Resources.Load("TeenPatti/Dealers/Dealer_0" + ((tableDetail.table.tableId % 5) + 1)) as Texture2D;
        dealerChair = Resources.Load("TeenPatti/InGame/dealerChair") as Texture2D;
        pokerTable[0] = Resources.Load("TeenPatti/InGame/table") as Texture2D;
        commonBGTexture = Resources.Load("TeenPatti/InGame/ingame_bg") as Texture2D;
        emptySeatActive = Resources.Load("TeenPatti/InGame/emptySeatActive") as Texture2D;
        emptySeatNormal = Resources.Load("TeenPatti/InGame/emptySeat") as Texture2D;
        glowBtn = Resources.Load("TeenPatti/InGame/emptySeatGlow") as Texture2D;
        betAmtLabel = Resources.Load("TeenPatti/InGame/chips_on_table") as Texture2D;
        blackButtonNormal = Resources.Load("TeenPatti/InGame/active") as Texture2D;
        blackButtonActive = Resources.Load("TeenPatti/InGame/inactive") as Texture2D;
        playerBG = Resources.Load("TeenPatti/InGame/player_info") as Texture2D;
        chatWindowDealerLarge = Resources.Load("TeenPatti/InGame/chatWindowDealerLarge") as Texture2D;
        chatWindowDealer = Resources.Load("TeenPatti/InGame/chatWindowDealer") as Texture2D;
        potChips = Resources.Load("TeenPatti/InGame/total_pot") as Texture2D;
        handStrengthBG = Resources.Load("TeenPatti/InGame/handStrengthBG") as Texture2D;
        handStrength = Resources.Load("TeenPatti/InGame/handStrength") as Texture2D;
        checkTrue = Resources.Load("TeenPatti/InGame/inviteBtnNormal") as Texture2D;
        checkFalse = Resources.Load("TeenPatti/InGame/inviteBtnActive") as Texture2D;
        freeText = Resources.Load("TeenPatti/InGame/eye_open") as Texture2D;
        settingNormal = Resources.Load("TeenPatti/InGame/settings") as Texture2D;
        settingActive = Resources.Load("TeenPatti/InGame/settings_over") as Texture2D;
        chatWindowRight = Resources.Load("TeenPatti/InGame/Chat_Bubble_Right") as Texture2D;
        chatWindowLeft = Resources.Load("TeenPatti/InGame/Chat_Bubble_Left") as Texture2D;
        chatButtonNormal = Resources.Load("TeenPatti/InGame/chat") as Texture2D;
        chatButtonActive = Resources.Load("TeenPatti/InGame/chat_over") as Texture2D;
        infoBtnNormal = Resources.Load("TeenPatti/InGame/info") as Texture2D;
        infoBtnActive = Resources.Load("TeenPatti/InGame/info_over") as Texture2D;
        twoXBtnNormal = Resources.Load("TeenPatti/InGame/double_active") as Texture2D;
        twoXBtnActive = Resources.Load("TeenPatti/InGame/double_inactive") as Texture2D;
        addCoinsBtnNormal = Resources.Load("TeenPatti/InGame/add_chips_ingame_normal")as Texture2D;
        addCoinsBtnActive = Resources.Load("TeenPatti/InGame/add_chips_ingame_click") as Texture2D;
        framePokerFace = Resources.Load("TeenPatti/InGame/frame") as Texture2D;
        lastActionDesc = Resources.Load("TeenPatti/InGame/description") as Texture2D;
    	loadCards();
    }
    
    /// <summary>
    /// Loads the take-seat invitation popup over whatever screen is showing. It unloads only popup
    /// images, has no early return, and reloads on every call.
    /// </summary>
    public void loadInvitationToTakeSeatPopUp()
    {
        unloadPopUpImages();
        transparentImage = Resources.Load("TeenPatti/CommonPopUp/transparentImage") as Texture2D;
        whiteBoard = Resources.Load("MyBuddies/blackBoard") as Texture2D;
        playerProfileBGInPopUps = Resources.Load("Miscellaneous/playerProfileBG")as Texture2D;
        whiteTabBtnNormal = Resources.Load("MyBuddies/whiteBTnN") as Texture2D;
        whiteTabBtnActive = Resources.Load("MyBuddies/whiteBTnA") as Texture2D;
    }

    /// <summary>
    /// Does not unload anything, so each caller runs it after its own unloadAllImages call;
    /// otherwise the logo could be cleared again straight after loading.
    /// </summary>
    private void loadLogo()
    {
        logoImage = Resources.Load("SelectGamePlay/logo") as Texture2D;
    }

    /// <summary>
    /// Loads the registration screen: large buttons, the big board and title text, then the logo
    /// last.
    /// </summary>
    private void loadAccountRegistrartionImages()
    {
        unloadAllImages();
        largeButtonNormal =Resources.Load("Login/largeButtonNormal") as Texture2D;
        largeButtonActive = Resources.Load("Login/largeButtonActive") as Texture2D;
        whiteBoardBig =  Resources.Load("Login/blackBoard") as Texture2D;
        titleText = Resources.Load("Login/text") as Texture2D;
        loadLogo();
    }

    /// <summary>
    /// Loads the create-account screen; the black button pair reuses the forgot-password images
    /// from the Login folder.
    /// </summary>
    private void loadCreateAccountImages()
    {
    	unloadAllImages();
    	whiteBoard =  Resources.Load("Miscellaneous/whiteBoard")as Texture2D;
    	textField = Resources.Load("Login/loginInput") as Texture2D;
        blackButtonActive = Resources.Load("Login/forgotPasswordNormal") as Texture2D;
        blackButtonNormal = Resources.Load("Login/forgotPasswordActive") as Texture2D;
        loadLogo();
    }
    
    /// <summary>
    /// Returns early while cardAndCoinImage still holds the lock icon loaded below, so repeat calls
    /// during the same screen don't reload the list. Otherwise it clears all images, loads the list
    /// backgrounds and buttons, and then rebuilds the icon map.
    /// </summary>
    public void loadAccomplishmentsImages()
    {
        if(cardAndCoinImage != null) return;
    	unloadAllImages();
        cardsBG = Resources.Load("TeenPatti/Achievements/tableBG") as Texture2D;
        cardAndCoinImage = Resources.Load("TeenPatti/Achievements/LockIcon") as Texture2D;
        rowBG = Resources.Load("TeenPatti/Achievements/Acheivement_GreyBar") as Texture2D;
        rowSelected = Resources.Load("TeenPatti/Achievements/Acheivement_GoldenBar") as Texture2D;
        titleText = Resources.Load("TeenPatti/Achievements/Acheivement_Title") as Texture2D;
        blackButtonNormal = Resources.Load("TeenPatti/InGame/active") as Texture2D;
	    blackButtonActive = Resources.Load("TeenPatti/InGame/inactive") as Texture2D;
        loadAccomplishmentsIcons();
    }

    /// <summary>
    /// Rebuilds iconsMap with one texture per achievement name, keyed by that name; a name with no
    /// matching asset is still added, with a null value.
    /// </summary>
    private void loadAccomplishmentsIcons()
    {
        // Dropping the old dictionary before Resources.UnloadUnusedAssets means textures that only
        // the old map referenced are no longer in use and can be freed by that call.
        iconsMap = null;
        Resources.UnloadUnusedAssets();
        iconsMap = new Dictionary<string, Texture2D>();
        iconsMap.Clear();
        Debug.Log("noviceName length "+noviceName.Length);
        foreach(string name in noviceName)
        {
            // Dictionary.Add throws on a repeated key, so every name in noviceName must be unique.
            iconsMap.Add(name,Resources.Load("TeenPatti/Achievements/Achievement_Icons/" + name) as Texture2D);
        }
        // isIconsLoaded is set only after every name has been added, so an exception in the loop
        // leaves it unchanged.
        isIconsLoaded = true;
    }
    
    /// <summary>
    /// Rebuilds iconsMap with one icon per gift, keyed by gift.name, and resets vSliderValue to 0
    /// so the list starts from the top. A repeated gift name makes Add throw.
    /// </summary>
    private void loadGiftIcons()
    {
        vSliderValue = 0.0f;
        iconsMap = null;
        iconsMap = new Dictionary<string, Texture2D>();
        iconsMap.Clear();
        // Runs after the old map has been replaced, so its textures are no longer referenced by
        // iconsMap when unused assets are released.
        Resources.UnloadUnusedAssets();
        foreach(Gift gift in gifts)
        {
            iconsMap.Add(gift.name,Resources.Load("TeenPatti/GiftShop/Gift_Icons/" + gift.name) as Texture2D);
        }
        isIconsLoaded = true;
    }
    
    /// <summary>
    /// Returns whenever iconsMap is non-null. The same field also holds the achievement icons, so a
    /// map left over from loadAccomplishmentsIcons also ends the method here.
    /// </summary>
    public void loadGiftShopImages()
    {
        if(iconsMap != null) return;
        unloadPopUpImages();
        // The gift icons are loaded before the popup textures below, and after unloadPopUpImages
        // so that the unload call does not clear them.
        loadGiftIcons();
        
        transparentImage = Resources.Load("TeenPatti/CommonPopUp/transparentImage") as Texture2D;
        rowBG = Resources.Load("TeenPatti/GiftShop/Gift_Box") as Texture2D;
        whiteBoard = Resources.Load("TeenPatti/OnlineFriends/OnlineFriends") as Texture2D;
        titleText = Resources.Load("TeenPatti/OnlineFriends/RedStrip") as Texture2D;
        pokerSocialPopUpBG = Resources.Load("GiftShop/board") as Texture2D;
        whiteTabBtnNormal = Resources.Load("GiftShop/whiteTabBtnNormal") as Texture2D;
		whiteTabBtnActive = Resources.Load("GiftShop/whiteTabBtnActive") as Texture2D;
        priceBanner = Resources.Load("TeenPatti/GiftShop/Gift_Icon_Box") as Texture2D;
        giftPopUp = Resources.Load("TeenPatti/GiftShop/Send_Gift_Popup_BG") as Texture2D;
        whiteBtnNormal = Resources.Load("TeenPatti/GiftShop/Entire_Table") as Texture2D;
        whiteBtnActive = Resources.Load("TeenPatti/GiftShop/Entire_Table_Over") as Texture2D;
    }

    /// <summary>
    /// Returns only if heading, pokerSocialPopUpBG and leaderboardTitleInfoBG are all set; if any
    /// one is null, every step below runs again, including setting isChipGift and resetting the
    /// scroll position.
    /// </summary>
    public void loadPokerSocialImages()
    {
        if(heading != null && pokerSocialPopUpBG != null && leaderboardTitleInfoBG != null) return;
        isChipGift = true;
        unloadPopUpImages();
        initFriendFaces();
        // Resets the list scroll to the top each time the popup's images are reloaded.
        scrollPosition = Vector2.zero;
        titleText = Resources.Load("TeenPatti/OnlineFriends/RedStrip") as Texture2D;
        whiteBoard = Resources.Load("TeenPatti/OnlineFriends/OnlineFriends") as Texture2D;
        pokerSocialPopUpBG = Resources.Load("TeenPatti/Social/WhiteBase") as Texture2D;
        heading = Resources.Load("TeenPatti/Social/TopBorder") as Texture2D;
        leaderboardTitleInfoBG = Resources.Load("TeenPatti/HelpText/cards_rank") as Texture2D;
        rowBG = Resources.Load("TeenPatti/Social/NameBoard") as Texture2D;
        rowSelected = Resources.Load("TeenPatti/Social/rowSelected") as Texture2D;
        whiteTabBtnNormal = Resources.Load("TeenPatti/Social/Buddy_Feed_Press") as Texture2D;
        greyButtonNormal = Resources.Load("TeenPatti/Social/Buddy_Feed_Grey") as Texture2D;
        greyButtonActive = Resources.Load("TeenPatti/Social/Buddy_Feed_GreyPress") as Texture2D;
        redButtonNormal = Resources.Load("TeenPatti/TableList/JoinTable") as Texture2D;
        redButtonActive = Resources.Load("TeenPatti/TableList/JoinTable_Press") as Texture2D;
        redChipsIcon = Resources.Load("TeenPatti/Lobby/RedChip") as Texture2D;
        // Assigns to GUI.skin, the skin shared by all IMGUI drawing, so every vertical scrollbar
        // drawn afterwards uses these images, not just this popup's. Unity only permits GUI.skin
        // access inside OnGUI, so this method has to be called from there.
        GUI.skin.verticalScrollbar.normal.background = Resources.Load("TeenPatti/TableList/vSliderBar") as Texture2D;
        GUI.skin.verticalScrollbarThumb.normal.background = Resources.Load("TeenPatti/TableList/vSliderThumb") as Texture2D;
        // The player avatar is loaded after unloadPopUpImages and the popup textures, as the final
        // step.
        loadPlayerAvatar();
    }
    
    /// <summary>
    /// isTrialPeriod is worked out before any images are unloaded. The male and female dealer
    /// dictionaries are then created anew on every call, keyed by dealer name, followed by the
    /// shared frame, label and button textures.
    /// </summary>
    public void loadDealerAvatarSelectionImages()
    {
        isTrialPeriod = checkForTrialPeriod();
        unloadAllImages();
        femaleDealers = new Dictionary<string, Texture2D>();
        for(int i = 0; i < femaleDealerName.Length; i++)
        {
               // A repeated name in femaleDealerName makes Add throw; a name with no matching
               // asset is stored as null.
               femaleDealers.Add(femaleDealerName[i], Resources.Load("DealerAvtar/" + femaleDealerName[i])as Texture2D);
        }
        maleDealers = new Dictionary<string, Texture2D>();
        for(int i = 0; i < maleDealerName.Length; i++)
        {
               // The same rules apply to maleDealerName; both name lists are used as file names
               // inside the DealerAvtar folder.
               maleDealers.Add(maleDealerName[i],Resources.Load("DealerAvtar/" + maleDealerName[i])as Texture2D);
        }
        avatarSelectionBackBtnActive = Resources.Load("Avatar_Images/skipBtnA") as Texture2D;
        avatarSelectionBackBtnNormal = Resources.Load("Avatar_Images/skipBtnN") as Texture2D;
        Paid_Avatar_Player = Resources.Load("Avatar_Images/Paid_avatars_dealer_bg") as Texture2D;
        backFrameSelected = Resources.Load("Avatar_Images/backFrameSelected") as Texture2D;
        backFrameUnSelected = Resources.Load("Avatar_Images/backFrameUnSelected") as Texture2D;
        avatarNameLabel = Resources.Load("Avatar_Images/nameLabel") as Texture2D;
        freeText = Resources.Load("Avatar_Images/free") as Texture2D;
        purchasedText = Resources.Load("Avatar_Images/purchased") as Texture2D;
        selectBtnNormal = Resources.Load("Avatar_Images/selectBtnN") as Texture2D;
        selectBtnActive = Resources.Load("Avatar_Images/selectBtnA") as Texture2D;
        greyButtonNormal = Resources.Load("Avatar_Images/restoreBtnN") as Texture2D;
        greyButtonActive = Resources.Load("Avatar_Images/restoreBtnA") as Texture2D;
    }

    /// <summary>
    /// Loads the city selection screen: a title, the black button pair and the list background
    /// shared with the achievements screen.
    /// </summary>
    public void loadCitySelectionImages()
    {
        unloadAllImages();
        titleText = Resources.Load("TeenPatti/City/titleText") as Texture2D;
        blackButtonNormal = Resources.Load("TeenPatti/InGame/active") as Texture2D;
	    blackButtonActive = Resources.Load("TeenPatti/InGame/inactive") as Texture2D;
        cardsBG =  Resources.Load("TeenPatti/Achievements/tableBG") as Texture2D;
    }

    /// <summary>
    /// Loads the player avatar screen; glowBtn here is the glow image from the PlayerAvatar folder,
    /// not the seat glow used in game.
    /// </summary>
    public void loadPlayerAvatarSelectionImages()
    {
        unloadAllImages();
    	titleText = Resources.Load("TeenPatti/PlayerAvatar/choose_Avatar_title") as Texture2D;
    	textField = Resources.Load("TeenPatti/PlayerAvatar/text_box") as Texture2D;
    	blackButtonNormal = Resources.Load("TeenPatti/InGame/active") as Texture2D;
 		blackButtonActive = Resources.Load("TeenPatti/InGame/inactive") as Texture2D;
 		cardsBG =  Resources.Load("TeenPatti/Achievements/tableBG") as Texture2D;
    	commonBGTexture =  Resources.Load("TeenPatti/BGImage/commonLobbyBG") as Texture2D;
 		glowBtn = Resources.Load("TeenPatti/PlayerAvatar/Glow")as Texture2D;     	
    }

    /// <summary>
    /// The logo is loaded straight after unloadAllImages, followed by the private-table form's
    /// board, fields, arrow and buttons.
    /// </summary>
    private void loadConfigurePrivateTableImages()
    {
    	unloadAllImages();
        loadLogo();
        whiteBoardBig =  Resources.Load("Miscellaneous/whiteBoardBig") as Texture2D;
        avatarNameLabel = Resources.Load("ConfigPrivateTable/nonEditableTextField") as Texture2D;
        greyButtonNormal = Resources.Load("TableList/greyButtonNormal") as Texture2D;
        greyButtonActive = Resources.Load("TableList/greyButtonActive") as Texture2D;
        rightArrowNormal = Resources.Load("ConfigPrivateTable/arrow") as Texture2D;
        betAmtLabel = Resources.Load("ConfigPrivateTable/bigBlindBox") as Texture2D;
        blackPatch = Resources.Load("ConfigPrivateTable/greyPatch") as Texture2D;
        whiteBtnNormal = Resources.Load("ConfigPrivateTable/whiteBtnNormal") as Texture2D;
        whiteBtnActive = Resources.Load("ConfigPrivateTable/whiteBtnActive") as Texture2D;
    }

    public void loadSelectGamePlayScreenImages()
    {
        unloadAllImages();
        // Clearing textureArray lets loadNewAchievement build the popup again the next time an
        // achievement is unlocked.
        textureArray = null;
        // The lobby's table icons are kept in a separate four-slot array, filled by the loop
        // below.
        selectTableTextures = new Texture2D[4] ;
        cardsBG =  Resources.Load("TeenPatti/Achievements/tableBG") as Texture2D;
        coinImage = Resources.Load("TeenPatti/Lobby/Chips") as Texture2D;
        spclBonusTime = Resources.Load("TeenPatti/Lobby/DailyBonusBase") as Texture2D;
        avatarBtnNormal = Resources.Load("TeenPatti/Lobby/avatar_n") as Texture2D;
        avatarBtnActive = Resources.Load("TeenPatti/Lobby/avatar_a") as Texture2D;
        leftArrowNormal = Resources.Load("TeenPatti/Lobby/arrow_L_n") as Texture2D;
        leftArrowActive = Resources.Load("TeenPatti/Lobby/arrow_L_a") as Texture2D;
        rightArrowNormal = Resources.Load("TeenPatti/Lobby/arrow_R_n") as Texture2D;
        rightArrowActive = Resources.Load("TeenPatti/Lobby/arrow_R_a") as Texture2D;
        addFriendBtnNormal = Resources.Load("TeenPatti/Lobby/add_friends") as Texture2D;
        addFriendBtnActive = Resources.Load("TeenPatti/Lobby/add_friends_over") as Texture2D;
        sendGiftsBtnNormal = Resources.Load("TeenPatti/Lobby/Mail_Button") as Texture2D;
        sendGiftsBtnActive = Resources.Load("TeenPatti/Lobby/Mail_Button_Over") as Texture2D;
        freeText = Resources.Load("TeenPatti/Lobby/Exclamation") as Texture2D;
        moreGamesBtnNormal = Resources.Load("TeenPatti/Lobby/more_games") as Texture2D;
        moreGamesBtnActive = Resources.Load("TeenPatti/Lobby/more_games_over") as Texture2D;
        leaderBoardBtnNormal =  Resources.Load("TeenPatti/Lobby/leaderboard") as Texture2D;
        leaderBoardBtnActive =  Resources.Load("TeenPatti/Lobby/leaderboard_over") as Texture2D;
        addCoinsBtnNormal = Resources.Load("TeenPatti/InGame/add_chips_active") as Texture2D;
        addCoinsBtnActive = Resources.Load("TeenPatti/InGame/add_chips_inactive") as Texture2D;
        settingsBtnNormal = Resources.Load("TeenPatti/InGame/settings") as Texture2D;
        settingsBtnActive = Resources.Load("TeenPatti/InGame/settings_over") as Texture2D;
        selectBtnNormal = Resources.Load("TeenPatti/Lobby/onlineFriendNormal") as Texture2D;
        selectBtnActive = Resources.Load("TeenPatti/Lobby/onlineFriendActive") as Texture2D;
        progressBarBGTexture = Resources.Load("TeenPatti/Lobby/LevelBar") as Texture2D;
        progressBarFGTexture = Resources.Load("TeenPatti/Lobby/LevelBar_Red") as Texture2D;
        titleText = Resources.Load("TeenPatti/Login/teen_patti") as Texture2D;
        balance = Resources.Load("TeenPatti/Lobby/3patti") as Texture2D;
        playerProfileBtn = Resources.Load("TeenPatti/Lobby/player_header") as Texture2D;
        playerLevel = Resources.Load("TeenPatti/Lobby/playerLevel") as Texture2D;
        playerBG = Resources.Load("TeenPatti/Lobby/playerLavelNameBG") as Texture2D;
        // The loop runs for i = 0 to 3 and loads icon_0 to icon_3; changing the array size above
        // changes how many icon files are read.
        for(int i = 0;i<selectTableTextures.Length;i++)
        {
            selectTableTextures[i] = Resources.Load("TeenPatti/Lobby/icon_" + i) as Texture2D;
        }
        glowBtn = Resources.Load("TeenPatti/Lobby/Lobby_Buttons_Over")as Texture2D;
        msgBtnNormal = Resources.Load("TeenPatti/Lobby/TimerBase") as Texture2D;
        msgBtnActive = Resources.Load("TeenPatti/Lobby/TimerBase_Press") as Texture2D;
        whiteFacebookIcon = Resources.Load("TeenPatti/Lobby/facebookIcon") as Texture2D;
        redChipsIcon = Resources.Load("TeenPatti/Lobby/RedChip") as Texture2D;
        friendsInfo = Resources.Load("FriendOnline/friendsOnlineBG") as Texture2D;
        greyButtonNormal = Resources.Load("FriendOnline/join_n") as Texture2D;
        greyButtonActive = Resources.Load("FriendOnline/join_a") as Texture2D;
        commonBGTexture =  Resources.Load("TeenPatti/BGImage/commonLobbyBG")as Texture2D;
    }

    /// <summary>
    /// Loads the casino popup textures on top of the current screen without unloading anything, and
    /// resets vSliderValue to 0 so the list opens at the top. The custom slider skin is built only
    /// the first time, because casinoScroll stays set afterwards.
    /// </summary>
    void loadCasinoPopUp()
    {
        giftPopUp = Resources.Load("CasinoPopUp/casinoPopUp")as Texture2D; 
        whiteBtnNormal = Resources.Load("CasinoPopUp/popupBtnN")as Texture2D;
        whiteBtnActive =  Resources.Load("CasinoPopUp/popupBtnA")as Texture2D;
        vSliderValue = 0;
        if(casinoScroll == null)
            initCasinoScroll();
    }
    
    /// <summary>
    /// Builds a GUISkin in code whose vertical slider and thumb are drawn only from their
    /// normal-state textures. The active and hover backgrounds are set to null, so the slider looks
    /// the same when pressed or hovered.
    /// </summary>
    void initCasinoScroll()
    {
        casinoScroll = ScriptableObject.CreateInstance<GUISkin>();
        casinoScroll.verticalSlider.active.background = null;
        casinoScroll.verticalSlider.hover.background = null;
        Texture2D tempTexture = Resources.Load("CasinoPopUp/scrollBar") as Texture2D;    
        casinoScroll.verticalSlider.normal.background = tempTexture;
        // The slider's fixed size is taken from its texture's pixel size, so it always matches the
        // art; if the asset is missing, tempTexture is null and this line throws.
        casinoScroll.verticalSlider.fixedHeight = tempTexture.height;
        casinoScroll.verticalSlider.fixedWidth = tempTexture.width;
        casinoScroll.verticalSliderThumb.active.background = null;
        casinoScroll.verticalSliderThumb.hover.background = null;
        tempTexture = Resources.Load("CasinoPopUp/thumb")as Texture2D;
        casinoScroll.verticalSliderThumb.normal.background = tempTexture;
        casinoScroll.verticalSliderThumb.fixedHeight = tempTexture.height;
        casinoScroll.verticalSliderThumb.fixedWidth = tempTexture.width;
    }
    
    /// <summary>
    /// Clears only the three popup textures. casinoScroll is kept, so the next loadCasinoPopUp call
    /// skips initCasinoScroll.
    /// </summary>
    void unloadCasinoPopUp()
    {
        giftPopUp = null;
        whiteBtnNormal = null;
        whiteBtnActive = null;
    }

    /// <summary>
    /// Loads the buddies list: board, profile background, white buttons and arrows. The left arrows
    /// come from the SelectGamePlay folder and the right arrows from TeenPatti/Lobby.
    /// </summary>
    public void loadMyBuddiesPopUp()
    {
        unloadAllImages();
        whiteBoard = Resources.Load("MyBuddies/blackBoard") as Texture2D;
        playerBG  = Resources.Load("Miscellaneous/playerProfileBG")as Texture2D;
        whiteBtnNormal = Resources.Load("MyBuddies/whiteBTnN")as Texture2D;
        whiteBtnActive = Resources.Load("MyBuddies/whiteBTnA")as Texture2D;
        leftArrowNormal = Resources.Load("SelectGamePlay/arrow_L_n") as Texture2D;
        leftArrowActive = Resources.Load("SelectGamePlay/arrow_L_a") as Texture2D;
        rightArrowNormal = Resources.Load("TeenPatti/Lobby/arrow_R_n") as Texture2D;
        rightArrowActive = Resources.Load("TeenPatti/Lobby/arrow_R_a") as Texture2D;
    }
}
