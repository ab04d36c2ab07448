/*
 * Configures and draws a swipe carousel for one of three screens: city selection, achievements or
 * avatar selection. A load method sets the shared item sizes and sizes SwipeControl to the number
 * of swipe items. It then calls SwipeManager.initManager and loads one texture per item into
 * static lists. Each item draws itself in OnGUI at the x position SwipeManager gave its transform,
 * using its name as its index, and the centred item uses its large texture. All this state is
 * static, so every item shares the textures, the style and the current screen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SwipeSettingGUI : MonoBehaviour {

	public static SwipeScreen swipeScreen;
	private Transform mytransform;
	private int index;
	private static List<Texture2D> textures;
	private static List<Texture2D> largeTextures;
	private static Texture2D playerProfileImage;
	public static int objectWidth = 168;
	public static int objectHeight = 233;
	public static int objectWidthLarge = 225;
	public static int gapBtwObjects;

	static string pathSmallImage;
	static string pathLargeImage;
	private static GUIStyle style;
	private static Texture2D iconBG;
	private static Texture2D shadowLabel;
	private static Texture2D lockImage;
	public static string[] achievementHeading;
	private static int xDistanceFromBorder;
	private static bool isLoading;

	public static void loadCitySelectionResources(){
		swipeScreen = SwipeScreen.CITY_SELECTION;
		xDistanceFromBorder = 0;
		// There must be no more items than these twelve names, since each item looks up its name
		// by index.
		string[] arrayCityNamesFilter = new string[]{"Ahmedabad","Bangalore","Chennai","Cochin","Delhi",
			"Goa","Hyderabad","Indore","Jaipur","Kolkata","Lucknow","Mumbai"};
		SwipeSettingGUI.objectWidth = 269;
		SwipeSettingGUI.objectHeight = 240;
		SwipeSettingGUI.objectWidthLarge = 342;
		SwipeSettingGUI.gapBtwObjects = 0;
		// NumberOfLevel comes from the swipe items, so they must be created before any load method
		// runs.
		SwipeControl.SharedInstance.NumberOfLevel = SwipeManager.swipeInstance.obj.Length;
		SwipeManager.initManager(new Rect(0,170,Screen.width,objectHeight));
		Debug.Log("inside load loadCitySelectionResources");
		pathSmallImage = "TeenPatti/City/BlackBox/";
		pathLargeImage = "TeenPatti/City/ColorBox/";
		textures = new List<Texture2D>();
		largeTextures = new List<Texture2D>();
		for (int i = 0; i < SwipeControl.SharedInstance.NumberOfLevel; i++){
			textures.Add(Resources.Load(pathSmallImage + arrayCityNamesFilter[i] + "_City_BW") as Texture2D);
			largeTextures.Add(Resources.Load(pathLargeImage + arrayCityNamesFilter[i] + "_Color_box") as Texture2D);
		}
	}

	public static void loadAchievements(){
		swipeScreen = SwipeScreen.ACHIEVEMENTS;
		xDistanceFromBorder = 25;

		SwipeSettingGUI.objectWidth = 220;
		SwipeSettingGUI.objectHeight = 220;
		SwipeSettingGUI.objectWidthLarge = 220;
		SwipeSettingGUI.gapBtwObjects = 0;
		SwipeControl.SharedInstance.NumberOfLevel = SwipeManager.swipeInstance.obj.Length;
		SwipeManager.initManager(new Rect(0,200,Screen.width,objectHeight));
		pathSmallImage = "TeenPatti/Achievements/Achievement_Icons/";
		textures = new List<Texture2D>();
		for (int i = 0; i < SwipeControl.SharedInstance.NumberOfLevel; i++){
			// Icons are looked up by achievement name, and each item's heading in OnGUI comes from
			// achievementHeading at the same index.
			textures.Add(Resources.Load(pathSmallImage + BRIVETO_MainMenu.noviceName[i]) as Texture2D);
		}

		iconBG = Resources.Load("TeenPatti/AchievementSwipe/BackGround_Orange") as Texture2D;
		shadowLabel = Resources.Load("TeenPatti/AchievementSwipe/shadow") as Texture2D;
		lockImage = Resources.Load("TeenPatti/AchievementSwipe/Lock") as Texture2D;
		style = GUIStyle.none;
		style.font = Resources.Load("Fonts/Charcoal") as Font;
		style.fontSize = 24;
		style.normal.textColor = Color.white;


		achievementHeading = new string[]{
			"FIRST HAND WON",
			"3 WINS IN A ROW",
			"5 WINS IN A ROW",
			"10 WINS IN A ROW",
			"TOTAL 100 HANDS WON",
			"TOTAL 500 HANDS WON",
			"TOTAL 1000 HANDS WON",
			"100K WINNING IN A SEASON",
			"500K WINNING IN A SEASON",
			"1M WINNING IN A SEASON",
			"WIN WITH COLOR",
			"WIN WITH TRIO",
			"WIN WITH SEQUENCE",
			"WIN WITH COLOR SEQUENCE",
			"WIN WITH PAIR",
			"WIN WITH ACE HIGH",
			"WIN WITH ACE,2,3",
			"WIN WITH ACE,KING,QUEEN",
			"WIN WITH 3 ACES",
			"WIN WITH 3 KINGS",
			"WIN WITH 3 QUEENS",
			"10K WIN SINGLE HAND",
			"50K WIN SINGLE HAND",
			"100K WIN SINGLE HAND",
			"SEND 50 GIFTS",
			"RECIEVE 50 GIFTS",
			"ADD 5 FRIENDS",
			"ADD 25 FRIENDS",
			"ADD 50 FRIENDS",
			"WIN WITH 0 CHIPS IN HAND",
			"WIN WHEN EVERYBODY PACKS",
			"WIN WITH A BLUFF",
			"QUICK PLAY 50 TIMES",
			"WIN A TOURNAMENT",
			"WIN 5 TOURNAMENT",
			"IN-APP PURCHASE"};
	}

	public static void loadAvatarSelectionResources(){
		xDistanceFromBorder = 0;
		SwipeSettingGUI.objectWidth = 168;
		SwipeSettingGUI.objectHeight = 233;
		SwipeSettingGUI.objectWidthLarge = 225;
		SwipeSettingGUI.gapBtwObjects = 0;
		swipeScreen = SwipeScreen.AVATAR_SELECTION;
		SwipeControl.SharedInstance.NumberOfLevel = SwipeManager.swipeInstance.obj.Length;
		SwipeManager.initManager(new Rect(0,140,Screen.width,objectHeight));
		// Each texture name is the path plus the index, such as Avatar_Silver_Card03 for item 3.
		// With a logged-in account, the last item uses the _FB suffix instead.
		pathSmallImage = "TeenPatti/PlayerAvatar/Avatar_Silver_Card0";
		pathLargeImage = "TeenPatti/PlayerAvatar/Avatar_Gold_Card0";
		textures = new List<Texture2D>();
		largeTextures = new List<Texture2D>();
		for (int i = 0; i < SwipeControl.SharedInstance.NumberOfLevel; i++){
			string tempString = i.ToString();
			if(BRIVETO_MainMenu.isFBLogin() && i == SwipeControl.SharedInstance.NumberOfLevel - 1) {
				tempString = "_FB";
			}
			textures.Add(Resources.Load(pathSmallImage + tempString) as Texture2D);
			largeTextures.Add(Resources.Load(pathLargeImage + tempString) as Texture2D);
		}


		if(BRIVETO_MainMenu.isFBLogin()) {
			// Setting isLoading to false lets the first avatar OnGUI call start loading the
			// profile picture.
			isLoading = false;
			style = GUIStyle.none;
			style.font = Resources.Load("Fonts/Charcoal") as Font;
			style.alignment = TextAnchor.MiddleCenter;
			style.fontSize = 24;
			style.normal.textColor = Color.black;
		}
	}


	void Start () {
		mytransform=transform;
		// The index comes from the item's name, which SwipeElement set to its position.
		index=int.Parse(mytransform.name);
	}

	void OnDestroy() {
		// Clearing the lists here affects every item, since they are static.
		largeTextures = null;
		textures = null;
		iconBG = null;
		shadowLabel = null;
		lockImage = null;
	}

	public void OnGUI() {
		GUI.depth = -1;
		BRIVETO_MainMenu.setGUIScale();
		// Every item draws in its own OnGUI, and item 0 also paints the full-screen background
		// while the exit pop-up is shown.
		if(BRIVETO_MainMenu.isExitGamePopUp){
			if(index==0)
				GUI.DrawTexture(new Rect(0,0,BRIVETO_MainMenu.SCREEN_WIDTH,BRIVETO_MainMenu.SCREEN_HEIGHT), BRIVETO_MainMenu.commonBGTexture);
		}
		Texture2D texture = null;
		texture = textures[index];

		int xOffset = 15;
		// The group insets drawing by xDistanceFromBorder on each side and shifts item x positions
		// by the same amount. Achievements use 25, and the other screens use 0.
		GUI.BeginGroup(new Rect(xDistanceFromBorder, 0, BRIVETO_MainMenu.SCREEN_WIDTH - xDistanceFromBorder * 2, BRIVETO_MainMenu.SCREEN_HEIGHT));

		switch(swipeScreen) {
		case SwipeScreen.CITY_SELECTION:
			if(index == SwipeControl.centerValue) {
				texture = largeTextures[index];
			}
			// The texture is centred vertically on the row: a 300-high texture over a 240-high row
			// starts 30 pixels above mouseRect.y.
			GUI.DrawTexture(new Rect(mytransform.position.x,SwipeControl.SharedInstance.mouseRect.y - (texture.height - objectHeight) / 2,texture.width,texture.height),texture);
			break;
		case SwipeScreen.AVATAR_SELECTION:
			if(!isLoading) {
				StartCoroutine(loadPlayerProfileImage());
			}
			if(index == SwipeControl.centerValue) {
				texture = largeTextures[index];
			}
			GUI.DrawTexture(new Rect(mytransform.position.x,SwipeControl.SharedInstance.mouseRect.y - (texture.height - objectHeight) / 2,texture.width,texture.height),texture);
			// With a logged-in account, the last item shows the profile picture inset 15 pixels on
			// every side, or a text label while there is no picture.
			if(BRIVETO_MainMenu.isFBLogin() && index == SwipeControl.SharedInstance.NumberOfLevel - 1) {
				if(playerProfileImage == null) {
					GUI.Label(new Rect(mytransform.position.x,SwipeControl.SharedInstance.mouseRect.y - (texture.height - objectHeight) / 2,texture.width,texture.height),"Use\nFacebook\nImage",style);
				} else {
					GUI.DrawTexture(new Rect(mytransform.position.x + xOffset,SwipeControl.SharedInstance.mouseRect.y - (texture.height - objectHeight) / 2 + xOffset,texture.width - xOffset * 2,texture.height - xOffset * 2),playerProfileImage);
				}
			}
			break;
		case SwipeScreen.ACHIEVEMENTS:
			float tempXPos = mytransform.position.x;
			float tempYPos = SwipeControl.SharedInstance.mouseRect.y;
			float tempWidth = texture.width;
			float tempHeight = texture.height;
			style.fontSize = 24;
			style.alignment = TextAnchor.LowerCenter;
			style.wordWrap = true;
			// The heading sits above the icon: its rect ends 20 pixels above the icon's top, with
			// the text aligned to the bottom.
			GUI.Label(new Rect(tempXPos ,tempYPos - tempHeight - 20 ,tempWidth,tempHeight),achievementHeading[index],style);
			GUI.DrawTexture(new Rect(tempXPos - (iconBG.width - tempWidth) / 2f,tempYPos + (iconBG.height - tempHeight ) / 2f,iconBG.width,iconBG.height),iconBG);
			GUI.DrawTexture(new Rect(tempXPos,tempYPos,tempWidth,tempHeight),texture);
			// A lock is drawn over icons whose index is missing from accomplishments.novice.
			if(!Poller.brivetoMainMenu.accomplishments.novice.Contains(index)) {
				GUI.DrawTexture(new Rect(tempXPos - (lockImage.width - tempWidth) / 2f,tempYPos + (lockImage.height - tempHeight ) / 2f,lockImage.width,lockImage.height),lockImage);
			}
			// The name plate is centred under the icon horizontally and starts 25 pixels above the
			// icon's bottom edge.
			tempXPos -= (shadowLabel.width - tempWidth) / 2f;
			tempYPos = tempYPos + tempHeight - 25;
			GUI.DrawTexture(new Rect(tempXPos,tempYPos,shadowLabel.width,shadowLabel.height),shadowLabel);
			style.alignment = TextAnchor.UpperCenter;
			style.fontSize = 16;
			GUI.Label(new Rect(tempXPos ,tempYPos + 15 ,shadowLabel.width,shadowLabel.height),BRIVETO_MainMenu.accomplishmentsName[BRIVETO_MainMenu.noviceName[index]],style);
			// wordWrap is switched off again because the style is shared with the other screens.
			style.wordWrap = false;
			break;
		}
		GUI.EndGroup();
	}

	private IEnumerator loadPlayerProfileImage () {
		// The placeholder shows until the download finishes. isLoading is set at once, so later
		// OnGUI calls don't start another load.
		playerProfileImage = Resources.Load(pathLargeImage + "_FB_PlaceHolder") as Texture2D;
		isLoading = true;
		// Without an account id nothing is downloaded and isLoading stays true, so the placeholder
		// remains.
		if(!string.IsNullOrEmpty(BRIVETO_MainMenu.loginDetail.facebookId)) {
			WWW loader = new WWW(BRIVETO_MainMenu.getFBProfilePicURL(BRIVETO_MainMenu.loginDetail.facebookId, 225, 313));
			yield return loader; 

			if(loader.error != null) {
				// An error clears isLoading, so the next OnGUI call tries again.
				isLoading = false;
			} else if(loader.isDone) {
				// LoadImage resizes the empty texture to fit the downloaded image.
				playerProfileImage = new Texture2D(0, 0);
				playerProfileImage.LoadImage(loader.bytes);
			}
		}
	}
}
