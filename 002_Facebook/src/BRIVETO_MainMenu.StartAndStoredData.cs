/*
 * Loads and saves the lobby's local state, builds the static game catalogs, and starts the menu.
 * Start runs init, which builds gifts, dealers, skins and text tables, then reads the stored guest
 * into loginDetail, and defaultLogin picks a login path from that guest. Purchases, the guest
 * object, notifications and the dealer choice are each kept as one PlayerPrefs entry: LitJson
 * writes them and MiniJSON plus a fromJson factory reads them back. The file also holds the
 * loading overlay, which Update closes after five seconds, and helpers that spawn animation
 * prefabs and draw outlined titles in the immediate-mode GUI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class BRIVETO_MainMenu :MonoBehaviour
{
    /// <summary>
    /// Rebuilds the gift catalog from scratch on each call. Ids run 0 to 88 in the order they are
    /// added, so each gift's id equals its index in the list, and each category sits in one block:
    /// STUFF 0-24, SPORTS 25-36, ANIMAL 37-44, FOOD 45-78, PREMIUM 79-88.
    /// </summary>
    void initializeGifts()
    {
        gifts=new List<Gift>();
        gifts.Add(new Gift(0,"Hotel keys",500,GiftType.STUFF));
        gifts.Add(new Gift(1,"Lingerie",100,GiftType.STUFF));
        gifts.Add(new Gift(2,"Necklace",250,GiftType.STUFF));
        gifts.Add(new Gift(3,"Bracelet",150,GiftType.STUFF));
        gifts.Add(new Gift(4,"Dozen Roses",75,GiftType.STUFF));
        gifts.Add(new Gift(5,"Boxer Shorts",25,GiftType.STUFF));
        gifts.Add(new Gift(6,"Robe",100,GiftType.STUFF));
        gifts.Add(new Gift(7,"Diamond Earrings",5000,GiftType.STUFF));
        gifts.Add(new Gift(8,"Private Vacation for Two",10000,GiftType.STUFF));
        gifts.Add(new Gift(9,"Teddy Bear",10,GiftType.STUFF));
        gifts.Add(new Gift(10,"Sports Car",250000,GiftType.STUFF));
        gifts.Add(new Gift(11,"Jeep",50000,GiftType.STUFF));
        gifts.Add(new Gift(12,"Flower",5,GiftType.STUFF));
        gifts.Add(new Gift(13,"Doll",15,GiftType.STUFF));
        gifts.Add(new Gift(14,"Sunglasses",50,GiftType.STUFF));
        gifts.Add(new Gift(15,"Yoga",50,GiftType.STUFF));
        gifts.Add(new Gift(16,"Hat",25,GiftType.STUFF));
        gifts.Add(new Gift(17,"Angel",100,GiftType.STUFF));
        gifts.Add(new Gift(18,"Buddha",50,GiftType.STUFF));
        gifts.Add(new Gift(19,"Kiss",20,GiftType.STUFF));
        gifts.Add(new Gift(20,"Judge Gaval",50,GiftType.STUFF));
        gifts.Add(new Gift(21,"Best Friend",50,GiftType.STUFF));
        gifts.Add(new Gift(22,"Cheers",15,GiftType.STUFF));
        gifts.Add(new Gift(23,"Cheer Up",20,GiftType.STUFF));
        gifts.Add(new Gift(24,"Congrats",100,GiftType.STUFF));

        gifts.Add(new Gift(25,"Running Shoes",200,GiftType.SPORTS));
        gifts.Add(new Gift(26,"Football Helmet",100,GiftType.SPORTS));
        gifts.Add(new Gift(27,"Soccer Ball",100,GiftType.SPORTS));
        gifts.Add(new Gift(28,"Baseball Glove and Ball",75,GiftType.SPORTS));
        gifts.Add(new Gift(29,"Basketball Ball",50,GiftType.SPORTS));
        gifts.Add(new Gift(30,"Cricket Bat",50,GiftType.SPORTS));
        gifts.Add(new Gift(31,"Bicycle",1000,GiftType.SPORTS));
        gifts.Add(new Gift(32,"Skate Board",200,GiftType.SPORTS));
        gifts.Add(new Gift(33,"Hockey Skate",150,GiftType.SPORTS));
        gifts.Add(new Gift(34,"Golf Ball",25,GiftType.SPORTS));
        gifts.Add(new Gift(35,"Tennis Racket",100,GiftType.SPORTS));
        gifts.Add(new Gift(36,"Roller Skates",75,GiftType.SPORTS));


        gifts.Add(new Gift(37,"Rubber Duck",15,GiftType.ANIMAL));
        gifts.Add(new Gift(38,"Puppy",1000,GiftType.ANIMAL));
        gifts.Add(new Gift(39,"Horse",5000,GiftType.ANIMAL));
        gifts.Add(new Gift(40,"Chimpanzee",10000,GiftType.ANIMAL));
        gifts.Add(new Gift(41,"Rabbit",100,GiftType.ANIMAL));
        gifts.Add(new Gift(42,"Kitten",250,GiftType.ANIMAL));
        gifts.Add(new Gift(43,"Cat",200,GiftType.ANIMAL));
        gifts.Add(new Gift(44,"Fish",25,GiftType.ANIMAL));


        gifts.Add(new Gift(45,"Energy Drink",10,GiftType.FOOD));
        gifts.Add(new Gift(46,"Rum and Cola",10,GiftType.FOOD));
        gifts.Add(new Gift(47,"Box of Chocolates",15,GiftType.FOOD));
        gifts.Add(new Gift(48,"Homemade Pie",10,GiftType.FOOD));
        gifts.Add(new Gift(49,"Glass of Red Wine",15,GiftType.FOOD));
        gifts.Add(new Gift(50,"Bottle of Red Wine",50,GiftType.FOOD));
        gifts.Add(new Gift(51,"Bottle of White Wine",50,GiftType.FOOD));
        gifts.Add(new Gift(52,"Glass of White Wine",15,GiftType.FOOD));
        gifts.Add(new Gift(53,"Coffee",5,GiftType.FOOD));
        gifts.Add(new Gift(54,"Tea",5,GiftType.FOOD));
        gifts.Add(new Gift(55,"Beer",5,GiftType.FOOD));
        gifts.Add(new Gift(56,"Mimosa",10,GiftType.FOOD));
        gifts.Add(new Gift(57,"Bottle of Champagne",1000,GiftType.FOOD));
        gifts.Add(new Gift(58,"A Shot",10,GiftType.FOOD));
        gifts.Add(new Gift(59,"Martini",50,GiftType.FOOD));
        gifts.Add(new Gift(60,"Margarita",15,GiftType.FOOD));
        gifts.Add(new Gift(61,"Juice",5,GiftType.FOOD));
        gifts.Add(new Gift(62,"Soda",5,GiftType.FOOD));
        gifts.Add(new Gift(63,"Whiskey",10,GiftType.FOOD));
        gifts.Add(new Gift(64,"Pina Colada",10,GiftType.FOOD));
        gifts.Add(new Gift(65,"Gin and Tonic",10,GiftType.FOOD));
        gifts.Add(new Gift(66,"Bloody Mary",10,GiftType.FOOD));
        gifts.Add(new Gift(67,"Chips and Salsa",15,GiftType.FOOD));
        gifts.Add(new Gift(68,"Popcorn",10,GiftType.FOOD));
        gifts.Add(new Gift(69,"Cheese and Crackers",25,GiftType.FOOD));
        gifts.Add(new Gift(70,"Fruits",10,GiftType.FOOD));
        gifts.Add(new Gift(71,"Zhimaqiu",10,GiftType.FOOD));
        gifts.Add(new Gift(72,"Samosa",10,GiftType.FOOD));
        gifts.Add(new Gift(73,"Sushi",20,GiftType.FOOD));
        gifts.Add(new Gift(74,"Tapas",15,GiftType.FOOD));
        gifts.Add(new Gift(75,"Tacos Burrito",5,GiftType.FOOD));
        gifts.Add(new Gift(76,"Slice of Pizza",10,GiftType.FOOD));
        gifts.Add(new Gift(77,"Burger",10,GiftType.FOOD));
        gifts.Add(new Gift(78,"Hot Dog",5,GiftType.FOOD));
        gifts.Add(new Gift(79,"Mansion",5000000,GiftType.PREMIUM));
        gifts.Add(new Gift(80,"Private Jet",20000000,GiftType.PREMIUM));
        gifts.Add(new Gift(81,"Private Island",10000000,GiftType.PREMIUM));
        gifts.Add(new Gift(82,"Helicopter",1000000,GiftType.PREMIUM));
        gifts.Add(new Gift(83,"Beach House",1000000,GiftType.PREMIUM));
        gifts.Add(new Gift(84,"Tank",2000000,GiftType.PREMIUM));
        gifts.Add(new Gift(85,"Fighter Jet",30000000,GiftType.PREMIUM));
        gifts.Add(new Gift(86,"Yacht",500000,GiftType.PREMIUM));
        gifts.Add(new Gift(87,"Sail Boat",250000,GiftType.PREMIUM));
        gifts.Add(new Gift(88,"Diamond & Gold Watch",50000,GiftType.PREMIUM));
    }
    /// <summary>
    /// Removes the stored purchase, which is the only way the saved copy is cleared; if the key is
    /// absent there is nothing to do.
    /// </summary>
    public void deletePurchase(){
    	if(!PlayerPrefs.HasKey(purchaseKey)){
    			return;
    	}
    	PlayerPrefs.DeleteKey(purchaseKey);
    }
    
    /// <summary>
    /// Writes the purchase to PlayerPrefs before sending the "new purchase" message. The stored
    /// copy stays until deletePurchase runs, so resendPurchase can send the same purchase again. A
    /// null purchase is ignored without storing or sending.
    /// </summary>
    public static void savePurchase(PurchasedDetail purchase){
    	if(purchase==null){
    		return;
    	}
     	PlayerPrefs.SetString(purchaseKey,LitJson.JsonMapper.ToJson(purchase));
    	newPurchase(purchase.productId,purchase.purchaseLocation,purchase.purchaseTimeMillis);
    }
    /// <summary>
    /// Reads back the JSON that savePurchase stored, rebuilds it with PurchasedDetail.fromJson, and
    /// sends the same "new purchase" message. It returns early when the key is missing or holds an
    /// empty string. The key is left in place, so calling this twice sends the purchase twice.
    /// </summary>
    public void resendPurchase(){
    	PurchasedDetail purchasedDetail=null;
    	if(!PlayerPrefs.HasKey(purchaseKey)){
    		return;
    	}
    	string purchaseString=PlayerPrefs.GetString(purchaseKey);
    	
    	if(purchaseString == null || purchaseString.Equals(string.Empty)){
    		return;
    	}
    	
    	purchasedDetail = PurchasedDetail.fromJson(MiniJSON.Json.Deserialize(purchaseString) as Dictionary<string, object>);
    	newPurchase(purchasedDetail.productId,purchasedDetail.purchaseLocation,purchasedDetail.purchaseTimeMillis);
    	purchasedDetail = null;
    }
    /// <summary>
    /// Wraps the item id, location and timestamp in a Purchase, serializes it with LitJson and
    /// sends it through Poller under "new purchase". Both savePurchase and resendPurchase use this
    /// one message format.
    /// </summary>
    public static void newPurchase(string itemId, string purchaseLocation,long purchaseTimeMillis){
		Poller.sendMesg("new purchase", LitJson.JsonMapper.ToJson( new Purchase(itemId,purchaseLocation,purchaseTimeMillis)));
	}
	/// <summary>
	/// The log line runs before the assignments, so it prints the old selection and the old session
	/// value. The new id goes to the field, the session and the dealer key. It also goes to the
	/// trial key only while isTrialDealer is set.
	/// </summary>
	public void setDealerAvatar(int dealerId){
		Debug.Log(selectedDealerAvatarId+" :in setDealerAvatar:"+sessionDetail.dealerAvtarId);
		selectedDealerAvatarId=dealerId;
		sessionDetail.dealerAvtarId=dealerId;
		updateDealerAvatar();
		PlayerPrefs.SetInt(dealerkey,dealerId);
		if(isTrialDealer){
			PlayerPrefs.SetInt(trialDealerKey,dealerId);
		} 
	}
	/// <summary>
	/// Overwrites selectedDealerAvatarId only when a saved choice exists; otherwise the current
	/// value is kept.
	/// </summary>
	public void getDealerAvatar(){
		if(!PlayerPrefs.HasKey(dealerkey)){
			return;
		}
		selectedDealerAvatarId=PlayerPrefs.GetInt(dealerkey);
	}
    /// <summary>
    /// A null guest is skipped, so the stored copy is left unchanged and is not replaced with an
    /// empty value.
    /// </summary>
    public void writeGuestObject(){
    	if(guest==null){
    		return;
    	}
    	PlayerPrefs.SetString(fileName,LitJson.JsonMapper.ToJson(guest));
    }
    /// <summary>
    /// Called by readGuestObject when the stored guest cannot be parsed, so a bad entry is not read
    /// again on the next start.
    /// </summary>
    private static void deleteGuest(){

    	
    	if(!PlayerPrefs.HasKey(fileName)){
    		return;
    	}
    	PlayerPrefs.DeleteKey(fileName);
    }
    /// <summary>
    /// Fills the static guest from PlayerPrefs. A missing key or a blank string leaves guest
    /// unchanged. If parsing throws, the error is logged, the entry is deleted and guest is not
    /// assigned.
    /// </summary>
    private static void readGuestObject(){
    	
    	if(!PlayerPrefs.HasKey(fileName)){
    		return;
    	}
    	
    	var guestString=PlayerPrefs.GetString(fileName);
    	if(guestString==null || guestString.Trim().Equals(string.Empty)){
    		return;
    	}
    	try{
    		guest=Guest.fromJson(MiniJSON.Json.Deserialize(guestString) as Dictionary<string, object>);
    	   
    		
    	}catch(System.Exception e){
    		Debug.Log("Exception in readGuestObject>>\n"+e);
    		deleteGuest();
    	}
    }
    
    
   
    
    /// <summary>
    /// Writes the whole notifications list as one JSON array under notificationKey;
    /// readNotifications reads it back.
    /// </summary>
    public static void persistNotifications(){
    	PlayerPrefs.SetString(notificationKey,LitJson.JsonMapper.ToJson(notifications));
    }
    /// <summary>
    /// Replaces the in-memory notifications with the stored array, using Notification.fromJson for
    /// each element. The list is cleared only after a non-blank string is found, so a missing or
    /// blank entry keeps the current list. isTrialPeriod is then recomputed from the rebuilt list.
    /// </summary>
    public static void readNotifications(){
    	string localNotifications=null;
       	if(!PlayerPrefs.HasKey(notificationKey)){
    		return;
    	}
    	localNotifications = PlayerPrefs.GetString(notificationKey);
    	if(localNotifications==null || localNotifications.Trim().Equals(string.Empty)){
    		return;
    	}
    	List<object> notificationList = MiniJSON.Json.Deserialize(localNotifications) as List<object>;
    	notifications.Clear();
    	for(int i=0;i<notificationList.Count;i++){
    		notifications.Add(Notification.fromJson(notificationList[i] as Dictionary<string,object>));
    	}
    	isTrialPeriod=checkForTrialPeriod();
    }
    /// <summary>
    /// Coroutine that waits for a store lookup request and, when it finishes without error, logs
    /// the trimmed response text.
    /// </summary>
    public IEnumerator checkVersion() {
        WWW itune = new WWW("http://itunes.apple.com/lookup?id=YOUR_APP_ID");
    
        yield return itune;
        if(itune.isDone){
	      	if (itune.error == null) {
	            Debug.Log(itune.text.Trim());
	        }
        }
    }
    /// <summary>
    /// The order matters: init loads assets and tables, the guest is then read into loginDetail,
    /// and defaultLogin runs last because it reads both guest and loginDetail.
    /// </summary>
    private void Start() {
        persistentPath=Application.persistentDataPath+"/";
       
        Input.multiTouchEnabled=false;
		init();
		readGuestAndInitLoginDetailOnStart();
        isVibrationSupported=SystemInfo.supportsVibration;
        
        FlurryEvent.startSession();
        GoogleIAB.init("YOUR_GOOGLE_PLAY_PUBLIC_KEY");
        
        commonBGTexture=commonLobbyBG;
        
        defaultLogin();

    }
    /// <summary>
    /// Replaces the shared background texture with the splash image. defaultLogin calls it after an
    /// automatic login has started.
    /// </summary>
    void loadSplashImage()
    {
        commonBGTexture=Resources.Load("TeenPatti/Splash/splash") as Texture2D;
    }
    /// <summary>
    /// A guest counts for auto-login only when it exists and is flagged logged in. Facebook as the
    /// last login type goes through loginWithFacebook. Any other type clears facebookId and uses
    /// the BRIVETO login. Without such a guest, the GUI switches to the Login screen.
    /// </summary>
    private void defaultLogin(){
    	if(guest!=null &&guest.isLoggedIn){
    		if(guest.lastLoginType.Equals(facebookLoginText)){
    			loginWithFacebook();
    		}else{
               // If no password is saved, the email is cleared so the BRIVETO login does not send
               // an email without a password.
               if(guest.password==null || guest.password.Trim().Equals(string.Empty)){
                    loginDetail.brivetoEmailId=null;
                }
    			loginDetail.facebookId=null;
    			loginInBRIVETOPoker();
    		}
    		loadSplashImage();
    	}else{
    		currentGUIMethod=new GUIMethod(Login);
    	}
    }
    /// <summary>
    /// Spawns the loading prefab only when nothing tagged "loading" exists, so repeated calls do
    /// not stack overlays. Each call still restarts the timer, so the five-second limit in Update
    /// counts from the latest call.
    /// </summary>
    public static void waitAnimation(){
    	loadingObject=(GameObject)Resources.Load("TeenPatti/Prefab/LoadingScreen");
    	if(GameObject.FindGameObjectWithTag("loading")==null){
    		Instantiate(loadingObject);
    	}
    	
    	startWaitAnim=DateTime.Now;
    	waitAnimRunning=true;
    }
    /// <summary>
    /// Does nothing unless the running flag is set; otherwise it destroys the object tagged
    /// "loading" and clears the flag.
    /// </summary>
    public static void stopWaitAnimation(){
    	if(!waitAnimRunning){
    		return;
    	}
    	Destroy(GameObject.FindGameObjectWithTag("loading"));
    	waitAnimRunning=false;
    }
     /// <summary>
     /// Saves the guest when the menu object is destroyed, so changes made during the session are
     /// kept for the next start.
     /// </summary>
     void OnDestroy(){
    	writeGuestObject();
	}
	
	/// <summary>
	/// Spawns the card-move prefab and passes the parameters to its CardMovingAnimation component,
	/// which does the motion; nothing is kept here.
	/// </summary>
	private void cardMoveAnim(int cardPosition,Texture2D card,int xPos,int yPos,int width,int height){
		GameObject cardAnim=(GameObject)Instantiate(Resources.Load("TeenPatti/Prefab/CardMove"));
		CardMovingAnimation cardMoveAnimation=cardAnim.gameObject.GetComponent<CardMovingAnimation>();
		cardMoveAnimation.InitValues(cardPosition,card,xPos,yPos,width,height);
		
	}
	
	/// <summary>
	/// Same pattern for coins: the CoinMoveAnim component on the new instance gets the start point,
	/// end point and texture.
	/// </summary>
	private void coinMoveAnim(int srcX,int srcY,int destX,int destY,Texture2D texture){
		GameObject coinAnim=(GameObject)Instantiate(Resources.Load("TeenPatti/Prefab/CoinMove"));
		CoinMoveAnim coinMovingAnimation=coinAnim.gameObject.GetComponent<CoinMoveAnim>();
		coinMovingAnimation.InitValues(srcX,srcY,destX,destY,texture);
		
	}
	
	/// <summary>
	/// Spawns a card-deal prefab and gives its CardDealingAnimation component the path, the size
	/// and the target seat.
	/// </summary>
	private void cardDealAnim(int srcX,int srcY,int destX,int destY,Texture2D texture,int width,int height,int seatNo){
		GameObject cardAnim=(GameObject)Instantiate(Resources.Load("TeenPatti/Prefab/CardDeal"));
		CardDealingAnimation cardDealingAnimation=cardAnim.gameObject.GetComponent<CardDealingAnimation>();
		cardDealingAnimation.InitValues(srcX,srcY,destX,destY,texture,width,height,seatNo);
		
	}
    /// <summary>
    /// Sets fixed pixel sizes on the scrollbars of the shared skins. Several thumbs copy the width
    /// or height of their track so the thumb fills the bar across. Two more skins are then created
    /// from code.
    /// </summary>
    private void initGUISkin() {
        avatarScrollBar.verticalSlider.fixedWidth = 62;
        avatarScrollBar.verticalSlider.fixedHeight = 400;
        avatarScrollBar.verticalSliderThumb.fixedWidth = 62;
        avatarScrollBar.verticalSliderThumb.fixedHeight = 122;

        avatarScrollBar.horizontalSlider.fixedWidth = 890;
        avatarScrollBar.horizontalSlider.fixedHeight = 28;
        avatarScrollBar.horizontalSliderThumb.fixedWidth = 164;
        avatarScrollBar.horizontalSliderThumb.fixedHeight = avatarScrollBar.horizontalSlider.fixedHeight;

        onlineFriendsSkin.verticalSlider.fixedWidth = 28;
        onlineFriendsSkin.verticalSlider.fixedHeight = 250;
        onlineFriendsSkin.verticalSliderThumb.fixedWidth = onlineFriendsSkin.verticalSlider.fixedWidth;
        onlineFriendsSkin.verticalSliderThumb.fixedHeight = 89;

        raiseBarSkin.verticalSlider.fixedWidth = 65;
        raiseBarSkin.verticalSlider.fixedHeight = 230;
        raiseBarSkin.verticalSliderThumb.fixedWidth = raiseBarSkin.verticalSlider.fixedWidth;
        raiseBarSkin.verticalSliderThumb.fixedHeight =76;


        chatAreaSkin.verticalSlider.fixedWidth = 26;
        chatAreaSkin.verticalSlider.fixedHeight = 73;
        chatAreaSkin.verticalSliderThumb.fixedWidth = chatAreaSkin.verticalSlider.fixedWidth;
        chatAreaSkin.verticalSliderThumb.fixedHeight =31;
        initGiftAndAccomplishmentScroll();
        initGreyScroll();
    }

    /// <summary>
    /// Creates a new GUISkin at runtime with the leaderboard bar textures and the same 62x400 track
    /// and 62x122 thumb used for the avatar scroll.
    /// </summary>
    private void initGiftAndAccomplishmentScroll() {
        giftAndAccomplishmentScroll = ScriptableObject.CreateInstance<GUISkin>();
        giftAndAccomplishmentScroll.verticalSlider.normal.background = Resources.Load("ScrollBar/barLeaderBoard") as Texture2D;
        giftAndAccomplishmentScroll.verticalSliderThumb.normal.background = Resources.Load("ScrollBar/thumbLeaderboard") as Texture2D;
        giftAndAccomplishmentScroll.verticalSlider.fixedWidth = 62;
        giftAndAccomplishmentScroll.verticalSlider.fixedHeight = 400;
        giftAndAccomplishmentScroll.verticalSliderThumb.fixedWidth = 62;
        giftAndAccomplishmentScroll.verticalSliderThumb.fixedHeight = 122;
    }
    /// <summary>
    /// Creates the grey scroll skin with a 47-pixel-wide track and a thumb of the same width.
    /// </summary>
    private void initGreyScroll() {
        greyScroll = ScriptableObject.CreateInstance<GUISkin>();
        greyScroll.verticalSlider.normal.background = Resources.Load("ScrollBar/slider") as Texture2D;
        greyScroll.verticalSliderThumb.normal.background = Resources.Load("ScrollBar/sliderThumb") as Texture2D;
        greyScroll.verticalSlider.fixedWidth = 47;
        greyScroll.verticalSlider.fixedHeight = 411;
        greyScroll.verticalSliderThumb.fixedWidth = 47;
        greyScroll.verticalSliderThumb.fixedHeight = 121;
    }
    // ------ Dealer Avatar and Poker Face Data:
    public static string getDealerAvatarGender(int dealerId) {
        if (dealerId < femaleDealerName.Length) {
            return "F";
        } else {
            return "M";
        }

    }
	/// <summary>
	/// The counter i is shared by both loops, so male ids continue where the female ids end. When
	/// both lists are null, 3 female and 2 male names give female ids 0-2 and male ids 3-4. The
	/// first dealer of each list, id 0 and id 3 here, starts out free. Each list is built only
	/// while it is still null.
	/// </summary>
	private void initDealerAvtar(){
		int i=0;
		if(dealerList==null){
			dealerList=new List<Dealer>();
			for(;i<femaleDealerName.Length;i++){
				Dealer d=new Dealer(i, femaleDealerName[i],99,false,false,false);
				if(i==0){
					d.isFree=true;
				}
				dealerList.Add(d);
			}
		}
		if(maleDealerList==null){
			maleDealerList=new List<Dealer>();
			for(;i<dealerList.Count+maleDealerName.Length;i++){
				Dealer d=new Dealer(i,maleDealerName[i-dealerList.Count],99,false,false,true);
				if(i==femaleDealerName.Length){
					d.isFree=true;
				}
				maleDealerList.Add(d);
			}
		}
	}
	
	/// <summary>
	/// Asks the server for the remaining bonus time; the reply is handled outside this method.
	/// </summary>
	public void getBonusTime(){
		Poller.sendMesg("get bonus time left", null);
	}
	
	/// <summary>
	/// Marks every dealer whose id is in the session's purchased list as purchased and no longer
	/// free, in both lists. setDealerAvatar is called only when the local choice differs from the
	/// session's, so the stored key is written only on a change. The player's face is then
	/// refreshed.
	/// </summary>
	public void updateDealerAvtarList(){
		getBonusTime();
		foreach(Dealer dealer in maleDealerList){
			if(sessionDetail.avtarsPurchased.Contains(dealer.dealerId)){
				dealer.isFree=false;
				dealer.isPurchased=true;
			}
		}
		foreach(Dealer dealer in dealerList){
			if(sessionDetail.avtarsPurchased.Contains(dealer.dealerId)){
				dealer.isFree=false;
				dealer.isPurchased=true;
			}
		}
		if(selectedDealerAvatarId!=sessionDetail.dealerAvtarId){
			setDealerAvatar(sessionDetail.dealerAvtarId);
		}
		updateDefaultPokerFace();
        string accessToken=getAccessToken();
	}
	/// <summary>
	/// -2 selects the bundled default picture and -1 starts loading the Facebook picture. Any other
	/// id maps to a bundled face through getPlayerFace.
	/// </summary>
	public void updateDefaultPokerFace(){
		if(sessionDetail.playerAvtarId== -2){
			defaultPlayerProfile=Resources.Load("TeenPatti/Lobby/ProfilePic") as Texture2D;
			playerProfileImage=defaultPlayerProfile;
		}else if(sessionDetail.playerAvtarId == -1){
			StartCoroutine(loadPlayerProfileImage());
		}else{
			playerProfileImage=getPlayerFace(sessionDetail.playerAvtarId);
		}
	}
	/// <summary>
	/// Only the last digit picks the face, so ids 3 and 13 both load face 3.
	/// </summary>
	public static Texture2D getPlayerFace(int avatarId){
		return Resources.Load(teenPattiFacesPath+(avatarId%10)) as Texture2D;
	}
	/// <summary>
	/// Shows the bundled Facebook placeholder at once and then, if a Facebook id is set, downloads
	/// the real picture. On a download error the placeholder stays. A 0x0 texture is created
	/// because LoadImage resizes it to the image.
	/// </summary>
	private IEnumerator loadPlayerProfileImage(){
		playerProfileImage=Resources.Load(teenPattiFacesPath+"avatar-fb") as Texture2D;
		if(loginDetail.facebookId!=null && loginDetail.facebookId.Trim()!=string.Empty){
			WWW www=new WWW(getFBProfilePicURL(loginDetail.facebookId));
			yield return www;
			if(www.error!=null){
				yield break;
			}
			if(www.isDone){
				Texture2D t=new Texture2D(0, 0);
				t.LoadImage(www.bytes);
				playerProfileImage=t;
				Debug.Log("loadPlayerProfileImage : 2");
			}
		}
	}
	
    // -------- Execution Start
    //--------------CommonFxn----------------------
    private static void readGuestAndInitLoginDetailOnStart(){
    	// Guest must be read first. Without a stored guest, loginDetail holds only the public key.
    	// Otherwise it also carries the guest's name, user id, email and password.
    	readGuestObject();
		if(guest==null){
			loginDetail=new LoginDetail(null,null,publicKey,null,null,null,null);
		}else{
			loginDetail=new LoginDetail(null,guest.name,publicKey,null,guest.userId,guest.emailId,guest.password);
		}
    }
    /// <summary>
    /// Loads sounds, textures, phrases, the saved dealer choice and the notifications, then builds
    /// the dealers, gifts and GUI skins before the per-table arrays and label tables are set.
    /// </summary>
    private void init(){
    	Sound.loadSoundClips();
    	initTextureForRenderingColor();
    	PhraseCategory.initialize();
    	getDealerAvatar();
    	readNotifications();
    	initDealerAvtar();
    	LoadTexturesFromResources();

         initializeGifts();
    	initGUISkin();
    	
    	// One flag per animated card: ten for player cards and five for the community cards.
    	cardAnimStarted=new bool[10];
    	communityCardsAnimCompleted=new bool[5];
    	scrollBarHeight=400;
    	playerChatOutPut=new ArrayList();
    	dealerChatOutput=new ArrayList();
    	tableTypes=new string[]{"play now","texas holdem","sit n go","type 4","type 5","type 6","type 7","type 8"};
    	texasHoldemBtnLabel=new string[]{"Table","Boot/Min Buy In","Bet/Pot Limit","Players","Refresh","Join Table"};
    	tournamentBtnLabel=new string[]{"Table","Boot/Min Buy In","Fee","Players","Refresh","Join Table"};
    	
    	// The position in this array matches noviceName: the loop below pairs noviceName[i] with
    	// descriptions[i]. The array must have at least as many entries as noviceName.
    	string[] descriptions=new string[]{
    		"First hand Won.",
            "3 wins in a row.",
            "5 wins in a row.",
            "10 wins in a row.",
            "Total 100 Hands won.",
            "Total 500 Hands won.",
            "Total 1000 Hands won.",
            "100K winnings in a session.",
            "500K winnings in a session.",
            "1M Winnings in a session.",
            "Win with Color.",
            "Win with Trio.",
            "Win with Sequence.",
            "Win With Color Sequence.",
            "Win with Pair.",
            "Win with Ace High.",
            "Win with Ace, 2, 3.",
            "Win with Ace,King,Queen. (Picture Perfect)",
            "Win with 3 Aces. (Triple Top)",
            "Win with 3 Kings. (3 Kings)",
            "Win with 3 Queens. (3 Pretty Ladies)",
            "10K win single hand.",
            "50K win single hand.",
            "100K win single hand.",
            "Send 50 Chip Gifts.",
            "Collects 50 chip Gifts.",
            "Add 5 friends. ",
            "Add 25 friends. ",
            "Add 50 friends. (Social Bee)",
            "Win with 0 chips in hand. (Bazigaar)",
            "Win when everybody packs. (Last Man Standing)",
            "Win with a bluff. (Bluffmaster)",
            "Play Quick Play 50 times.(Quick Gun)",
            "Win a Tournament.",
            "Win 5 Tournaments.",
            "Make an In-App Purchase. (Big Spender)"
    	};
    	
    	// Dictionary.Add throws on a repeated key, so each noviceName entry must be unique.
    	accomplishmentsName=new Dictionary<string,string>();
    	for(int i=0;i<noviceName.Length;i++){
    		accomplishmentsName.Add(noviceName[i],descriptions[i]);
    	}
    	DealerPosition.initDealerPosition();
    }
    // Update is called every once per frame    
    void Update() {
    	// Closes the loading overlay once it has been up for more than five seconds, even if no
    	// caller stops it.
    	if(waitAnimRunning){
    		if((DateTime.Now-startWaitAnim).TotalSeconds>5){
    			stopWaitAnimation();
    		}
    	}
    	if(gameWon!=null){
    		playWinAnimation();
    	}
    	// While the game-play screen is drawn, timeRemaining holds the milliseconds left until
    	// gameState.timeInterval. It turns negative once that moment has passed.
    	if(currentGUIMethod==new GUIMethod(CreateGamePlayUI)){
    		gameState.timeRemaining=(float)((gameState.timeInterval-DateTime.Now).TotalMilliseconds);
    	}
    }
    public void drawOnlineFriends(Dictionary<String, OnlineFriend> onlineBuddies){
	}
	/// <summary>
	/// Draws the black patch once at the scaled spot, then drops the GUI scale for the 13 strips.
	/// Each strip is drawn 20 pixels lower than the last, from yPos+20 to yPos+260, and turned 180
	/// degrees about its half-size point. GUI.matrix is saved and restored each pass so the turns
	/// do not add up, and setGUIScale restores the scale at the end.
	/// </summary>
	public void drawOnlineFriendsBG(int xPos,int yPos,int width,int height){
		int step=20;
		int loopCount=13;
		int rotateAngle=180;
		GUI.DrawTexture(ScaleRect.scaledRect(xPos,yPos,blackPatch.width,blackPatch.height),blackPatch);
		reSetGUIScale();
		for(int i=0;i<loopCount;i++){
			int y=step+step*i;
			GUI.BeginGroup(ScaleRect.scaledRectangle(xPos,yPos+y,blackPatch.width,blackPatch.height));
			Rect circlePoint=ScaleRect.scaledRectangle(0,0,blackPatch.width/2,blackPatch.height/2);
			Vector2 circle=new Vector2(circlePoint.width,circlePoint.height);
			Matrix4x4 storeRotMatrix=GUI.matrix;
			GUIUtility.RotateAroundPivot(rotateAngle, circle);
			GUI.DrawTexture(ScaleRect.scaledRectangle(0,0,blackPatch.width,blackPatch.height),blackPatch);
			GUI.matrix=storeRotMatrix;
			GUI.EndGroup();
		}
		setGUIScale();
	}
	/// <summary>
	/// Sizes a three-part background to the measured text. Example: box width 200, text width 260,
	/// left cap width 20 gives a middle of 240, and xPos moves left by 20 so the middle stays
	/// centered on the box. The left cap is drawn before xPos, the right cap after the middle, and
	/// yPos is shifted to center the caps on the text height.
	/// </summary>
	private void drawTextBGEffect(float xPos,float yPos,int width,int height,string titleText,GUIStyle style){
		Vector2 titleSize=style.CalcSize(new GUIContent(getString(titleText,preferedLanguage)));
		
		float middleHeight=textBGEffectL.height;
		float middleWidth=titleSize.x-textBGEffectL.width;
		yPos+=(titleSize.y-middleHeight)/2;
		xPos-=(middleWidth-width)/2;
		GUI.DrawTexture(ScaleRect.scaledRect(xPos-textBGEffectL.width,yPos,textBGEffectL.width,middleHeight),textBGEffectL);
		GUI.DrawTexture(ScaleRect.scaledRect(xPos,yPos,middleWidth,middleHeight),textBGEffectM);
		GUI.DrawTexture(ScaleRect.scaledRect(xPos+middleWidth,yPos,textBGEffectR.width,middleHeight),textBGEffectR);
	}
	/// <summary>
	/// This changes the shared commonButtonStyle and leaves it with this font size, no background,
	/// centered text and white color. Four black copies offset by one pixel diagonally draw the
	/// outline, and the white label is drawn last so it sits on top.
	/// </summary>
	private void drawTitleTextWithBGEffect(int fontSize,int xPos,int yPos,int width,int height,string titleText){
		commonButtonStyle.fontSize=fontSize;
		commonButtonStyle.normal.background=null;
		commonButtonStyle.normal.textColor=Color.black;
		commonButtonStyle.alignment=TextAnchor.MiddleCenter;
		drawTextBGEffect(xPos,yPos,width,height,titleText,commonButtonStyle);
		GUI.Label(ScaleRect.scaledRect(xPos-1,yPos-1,width,height),getString(titleText,preferedLanguage),commonButtonStyle);
		GUI.Label(ScaleRect.scaledRect(xPos-1,yPos+1,width,height),getString(titleText,preferedLanguage),commonButtonStyle);
		GUI.Label(ScaleRect.scaledRect(xPos+1,yPos-1,width,height),getString(titleText,preferedLanguage),commonButtonStyle);
		GUI.Label(ScaleRect.scaledRect(xPos+1,yPos+1,width,height),getString(titleText,preferedLanguage),commonButtonStyle);
		commonButtonStyle.normal.textColor=Color.white;
		GUI.Label(ScaleRect.scaledRect(xPos,yPos,width,height),getString(titleText,preferedLanguage),commonButtonStyle);
	}
}
