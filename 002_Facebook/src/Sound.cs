/*
 * Static sound interface backed by three AudioSources that Start adds to this GameObject. sound
 * plays one effect at a time, including the looping heartbeat. concurrentSound carries the win
 * celebration and the looping tick-tock, so they can overlap with effects. backgroundMusic holds
 * the in-game music. Clips stay null until loadSoundClips runs after Start. Each play method
 * returns quietly if its source does not exist yet, and playback happens only when Setting.sound
 * is on. stop clears the effect source and decides from the current GUI screen whether to stop the
 * other two.
 */
using UnityEngine;

public class Sound : MonoBehaviour
{
	/// <summary>
	/// Assigning a new clip here replaces whatever effect was playing, so effects on this source
	/// never overlap.
	/// </summary>
	static AudioSource sound;
	static AudioSource backgroundMusic;
	/// <summary>
	/// Kept separate so the celebration and the ticking survive the clip changes and the stop calls
	/// made on sound.
	/// </summary>
	static AudioSource concurrentSound;

	static AudioClip heartBeat;
	static AudioClip gameTypeSelection;
	static AudioClip cardDealing;
	static AudioClip ingameRequest;
	static AudioClip settingOnOff;
	static AudioClip commonButtonClick;
	static AudioClip closeButtonClick;
	static AudioClip levelClreared;
	static AudioClip newAchievement;
	static AudioClip chipsMoveAnimation;
	static AudioClip bonusAdded;
	static AudioClip cardSeen;
	static AudioClip chaalSound;
	static AudioClip doubleSound;
	static AudioClip seatLeft;
	static AudioClip tickTock;
	static AudioClip packed;
	static AudioClip winCelebration;
	static AudioClip ingameMusic;
	static AudioClip ingameActionClick;
	/// <summary>
	/// Set true once the heartbeat starts. playSound and stop reset it to false.
	/// </summary>
	static bool playOnce;

	/// <summary>
	/// The statics point at the sources of the Sound instance that started most recently.
	/// </summary>
	void Start ()
	{
		sound = gameObject.AddComponent<AudioSource> ();
		concurrentSound = gameObject.AddComponent<AudioSource> ();
		backgroundMusic = gameObject.AddComponent<AudioSource> ();
	}

	/// <summary>
	/// Returns early before Start has created the sources, so calling it too early leaves every
	/// clip null.
	/// </summary>
	public static void loadSoundClips ()
	{
		if (sound == null)
			return;
		heartBeat =  Resources.Load ("Sound/Heart_Beat")as AudioClip;
		cardDealing =  Resources.Load ("Sound/Card_Distribution") as AudioClip;
		gameTypeSelection =  Resources.Load ("Sound/Game_Type_Selection") as AudioClip;
		ingameRequest = Resources.Load ("Sound/Request") as AudioClip;
		settingOnOff = Resources.Load ("Sound/Setting_Small") as AudioClip;
		commonButtonClick = Resources.Load ("Sound/Common_Click") as AudioClip;
		closeButtonClick = Resources.Load ("Sound/Close_Button") as AudioClip;
		levelClreared = Resources.Load ("Sound/Level_Cleared") as AudioClip;
		newAchievement = Resources.Load ("Sound/Achievement") as AudioClip;
		chipsMoveAnimation = Resources.Load ("Sound/Chips Animation")as AudioClip;
		bonusAdded = Resources.Load ("Sound/Bonus_Added") as AudioClip;
		cardSeen = Resources.Load ("Sound/Card_Seen") as AudioClip;
		chaalSound = Resources.Load ("Sound/chaal") as AudioClip;
		tickTock = Resources.Load ("Sound/clock click") as AudioClip;
		doubleSound = Resources.Load("Sound/double") as AudioClip;
		seatLeft = Resources.Load("Sound/seat_left") as AudioClip;
		packed = Resources.Load("Sound/packed") as AudioClip;
		ingameActionClick = Resources.Load("Sound/ingameAction") as AudioClip;
		winCelebration = Resources.Load("Sound/win") as AudioClip;
		ingameMusic= Resources.Load("Sound/Ingame_Music") as AudioClip;
	}

	public static void unLoadSoundClips ()
	{
	}

	/// <summary>
	/// Callers set clip and loop first. With sound turned off, the clip stays assigned but does not
	/// play.
	/// </summary>
	static void playSound ()
	{
		playOnce=false;
		if (Setting.sound)
			sound.Play ();
	}

	public static void playPacked ()
	{
		if (sound == null)
			return;
		sound.loop = false;
		sound.clip = packed;
		playSound ();
	}

	public static void playSeatLeft ()
	{
		if (sound == null)
			return;
		sound.loop = false;
		sound.clip = seatLeft;
		playSound ();
	}

	public static void playChaal ()
	{
		if (sound == null)
			return;
		sound.loop = false;
		sound.clip = chaalSound;
		playSound ();
	}

	/// <summary>
	/// Played on the concurrent source so it is not cut off by the next effect. stop never halts
	/// this clip.
	/// </summary>
	public static void playWinCelebration ()
	{
		if (concurrentSound == null)
			return;
		concurrentSound.loop = false;
		concurrentSound.clip = winCelebration;
		if (Setting.sound)
			concurrentSound.Play ();
	}
	
	/// <summary>
	/// Looping at 35% volume on its own source, so effects and ticking do not interrupt it.
	/// </summary>
	public static void playIngameMusic ()
	{
		if (backgroundMusic == null)
			return;
		backgroundMusic.volume=0.35f;
		backgroundMusic.loop = true;
		backgroundMusic.clip = ingameMusic;
		if (Setting.sound)
			backgroundMusic.Play ();
	}
	

	public static void playDouble ()
	{
		if (sound == null)
			return;
		sound.loop = false;
		sound.clip = doubleSound;
		playSound ();
	}

	public static void playIngameRequest ()
	{
		if (sound == null)
			return;
		sound.loop = false;
		sound.clip = ingameRequest;
		playSound ();
	}

	public static void playCardsSeen ()
	{
		if (sound == null)
			return;
		sound.loop = false;
		sound.clip = cardSeen;
		playSound ();
	}

	public static void playBonusAdded ()
	{
		if (sound == null)
			return;
		sound.loop = false;
		sound.clip = bonusAdded;
		playSound ();
	}

	public static void playCloseButtonClicked ()
	{
		if (sound == null)
			return;
		sound.loop = false;
		sound.clip = closeButtonClick;
		playSound ();
	}

	public static void playCommonButtonClicked ()
	{
		if (sound == null)
			return;
		sound.loop = false;
		sound.clip = commonButtonClick;
		playSound ();
	}

	public static void playLevelCleared ()
	{
		if (sound == null)
			return;
		sound.loop = false;
		sound.clip = levelClreared;
		playSound ();
	}

	public static void playSettingSound ()
	{
		if (sound == null)
			return;
		sound.loop = false;
		sound.clip = settingOnOff;
		playSound ();
	}

	public static void playNewAchievement ()
	{
		if (sound == null)
			return;
		sound.loop = false;
		sound.clip = newAchievement;
		playSound ();
	}

	//UI SOUNDS
	public static void playGameTypeSelected ()
	{
		if (sound == null)
			return;
		sound.loop = false;
		sound.clip = gameTypeSelection;
		playSound ();
	}

	public static void playCardDealing ()
	{
		if (sound == null)
			return;
		sound.loop = false;
		sound.clip = cardDealing;
		playSound ();
	}

	public static void playTickTock ()
	{
		playTickTockConcurrently ();
	}

	/// <summary>
	/// When sound is off, this returns before assigning the clip, so concurrentSound keeps its
	/// previous clip.
	/// </summary>
	public static void playTickTockConcurrently ()
	{
		if (!Setting.sound)
			return;
		if (concurrentSound == null)
			return;
		concurrentSound.loop = true;
		concurrentSound.clip = tickTock;
		if (Setting.sound)
			concurrentSound.Play ();
	}

	/// <summary>
	/// Meant for repeated calls during the player's turn; it only starts the loop once.
	/// </summary>
	public static void playHeartBeat ()
	{
		// Reads the game state before any null check, so Poller.brivetoMainMenu must already
		// exist.
		if (Poller.brivetoMainMenu.gameState.nextTurnSeatNo != Poller.brivetoMainMenu.gameState.thisPlayerSeatNo)
			return;
		if (sound == null)
			return;
		// The loop is already running, so it is not restarted. After stop clears the clip, the
		// next call starts it again.
		if (sound.clip == heartBeat)
			return;
		sound.loop = true;
		sound.clip = heartBeat;
		playSound ();
		playOnce=true;
	}

	public static void playChipsSound ()
	{
		if (sound == null)
			return;
		sound.loop = false;
		sound.clip = chipsMoveAnimation;
		playSound ();
	}

	public static void playIngameClick ()
	{
		if (sound == null)
			return;
		sound.loop = false;
		sound.clip = ingameActionClick;
		playSound ();
	}

	/// <summary>
	/// Stops the effect source every time. The other two sources depend on whether the gameplay
	/// screen is active. Within gameplay, a ticking clip is stopped and the music continues.
	/// Outside gameplay, the music stops and a ticking clip only stops looping.
	/// </summary>
	public static void stop ()
	{
		if (sound == null)
			return;
		playOnce=false;
		sound.Stop ();
		sound.clip = null;
		
		// A looping clip on concurrentSound finishes its current pass and then ends, even when it
		// is not stopped below.
		concurrentSound.loop = false;
		
		// The win celebration is excluded, so it plays through.
		if (concurrentSound.clip != winCelebration) {
			if (Poller.brivetoMainMenu.currentGUIMethod == Poller.brivetoMainMenu.CreateGamePlayUI) {
				concurrentSound.Stop ();
				concurrentSound.clip = null;
			}
		}
		
		// Music is stopped only outside the gameplay screen, so in-game music continues between
		// turns.
		if (Poller.brivetoMainMenu.currentGUIMethod != Poller.brivetoMainMenu.CreateGamePlayUI) {
			backgroundMusic.Stop ();
			backgroundMusic.clip = null;
		}
	}
}
