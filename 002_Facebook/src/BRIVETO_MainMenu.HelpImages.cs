using UnityEngine;

public partial class BRIVETO_MainMenu : MonoBehaviour
{
	#region RESOURCE_PATHS

	private const string TABLE_LIST_PATH = "TeenPatti/TableList/";
	private const string ONLINE_FRIENDS_PATH = "TeenPatti/OnlineFriends/";
	private const string IN_GAME_POP_UP_PATH = "TeenPatti/InGame/";
	private const string TAKE_SEAT_PATH = "TeenPatti/TakeSeatPopUp/";
	private const string DAILY_BONUS_PATH = "TeenPatti/DailyBonus/";
	private const string PLAYER_PROFILE_PATH = "TeenPatti/PlayerProfile/";
	private const string LOBBY_PATH = "TeenPatti/Lobby/";
	private const string INVITE_TO_PLAY_PATH = "TeenPatti/InviteToPlay/";
	private const string SOCIAL_PATH = "TeenPatti/Social/";
	private const string LOGIN_IN_PATH = "TeenPatti/Login/";
	private const string MISCELLANEOUS_PATH = "TeenPatti/Miscellaneous/";
	private const string COMMON_POP_UP_PATH = "TeenPatti/CommonPopUp/";

	#endregion RESOURCE_PATHS

	#region HELP_TEXT

	private Texture2D midaTixPopUpBG;

	/// <summary>
	/// Loads the textures drawHelpText draws once each time the help screen opens, after unloading those
	/// of the screen it is opened from, so that screen finds its own unloaded and loads them again.
	/// </summary>
	private void loadMidaTixImages()
	{
		if (midaTixPopUpBG != null)
			return;
		unloadAllImages();
		midaTixPopUpBG = Resources.Load("TeenPatti/HelpText/midaTixPopUpBG") as Texture2D;
		titleText = Resources.Load(ONLINE_FRIENDS_PATH + "RedStrip") as Texture2D;
		whiteBoard = Resources.Load(ONLINE_FRIENDS_PATH + "OnlineFriends") as Texture2D;
		heading = Resources.Load(SOCIAL_PATH + "TopBorder") as Texture2D;
		rowBG = Resources.Load(SOCIAL_PATH + "NameBoard") as Texture2D;
		leaderboardTitleInfoBG = Resources.Load("TeenPatti/HelpText/cards_rank") as Texture2D;
	}

	#endregion HELP_TEXT
}
