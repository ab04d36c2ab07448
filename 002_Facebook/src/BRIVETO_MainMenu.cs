/*
 * Holds the shared state of a Unity MonoBehaviour that draws the game's menu screens and card
 * table with immediate-mode GUI, and shows how one screen is opened. Many fields are textures,
 * styles, flags and collections used across the class's screens. Many are static, so every
 * instance sees them and they outlast any single instance. A screen is switched by copying
 * currentGUIMethod into previousMethod and then pointing currentGUIMethod at the new draw
 * delegate, as showAcievementList does before it loads that screen's images. loadAchievementImages
 * loads its textures once and uses cardAndCoinImage as the marker that loading already happened.
 */
using UnityEngine;
using System;

public partial class BRIVETO_MainMenu : MonoBehaviour {
	public  bool invalidAmt=false; 
	public  bool waitingForNexthand=false;
	/// <summary>
	/// This is a float time stamp, not a DateTime like startWaitAnim further down, so the two
	/// values cannot be compared with each other directly.
	/// </summary>
	public  float waitStart=0f;
    /// <summary>
    /// Static and not readonly, so every instance shares this one name and any code can reassign it
    /// at run time.
    /// </summary>
    public static string fileName = "guest.rtf";
	public Texture2D Paid_Avatar_Player;
	public Language preferedLanguage = Language.ENGLISH;
	public  float animationInterval=0;
	public Texture2D Notification_Popup=null;
	private static readonly int POT_LIMIT_MUTIPLIER = 3200;
	private static readonly int MAX_CHAAL_MUTIPLIER = 128;

	private bool isChipGift = true;
	public  string notificationMessageTitle = null;
	public  string notificationMessage = null;

	/// <summary>
	/// Delegate for the screen being drawn now. previousMethod keeps the one it replaced, so the
	/// earlier screen can be restored by assigning it back. Both start null, so nothing is drawn
	/// through them until a method such as showAcievementList assigns a screen.
	/// </summary>
	public  GUIMethod currentGUIMethod = null;
	public  GUIMethod previousMethod = null;
	public  DailyBonus dailyBonus = null;
	public  GameWon gameWon = null;
	public  SessionDetail sessionDetail = null;
	public  TableList tableList = null;
	/// <summary>
	/// Static, unlike the instance fields around it, so this data persists across scene loads that
	/// create a new instance of this component.
	/// </summary>
	public  static LoginDetail loginDetail = null;
	public  static Notification newNotification = null;
	public  PotWinner potWinner = null;
	public  Sort sortType = Sort.SORT_BY_BUY_IN;
	/// <summary>
	/// Some collections start null and others, such as playingCards below, are created empty.
	/// Adding to a null one throws NullReferenceException, so it must be assigned a list first.
	/// </summary>
	public  System.Collections.Generic.List<string> registeredFacebookIds = null;
	public  System.Collections.Generic.List<ChipsPackage> chipsPackages = null;
	public static string persistentPath = null;
	public  TableDetail tableDetail = null;
	public  System.Collections.Generic.List<Dealer> maleDealerList = null;
	public  System.Collections.Generic.List<Dealer> dealerList = null;
	public  System.Collections.Generic.List<Gift> gifts = null;
	public  Accomplishments accomplishments = null;
	/// <summary>
	/// These texture caches are keyed by string and created empty. The indexer throws
	/// KeyNotFoundException for a missing key, so a lookup that may miss needs TryGetValue or
	/// ContainsKey.
	/// </summary>
	public  System.Collections.Generic.Dictionary<string, UnityEngine.Texture2D> playingCards = new System.Collections.Generic.Dictionary<string, UnityEngine.Texture2D>();
	public  System.Collections.Generic.Dictionary<string, UnityEngine.Texture2D> pokerFaces = new System.Collections.Generic.Dictionary<string, UnityEngine.Texture2D>();
	public  System.Collections.Generic.Dictionary<string, OnlineFriend> onlineBuddies = new System.Collections.Generic.Dictionary<string, OnlineFriend>();
	public  System.Collections.Generic.List<string> chipGiftRecievedUserIds = new System.Collections.Generic.List<string>();
	public  System.Collections.Generic.List<BuddyFeed> buddyFeeds = new System.Collections.Generic.List<BuddyFeed>();
	public  int requestedSeatNumber=0;
	private  int userSelectedAvatar;
	int index;
	private  bool isTrialDealer = false;
	public  bool isPrivateTablePopUp = false;
	public  string errorMessage = null;
	private  string errorTitle = null;
	public static GameObject loadingObject = null;
	/// <summary>
	/// An unassigned static DateTime is default(DateTime), which equals DateTime.MinValue, so any
	/// elapsed time measured from it before assignment is very large.
	/// </summary>
	static DateTime startWaitAnim;
	/// <summary>
	/// Starts at -1, which is never a valid array index, so it cannot be mistaken for a real
	/// selection.
	/// </summary>
	private int selectedDealerAvatarId = -1;
	private String dealerkey = "selectedDealerAvatarId";
	public static bool isExitGamePopUp=false;
	WinAnimation winAnimation;
	int timer = 0;
	int SPEED = 10;
	public GUIStyle playerIngameInfo = new GUIStyle();
	private  Gift selectedGift = null;
	private  bool isSendGift = false;
	private  int onlineFriendOnTable = 0;
	public static float achievementRecievedTime;
	public  NewBuddy newBuddy = null;
	public  float newBuddyTimeStart=0f;
	private GUISkin greyScroll = null;
	public GUISkin onlineFriendsSkin;
	private bool isLoggedIn=false;
	private bool isAcceptBuddyWindow=false;
	private float lastDealerChatRecieved=0;
	private String dealerChat=null;
	private MessageRecieved recievedMessage=null;
	private float lastMessageRecieved=0f;
	public int speakInChatCount=0;
	private int virtualSeatNumber;
	public DateTime endBonusTime;
	bool isCasinoList=false;
	int selectedCasinoIndex;
	bool isChat=false;
	private bool isAddBuddyPopUp = false;
	private bool isLevelCleared = false;
	private bool isInGameMenuPopUp = false;
	public static bool isChangeTable=false;
	public static bool isFastTable=false;
	private bool giftShopOpen=false;
	private Player addBuddy = null;
	private float keyDownStart = 0f;
	private bool isIconsLoaded=false;
	public static System.Collections.Generic.Dictionary<String, String> accomplishmentsName = null;
	int chatAreaWidth;
	public System.Collections.ArrayList playerChatOutPut;
	public System.Collections.ArrayList dealerChatOutput;
	public float playerOutputChatSlider;
	public float dealerOutputChatSlider;
	public GUISkin chatAreaSkin;
	/// <summary>
	/// Ten preset chat lines. The array is static, so every instance shares it, and because array
	/// elements are writable, changing one element changes it for all instances.
	/// </summary>
	private static String[] customChatMessages = {"I love Teen Patti Club.","Please play Blind.","Please play fast.","This game is fast but why are you slow.","I love the dealer.","Hi All !","It's your day today.","I won!!","Try next time.","Wow nice game."};
	private LevelUnlocked currentLevel = null;
	int sendGiftCount = 0;
	public static Texture2D commonBGTexture;
	private bool featureNotAvailable = false;
	public GUIStyle wraptextstyle;
	public GUISkin avatarScrollBar;
	private GUISkin giftAndAccomplishmentScroll;
	public GUISkin raiseBarSkin;
	String[] tableTypes;
	private System.Collections.Generic.List<Table> tables;
	public bool isChipsOnTableZero=false;
	public float hSliderValue = 0.0f;
	public float vSliderValue = 0.0f;
	private int selectedDealerIndex = 0;
	public static bool isTakeSeatPopUp=false;
	private int moveGroupToX=0;
	private int currGroupX=0;
	private bool isLeft;
	private bool isPressed;

	public bool raiseBar=false;
	String[] texasHoldemBtnLabel;
	String[] tournamentBtnLabel;
	public  int selectedTabIndex=0;
	public int selectedTableIndex = 0;
	public  int actualTableIndex=0;
	/// <summary>
	/// Declared without an array, so this and communityCardsAnimCompleted are null until something
	/// allocates them, and indexing either one before that throws.
	/// </summary>
	public bool[] cardAnimStarted;
	private int checKCount=0;
	public bool[] communityCardsAnimCompleted;
	public int totalCardsOpen = 0;
	public bool isExplicitLoggedOff=false;
	public int potNumber = 0;
	bool showWonPhraseOnce=false;
	/// <summary>
	/// The literal 0 converts implicitly to any enum type, so this compiles without naming a
	/// PushType member and holds whichever member has the value 0, if there is one.
	/// </summary>
	public static PushType saleTypeId=0;
	public Texture2D animTexture=null;
	private int frame=0;
	static int TOTAL_FRAMES=80;
	public static OneTimePassword otp=null;
	public static ResetOTP resetOTP = null;
	Texture2D bunchOfCoinsTexture=null;
	bool isPrivateTableList=false;
	public static System.Collections.Generic.List<long> bigBlindTypes = null;
	long privateTableBigBlind;
	public Texture2D inviteePlayerImage;
    public static JoinTableInvite invitation = null;
	public static int seatNumberInvitedOn;
	public static NewAccomplishments newAccomplishments = null;
	Texture2D achievementIcon;
	bool isInvitationToTakeSeatPopUp = false;
	int seatNumberToInviteOn;
	/// <summary>
	/// Static counters that start at 0. Being static, they persist across scene loads instead of
	/// resetting with each new instance.
	/// </summary>
	public static int winInARow=0;
	public static int lossInARow=0;
	Winner curPlayerWinner = null;
	

	Texture2D blackTexture;
	Rect touchZone;
	int selected;
	float scrollVelocity = 0.0f;

	/// <summary>Position of the scroll view</summary>
	Vector2 scrollPosition;

	/// <summary>Margin between the edge of the window and the slots</summary>
	Vector2 windowMargin;
	
	/// <summary>Margin between the edge of the scroll view and the slots</summary>
	Vector2 listMargin;
	
	/// <summary>Size of a single slot</summary>
	Vector2 rowSize;

	private Vector2 minPos;
	private double progress;
	private Rect playerPositionRect;
	private string TodayDate;
	private string DateStored;
	public static Font impact;
	public Texture2D avatarSelectionBackBtnActive;
	public Texture2D avatarSelectionBackBtnNormal;
	public Texture2D freeText;
	public Texture2D purchasedText;
	public Texture2D backFrameSelected;
	public Texture2D backFrameUnSelected;
	public Texture2D selectBtnNormal;
	public Texture2D selectBtnActive;
	public Texture2D avatarNameLabel;
	public Texture2D priceBanner;
	public Texture2D[] pokerTable;
	public Texture2D bottomBar;
	public Texture2D chatOutputArea;
	public Texture2D chatInputArea;
	public Texture2D chatButtonNormal;
	public Texture2D chatButtonActive;
	public Texture2D backButtonNormal;
	public Texture2D backButtonActive;
	public Texture2D playerBG;
	public Texture2D playingCardBack;
	public Texture2D giftIcon;
	public Texture2D whiteButton;
	public Texture2D blackButtonNormal;
	public Texture2D blackButtonActive;
	public Texture2D emptySeatNormal;
	public Texture2D emptySeatActive;
	public Texture2D defaultDealerAvtar;
	public Texture2D redButtonNormal;
	public Texture2D redButtonActive;
	public Texture2D greyChipsIcon;
	public Texture2D chipsIcon;
	public Texture2D redChipsIcon;
	public Texture2D whiteFacebookIcon;
	public Texture2D whiteGuestIcon;
	public Texture2D whiteGiftIcon;
	public Texture2D whiteMoreGamesIcon;
	public Texture2D whiteSpecialBonusIcon;
	public Texture2D pokerSocialPopUpBG;
	public Texture2D leaderboardTitleInfoBG;
	public Texture2D closePopUpNormal;
	public Texture2D closePopUpActive;
	public Texture2D titleText;
	public Texture2D whiteTabBtnNormal;
	public Texture2D whiteTabBtnActive;
	public Texture2D sendButtonNormal;
	public Texture2D sendButtonActive;
	public Texture2D blueChips;
	public Texture2D[] selectTableTextures;
	public Texture2D playerProfileImage;
	public Texture2D logoImage;
	public Texture2D balance;
	public Texture2D playerProfileBtn;
	public Texture2D inviteFriendNormal;
	public Texture2D inviteFriendActive;
	public Texture2D settingNormal;
	public Texture2D settingActive;
	public Texture2D rightArrowNormal;
	public Texture2D rightArrowActive;
	public Texture2D leftArrowNormal;
	public Texture2D leftArrowActive;
	public Texture2D avatarBtnNormal;
	public Texture2D avatarBtnActive;
	public Texture2D dealerBtnNormal;
	public Texture2D dealerBtnActive;
	public Texture2D giftNotification;
	public Texture2D spclBonusTime;
	public Texture2D addFriendBtnNormal;
	public Texture2D addFriendBtnActive;
	public Texture2D sendGiftsBtnNormal;
	public Texture2D sendGiftsBtnActive;
	public Texture2D moreGamesBtnNormal;
	public Texture2D moreGamesBtnActive;
	public Texture2D leaderBoardBtnNormal;
	public Texture2D leaderBoardBtnActive;
	public Texture2D addCoinsBtnNormal;
	public Texture2D addCoinsBtnActive;
	public Texture2D settingsBtnNormal;
	public Texture2D settingsBtnActive;
	public Texture2D infoBtnNormal;
	public Texture2D infoBtnActive;
	public Texture2D twoXBtnNormal;
	public Texture2D twoXBtnActive;
	public Texture2D UnlockGamePopup_popbg;
	public Texture2D UnlockGamePopup_Yellow_Patch;
	public Texture2D whiteBoard;
	public Texture2D playerProfileBGInPopUps;
	public Texture2D paid_avatar_dealers_bg;
	public Texture2D loginButtonNormal;
	public Texture2D loginButtonActive;
	public Texture2D glowBtn;
	public Texture2D greyButtonActive;
	public Texture2D greyButtonNormal;
	public Texture2D rowBG;
	public Texture2D rowSelected;
	public Texture2D rowActive;
	public Texture2D whiteBoardBig;
	public Texture2D textField;
	public Texture2D cardAndCoinImage;
	public Texture2D blackPatch;
	public Texture2D blackStrip;
	public Texture2D blackBtnN;
	public Texture2D blackBtnA;
	public Texture2D friendsInfo;
	private Texture2D[] avatarImages;
	public System.Collections.Generic.Dictionary<string, Texture2D> friendFaces;
	public Texture2D yellowBtnActive;
	public Texture2D yellowBtnNormal;
	public Texture2D inviteToPlayPopUpBG;
	public Texture2D joinBtnNormal;
	public Texture2D joinBtnActive;
	private Texture2D[] textureArray;
	public Texture2D levelPatch;
	public Texture2D storeButtonNormal;
	public Texture2D storeButtonActive;
	public Texture2D betAmtLabel;
	public Texture2D dealerChair;
	public Texture2D potChips;
	public Texture2D handStrengthBG;
	public Texture2D handStrength;
	public Texture2D transparentImage;
	public Texture2D defaultPlayerProfile;
	public Texture2D chatWindowRight;
	public Texture2D chatWindowLeft;
	public Texture2D chatWindowDealer;
	public Texture2D chatWindowDealerLarge;
	public Texture2D largeButtonNormal;
	public Texture2D largeButtonActive;
	private System.Collections.Generic.Dictionary<string, Texture2D> iconsMap;
	public Texture2D giftPopUp;
	private System.Collections.Generic.Dictionary<string, Texture2D> femaleDealers;
	private System.Collections.Generic.Dictionary<string, Texture2D> maleDealers;
	public Texture2D selector;
	public Texture2D playerLevel;
	public Texture2D coinImage;
	private GUISkin casinoScroll;
	public Texture2D buyInAmount;
	public Texture2D acceptBuddyBg;
	public Texture2D msgBtnNormal;
	public Texture2D msgBtnActive;
	public Texture2D msgBtnAnim;
	public Texture2D whiteBtnNormal;
	public Texture2D whiteBtnActive;
	public Texture2D checkTrue;
	public Texture2D checkFalse;
	public Texture2D heading;
	private Texture2D onOffButtonBG;
	private Texture2D[] settingIcons;
	public Texture2D cardsBG;
	public Texture2D commonLobbyBG;
	public Texture2D textBGEffectL;
	public Texture2D textBGEffectM;
	public Texture2D textBGEffectR;
	public Texture2D framePokerFace;
	public Texture2D lastActionDesc;
	public Texture2D progressBarFGTexture;
	public Texture2D progressBarBGTexture;
	private Texture2D[] errorPopUpImages;
	public static long chipsInHandWhileJoiningTable;
	private int selectedFace;

	/// <summary>
	/// Six (x, y) pairs in the 960 by 640 reference layout. Row 3, (380, 380), has the largest y
	/// and row 0, (410, 10), the smallest. profilePicPos and handCardsPos also have six entries, so
	/// one index is valid for all three arrays.
	/// </summary>
	private readonly int[,] playerPosition = new int[,]{{410, 10}, {620, 90}, {690, 330}, {380, 380}, {50, 330}, {120, 90}};
	/// <summary>
	/// Offsets per position: 65 for positions 1 to 3 and 0 for the rest. handCardsPos uses 15 for
	/// positions 1 to 3 and 190 for 4 and 5. Position 0 gets 0 in both arrays.
	/// </summary>
	private readonly int[] profilePicPos = new int[]{0, 65, 65, 65, 0, 0};
	private readonly int[] handCardsPos = new int[]{0, 15, 15, 15, 190, 190};
	private readonly int PLAYER_PROFILE_WIDTH = 240;
	private readonly int PLAYER_PROFILE_HEIGHT = 210;
	private int speed = 20;
	/// <summary>
	/// A single System.Random is created per instance and reused. Creating a new one on every call
	/// can repeat the same sequence when the seeds come from a clock read close together.
	/// </summary>
	private System.Random random = new System.Random();
	/// <summary>
	/// Code that picks a label by position depends on this order: index 0 is "Continue" and index 3
	/// is "Back To Lobby".
	/// </summary>
	private readonly string[] INGAME_MENU = new string[]{"Continue", "Leave Table", "Change Table", "Back To Lobby"};
	private bool isFromLobby = true;
	private Vector2 currentDrag = default(Vector2);
	private int redSmallButtonWidth = 154;
	private int redMediumButtonWidth = 206;
	private int redButtonMediumHeight = 76;
	public GUIStyle commonButtonStyle = new GUIStyle();
	public GUIStyle commonClickButtonStyle = new GUIStyle();
	private int TOTAL_PLAYER_AVATARS = 10;
	public System.Collections.Generic.List<ChipGift> chipGift = new System.Collections.Generic.List<ChipGift>();
	public System.Collections.Generic.Dictionary<string, Buddy> registeredFriend = new System.Collections.Generic.Dictionary<string, Buddy>();
	public GameState gameState = new GameState();
	public GUIStyle emptyGuiStyle = new GUIStyle();
	private int selectedItem = -1;
	/// <summary>
	/// Each channel is 50 / 256, about 0.195. MAX_COLOR is static, and static fields are
	/// initialized before any instance field, so its value is already 256 here.
	/// </summary>
	private Color grey = new Color(50f / MAX_COLOR, 50f / MAX_COLOR, 50f / MAX_COLOR);
	private GiftType selectedGiftShop = GiftType.PREMIUM;
	/// <summary>
	/// Starts at TOTAL_PREMIUM (10), which matches selectedGiftShop's starting value of
	/// GiftType.PREMIUM. If one of these starting values changes, the other has to change with it.
	/// </summary>
	private int totalGifts = TOTAL_PREMIUM;
	private int fontWidth = 7;
	public string playerChatInput = string.Empty;
	private int startIndex = 1;
	private int tableListTypeIndex = 1;
	private int selectedGameType = -1;
	private int scrollBarHeight = 400;
	private int communityCardsAnimStartX = 300;
	private int communityCardsAnimStartY = 325;
	private int communityCardsAnimGap = 15;
	/// <summary>
	/// Copies DEALER_CHAT_TIME (3) when the instance is constructed. A float is copied by value, so
	/// later changes to the static field do not reach this copy. DEALER_CHAT_TIME_EXTENDED (5) is a
	/// separate value.
	/// </summary>
	private float showDealerChatMaxTime = DEALER_CHAT_TIME;
	private System.Collections.Generic.List<string> faceUrls = new System.Collections.Generic.List<string>();
	public string editableText = string.Empty;
	private string editName = string.Empty;
	private string email = string.Empty;
	private string confirmEmail = string.Empty;
	private string password = string.Empty;
	private string confirmPassword = string.Empty;
	private System.Collections.ArrayList numberOfCoins = new System.Collections.ArrayList();
	private Rect buildCoinRect = new Rect(50f, 50f, 0f, 0f);
	private int MAX_SEATS = 5;
	private int CENTER_SEAT_NUMBER = 3;
	private int numRows = 5;
	/// <summary>
	/// The window spans 20 to 940 across and 20 to 620 down, which leaves a 20-unit margin on every
	/// side of the 960 by 640 reference size.
	/// </summary>
	private int windowX = 20;
	private int windowY = 20;
	private int windowW = 920;
	private int windowH = 600;
	/// <summary>
	/// Fifty rows of height 50 make 2500 units of row height in total, while numRows times rowH is
	/// 5 × 50 = 250.
	/// </summary>
	private int rowW = 800;
	private int rowH = 50;
	private int totalRows = 50;

	/// <summary>
	/// public static readonly, so other code can compare entered text against this value but cannot
	/// reassign it.
	/// </summary>
	public static readonly string DEFAULT_USER_NAME_TEXT = "Enter Player Name";
	private static int ingameCardW = 50;
	private static int ingameCardH = 65;
	/// <summary>
	/// The help text is split into four static readonly strings. The leading newlines in helpText_2
	/// and helpText_3 separate the parts when they are shown one after another.
	/// </summary>
	private static readonly string helpText_1 = "Teen Patti is one of the most popular Indian gambling card games, similar to poker. It is normally played in a group of 2 to 5 persons and uses a 52-card pack without jokers. Each player is dealt three cards face down. Before the cards are dealt, the boot amount is decided and collected from each player. The boot amount is the minimum stake amount put in the pot, which is the money kept in the centre of the table. As the game progresses the pot money grows and is won by the winner of that hand. Winner is the player who remains in the game till the completion of the hand and has the best hand or the highest hand based on the cards ranking shown below.\n\n.Ranking of the cards from high to low is: \n1. Trail or Set (three of same rank)\n2. Pure sequence, 3. Sequence (or run)\n4. Color\n5. Pair (two cards of same rank)\n6. High Card\n\nThe figure below shows highest to lowest cards of each rank. It should be noted that in a sequence A-K-Q is the highest ranked sequence while A-2-3 is the second highest ranked sequence.";
	private static readonly string helpText_2 = "\n\n\nHow to play Teen Patti: Each player contributes the boot amount and gets three cards facedown. The player has option to place a bet without seeing the cards (blind) or see the card. When the player sees his card, he/she can play chaal or may have other options depending upon the progress of the game. A player who places a blind bet is referred to as the blind player. A player who places his bet after seeing the cards is referred to as the seen player.\nBlind Player: To be a blind player, you must not see your cards. You have options to play Pack, Blind and Show if available. To play Blind put the bet amount in the pot. The Blind bet amount is equal to the current stake amount or twice the current stake amount.  The current stake amount, in case of the first player, is the boot amount. Thus if the first player is a blind player, the player must bet amount equal to the boot amount or twice the boot amount.\nStake Amount: The bet placed by a blind player becomes the stake amount for the next player while half of the bet placed by a seen player becomes the stake amount for the next player. In case of the next blind players, the bet amount can be equal to the stake amount or twice the stake amount.\nA blind player can ask for a Show only when there is one opponent remaining in the game. This is a blind show. After asking for show, the cards of both the players become visible and the winner gets the pot.";
	private static readonly string helpText_3 = "\nSeen Player:  A seen player can play Chaal, Pack or may have other options. The other options that may be available to the seen player are Show and Side Show. Once you have seen your cards, to remain in the game, you must play chaal unless you select any other available option.\n(a) Chaal. To remain in the game, a seen player must play Chaal or Side Show if available. For chaal the player must put the bet amount in the bot. The bet amount for a seen player is equal to twice or four times the current stake amount. If the previous player is a blind player, the stake amount for next player is amount bet by the player. If the previous player is a seen player, the stake amount for next player is half the amount bet by the player.\n(b) Side Show. A seen player can ask for a Side Show. Side Show means that you wish to compare your cards with the cards of the previous player. You can do this only if the previous player is also a seen player and there are one or more other players still in the game. For Side Show you put amount equal to twice the current stake in the pot. Your request for the Side Show is conveyed to the previous player. The previous player has option to accept or deny your Side Show request.\nIf your Side Show request is accepted and the previous player has better cards than you, you must pack. If your cards are better than the previous player, the previous player must pack. After one of you have packed, the turn passes on to the next player.";
	private static readonly string helpText_4 = "If your Side Show request is denied, you do not see each other’s cards and both of you remain in the game and the turn passes on to the next player.\nTeen Patti has three different modes to play; namely Quick Play, Table Selection, and Tournament.\nQuick play can be a practice mode. Where you don’t have to select a table. You just enter the Quick Play mode and start playing. After enough practice you can come to Table Selection mode where you can choose your favorite city and enjoy the virtual gambling with Teen Patti. Tournament mode will also let you select your favorite city. The tournament will start only when there are five players on the table.\nLegality: Teen Patti is a gambling card game. In many countries it is illegal to play Teen Patti with real money at stake. In this Teen Patti game you play only with virtual money.\n\nSlow and Fast Table: On a slow table you will get 15 seconds for your chaal and on a fast table you will get 10 seconds for your chaal.\n\nPrivate Table: This will allow you to invite your friends and play. You can set table as per your requirement and play with your friends on a Private Table. Remember that if you do any changes you have to save them by clicking on 'Save Changes'. Or you can directly click on 'Join Table' and it will take you to the recently set Private Table.\nOnly you will be able to invite your friends to this Private table. Your friends will not have facility to invite their friends to your Private Table. Private Table will not be visible in the table lists and your friends will not be able to view this table.";
	public static bool isGlobal = true;
	private static readonly string DEFAULT_PASSWORD_TEXT = "Password";
	private static readonly string DEFAULT_EMAIL_TEXT = "Email";
	private static readonly string DEFAULT_CONFIRM_PASSWORD_TEXT = "ConfirmPassword";
	private static readonly string DEFAULT_OTP_TEXT = "One Time Password";
	private static readonly string DEFAULT_NEW_PASSWORD_TEXT = "New Password";
	public static readonly string INSUFFICIENT_CHIPS = "INSUFFICIENT CHIPS!";
	/// <summary>
	/// Static but not readonly, so this eight-character limit is shared by all instances and can be
	/// changed at run time by any code.
	/// </summary>
	public static int MAX_NAME_LENGTH = 8;
	public static long pushNotificationUserId = -1L;
	public static string facebookLoginText = "Facebook Login";
	public static string BRIVETOLoginText = "Teen Patti Login";
	public static string guestLoginText = "Guest";
	public static bool isReauthorizePublishPermission = false;
	public static string facebookId = null;
	public static string playerName = null;
	public static string profilePicUrl = null;
	public static FriendFacebookIdList friendFacebookIdList = new FriendFacebookIdList();
	public static System.Collections.Generic.Dictionary<string, Friend> friendList = new System.Collections.Generic.Dictionary<string, Friend>();
	public static string appIconURL = "http://cardclub.example/img/App_Icon.png";
	public static string homePageURL = "http://cardclub.example/";
	public static string shareMessageWithLinkAndLinkToImage = "http://cardclub.example/";
	private static string lastResponse = string.Empty;
	private static bool isInit = false;
	private static string FriendSelectorTitle = string.Empty;
	private static string FriendSelectorMessage = "Derp";
	/// <summary>
	/// Three filter names stored as a JSON array inside a string. FriendSelectorData holds an empty
	/// JSON object, and FriendSelectorMax keeps its limit of 50 as text, so code that needs it as a
	/// number has to parse it.
	/// </summary>
	private static string FriendSelectorFilters = "[\"all\",\"app_users\",\"app_non_users\"]";
	private static string FriendSelectorData = "{}";
	private static string FriendSelectorExcludeIds = string.Empty;
	private static string FriendSelectorMax = "50";
	private static string status = "Ready";
	public static string publicKey = "123";
	/// <summary>
	/// Thirty-six fixed accomplishment labels. The array is static, so one array serves every
	/// instance.
	/// </summary>
	public static string[] noviceName = new string[]{"First hand won", "3 wins in a row", "5 wins in a row", "10 wins in a row", "100 hands won", "500 hands won", "1000 hands won", "100K winnings in a session", "500K winnings in a session", "1m winnings in a session", "win with color", "Win with trio", "Win with Sequence", "Win with color Sequence", "Win with pair", "Win with ace high", "Win with Ace 2,3", "Win with ace king, queen", "Win with 3 aces", "Win with 3 kings", "Win with 3 queens", "10k win single hand", "50k win single hand", "100k win single hand", "send 50 gifts", "receive 50 gifts", "add 5 friends", "add 25 friends", "add 50 friends", "Win with 0 chips in hand", "Win when everybody packs", "Win with a bluff", "Quick Play 50 times", "Win a Tournament", "Win 5 Tournament", "Make an In-App Purchase"};
	public static string DEVICE_TYPE = "AND";
	private static readonly char BULLET_POINT = '•';
	private static readonly char CENT = '¢';
	private static readonly char HEART = '♥';
	private static readonly char SPADE = '♠';
	private static readonly char DIAMOND = '♦';
	private static readonly char CLUB = '♣';
	/// <summary>
	/// Item counts per category: 25, 12, 8, 34 and 10, which is 89 items across the five
	/// categories.
	/// </summary>
	private static readonly int TOTAL_STUFF = 25;
	private static readonly int TOTAL_SPORTS = 12;
	private static readonly int TOTAL_ANIMAL = 8;
	private static readonly int TOTAL_FOOD = 34;
	private static readonly int TOTAL_PREMIUM = 10;
	private static readonly string purchaseIdPre = "brivora_dealeravatar_";
	public static string notificationKey = "notifications";
	public static System.Collections.Generic.List<Notification> notifications = new System.Collections.Generic.List<Notification>();
	public static System.Collections.Generic.List<Buddy> leaderBoard = new System.Collections.Generic.List<Buddy>();
	public static System.Collections.Generic.List<Buddy> globalLeaderBoard = new System.Collections.Generic.List<Buddy>();
	public static Guest guest = null;
	public static Player sideShowRequestSender = null;
	public static string purchaseKey = "purchase";
	private static string trialDealerKey = "trialDealer";
	public static readonly int SCREEN_WIDTH = 960;
	public static readonly int SCREEN_HEIGHT = 640;
	public static bool isVibrationSupported = false;
	private static bool waitAnimRunning = false;
	private static string teenPattiFacesPath = "TeenPatti/PokerFaces/avatar0";
	/// <summary>
	/// Ten flags that all start false, because bool array elements default to false. The array is
	/// static, so the flags stay set across scene loads until code clears them.
	/// </summary>
	public static bool[] cardDealt = new bool[10];
	private static float MAX_COLOR = 256f;
	public static bool isGetBonusTimeLeft = false;
	/// <summary>
	/// The channels are 252/256 ≈ 0.984, 196/256 ≈ 0.766 and 2/256 ≈ 0.008. Static initializers run
	/// in textual order, and MAX_COLOR is declared above, so it already holds 256 here rather than
	/// 0.
	/// </summary>
	public static Color yellow = new Color(252f / MAX_COLOR, 196f / MAX_COLOR, 2f / MAX_COLOR);
	/// <summary>
	/// MinValue is the starting value until a login attempt stores a real time, so any elapsed time
	/// measured from it before then is very large.
	/// </summary>
	public static DateTime lastLoginAttempt = DateTime.MinValue;
	public static bool loggedIn = false;
	public static int loginAttempt = 0;
	private static int pageNumber = 0;
	private static bool isSendFacebookFriendList = false;
	/// <summary>
	/// Computed once, when the type initializes, from the screen size at that moment. A 1920 × 1280
	/// screen gives (2, 2, 1) and 1280 × 720 gives about (1.333, 1.125, 1). A later change of
	/// resolution does not update it. SCREEN_WIDTH and SCREEN_HEIGHT are declared above, so the
	/// divisors are already 960 and 640, not 0.
	/// </summary>
	private static Vector3 vect3 = new Vector3((float)Screen.width / (float)SCREEN_WIDTH, (float)Screen.height / (float)SCREEN_HEIGHT, 1f);
	public static string exceptionMessage = null;
	/// <summary>
	/// Two arrays of sixteen display names each. They are static, so all instances share them.
	/// </summary>
	public static string[] femaleDealerName = new string[]{"Jane", "Grace", "Aliyah", "Chloe", "Olivia", "Laurie", "Ananya", "Tala", "Lily", "Sofia", "Abigail", "Mia", "Ava", "Jessica", "Isabelle", "Emily"};
	public static string[] maleDealerName = new string[]{"John", "Cheung", "Mason", "Hugo", "Vihaan", "Jacob", "Ethan", "Isaiah", "Aiden", "Noah", "Lucas", "Jackson", "Jeremy", "Jayden", "Christian", "Liam"};
	public static bool isTrialPeriod = false;
	private static string refreshTableList = null;
	private static int settingSelected = 0;
	public static float DEALER_CHAT_TIME = 3f;
	public static float DEALER_CHAT_TIME_EXTENDED = 5f;
	private static Vector2 vect2 = new Vector2(0f, 0f);

	public void showAcievementList(){
		
		// The only argument passed to createSwipeList. The swipe list is built before the screen
		// switch below.
		int wh = 36;
		
		createSwipeList(wh);
		// The current delegate must be saved before it is overwritten. Otherwise the screen in use
		// is lost and there is nothing to return to.
		previousMethod = currentGUIMethod;
		currentGUIMethod = drawAchievementList;
		
		// Stores the achievement screen's name in a static field that is shared across the
		// program.
		FlurryEvent.windowName = FlurryEvent.ACHIEVEMNT_SCREEN;	
		// The textures load after the delegate switch but in the same call, so both are in place
		// before the new screen is next drawn.
		loadAchievementImages();
		
		SwipeSettingGUI.loadAchievements();
	}
	
    /// <summary>
    /// These scale values are instance fields, not readonly constants, so other code in the class
    /// can change them at run time.
    /// </summary>
    private float scaleW=1.2f; 
	private float scaleH=1.4f; 
	private float posScaleH=0.2f; 
	private float posScaleW=0.1f; 
	private float fontScale=1.8f; 

	/// <summary>
	/// Loads the achievement screen's four textures once, then skips loading while cardAndCoinImage
	/// is non-null. cardAndCoinImage is assigned last. If its asset is missing, the field stays
	/// null, so every call repeats unloadAllImages and all four loads.
	/// </summary>
	private void loadAchievementImages() {
		if (cardAndCoinImage != null) {
			return;
		}

		// Called only on the loading path, never when the early return is taken, and before the
		// four assignments. Those fields therefore end up holding the achievement textures
		// whatever this call does to them.
		unloadAllImages();

		// Resources.Load takes a path relative to a Resources folder, without the file extension.
		// The as-cast yields null, without an exception, when the asset is missing or is not a
		// Texture2D. titleText and whiteBoard are public fields, so these lines overwrite whatever
		// they held before.
		cardsBG = Resources.Load ("TeenPatti/Achievements/tableBG") as Texture2D;
		titleText = Resources.Load ("TeenPatti/OnlineFriends/RedStrip") as Texture2D;
		whiteBoard = Resources.Load ("TeenPatti/AchievementSwipe/black grediant") as Texture2D;
		cardAndCoinImage = Resources.Load ("TeenPatti/AchievementSwipe/stars") as Texture2D;
	}
}
