// The host's part that Unity's editor and player would do: the scenes, prefabs, tags and asset folders the
// game needs, the first scene started, the player's typed actions turned into input, and the screen printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;

public static class GameHost
{
	/// <summary>
	/// One simulated frame; each frame then sleeps (int)(33.3) = 33 ms of real time.
	/// </summary>
	public const float FrameSeconds = 1f / 30;
	/// <summary>
	/// How many sounds, posts, ad calls and vibrations Screen has already printed; they only grow,
	/// so each print shows just what came since the last one.
	/// </summary>
	static int soundsShown, postsShown, adsShown, vibrationsShown;

	/// <summary>Registers what the project's scenes and Resources hold, and loads the first scene.</summary>
	public static void Start()
	{
		// Associates the Sound/ and Fonts/ folders with AudioClip and Font.
		Resources.folderKinds["Sound/"] = typeof(AudioClip);
		Resources.folderKinds["Fonts/"] = typeof(Font);

		Resources.RegisterPrefab("TeenPatti/Prefab/LoadingScreen", "loading", typeof(BRIVETOLoad));
		Resources.RegisterPrefab("TeenPatti/Prefab/CardMove", null, typeof(CardMovingAnimation));
		Resources.RegisterPrefab("TeenPatti/Prefab/CoinMove", "coinmove", typeof(CoinMoveAnim));
		Resources.RegisterPrefab("TeenPatti/Prefab/CardDeal", null, typeof(CardDealingAnimation));
		Resources.RegisterPrefab("TeenPatti/Prefab/AddChips", null, typeof(AddChipsAnimation));
		Resources.RegisterPrefab("TeenPatti/Prefab/WinAnimator", "WinAnimator", typeof(WinAnimation));
		Resources.RegisterPrefab("TeenPatti/Prefab/ShowNotification", null, typeof(ShowNotification));
		GameObject swipe = Resources.RegisterPrefab("TeenPatti/Prefab/SwipeContainer", "SwipeContainer",
			typeof(SwipeElement), typeof(SwipeManager), typeof(SwipeControl));
		// Set on the registered prefab object itself, as its Inspector values would be.
		swipe.GetComponent<SwipeControl>().tempSpeed = 0.2f;
		swipe.GetComponent<SwipeControl>().tempSmoothValue = 0.3f;
		Resources.RegisterPrefab("TeenPatti/Prefab/SwipeElement", null, typeof(SwipeSettingGUI));

		// Each scene is a delegate that creates that scene's GameObjects when the scene is loaded
		// by name.
		Application.scenes["splash"] = () =>
		{
			new GameObject("Splash", typeof(splash_script));
			new GameObject("Request", typeof(Request));
		};
		Application.scenes["gamePlay"] = () =>
		{
			new GameObject("Sound", typeof(Sound));
			new GameObject("GoogleIABEventListener", typeof(GoogleIABEventListener));
			new GameObject("StoreKitEventListener", typeof(StoreKitEventListener));
			// The menu's skins and style are assigned as an Inspector would, with new empty
			// GUISkins and a default GUIStyle.
			BRIVETO_MainMenu menu = new GameObject("GameMenuManager", typeof(BRIVETO_MainMenu), typeof(Reader)).GetComponent<BRIVETO_MainMenu>();
			menu.avatarScrollBar = ScriptableObject.CreateInstance<GUISkin>();
			menu.onlineFriendsSkin = ScriptableObject.CreateInstance<GUISkin>();
			menu.raiseBarSkin = ScriptableObject.CreateInstance<GUISkin>();
			menu.chatAreaSkin = ScriptableObject.CreateInstance<GUISkin>();
			menu.wraptextstyle = new GUIStyle();
		};
		Application.scenes["SlotMachine"] = SlotMachineScene;
		// The splash scene is built, then one frame runs before any typed action.
		Application.LoadLevel("splash");
		PlayerLoop.Frame();
	}

	/// <summary>
	/// Gives the child a Renderer unless rendered is false, so only rendered parts appear in
	/// Screen's Renderer lines.
	/// </summary>
	static GameObject Child(GameObject parent, string name, bool rendered = true)
	{
		GameObject child = rendered ? new GameObject(name, typeof(Renderer)) : new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>The slot machine's scene: its model's parts with renderers, the texture loader with the
	/// GUIStyles its Inspector holds, and the two sprite animations as an Inspector sets them.</summary>
	static void SlotMachineScene()
	{
		// Builds SlotMachine/FBX_SLOT_MACHINE with BG, Frame and Board, then five spinners; box
		// numbers run on across reels, so Spinner01 holds box0 to box2 and Spinner05 box12 to
		// box14, each beside Sp_tex_1 to Sp_tex_18, for 3 + 5 × 21 = 108 renderers.
		GameObject model = Child(new GameObject("SlotMachine"), "FBX_SLOT_MACHINE", false);
		foreach (string part in new[] { "BG", "Frame", "Board" }) Child(model, part);
		for (int reel = 1; reel <= 5; reel++)
		{
			GameObject spinner = Child(model, "Spinner0" + reel, false);
			for (int box = (reel - 1) * 3; box < reel * 3; box++) Child(spinner, "box" + box);
			for (int tile = 1; tile <= 18; tile++) Child(spinner, "Sp_tex_" + tile);
		}
		BRIVETO_LoadSlotTextures_js loader = new GameObject("SlotLoader", typeof(BRIVETO_LoadSlotTextures_js)).GetComponent<BRIVETO_LoadSlotTextures_js>();
		loader.betleft = new GUIStyle(); loader.betright = new GUIStyle(); loader.buybtn = new GUIStyle();
		loader.gui_style_lobby = new GUIStyle(); loader.settingbtn = new GUIStyle(); loader.guistylePayT = new GUIStyle();
		loader.guistyleWindow = new GUIStyle();
		new GameObject("AnimatedStrip", typeof(Renderer), typeof(AnimationSprites));
		SpriteAnimationGUI_Basic sprite = new GameObject("SpriteAnimation", typeof(SpriteAnimationGUI_Basic)).GetComponent<SpriteAnimationGUI_Basic>();
		sprite.sprite = Resources.Load("Animation/sprite") as Texture2D;
		// A 64 by 64 rectangle whose corner is at (100, 100).
		sprite.DisplayCord = new Rect(100, 100, 64, 64);
		sprite.colCount = 16;
	}

	/// <summary>
	/// Steps t by FrameSeconds until it reaches seconds or a quit is requested: 0 runs no frame,
	/// and FrameSeconds runs exactly one because t then equals it.
	/// </summary>
	public static void RunFrames(float seconds)
	{
		for (float t = 0; t < seconds && !Application.quitRequested; t += FrameSeconds)
		{
			PlayerLoop.Frame();
			Thread.Sleep((int)(FrameSeconds * 1000));
		}
	}

	/// <summary>
	/// The mouse state is set before the frame so that frame's scripts see it.
	/// </summary>
	static void Frame(float x, float y, bool pressed)
	{
		Input.SetMouse(x, y, pressed);
		PlayerLoop.Frame();
		Thread.Sleep((int)(FrameSeconds * 1000));
	}

	/// <summary>Carries out one typed action; false when the program is to end.</summary>
	public static bool Act(string line)
	{
		// Splits off the action word at the first space; args split the rest on single spaces, and
		// at(i) parses them with the invariant culture so "1.5" reads the same under any locale.
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		string[] args = words.Length > 1 ? words[1].Split(' ') : new string[0];
		Func<int, float> at = i => float.Parse(args[i], CultureInfo.InvariantCulture);
		switch (words[0])
		{
			case "click":
				Frame(at(0), at(1), true);
				Frame(at(0), at(1), false);
				break;
			case "drag":
				// Eleven pressed frames move in tenths from (X1, Y1) to (X2, Y2), then a release
				// at the end; for drag 0 0 100 50 step 3 is at (30, 15).
				for (int step = 0; step <= 10; step++)
					Frame(at(0) + (at(2) - at(0)) * step / 10, at(1) + (at(3) - at(1)) * step / 10, true);
				Frame(at(2), at(3), false);
				break;
			case "type":
				// The whole rest of the line, inner spaces kept, is typed as one text.
				Input.Type(words.Length > 1 ? words[1] : "");
				break;
			case "key":
				// The key's name must match a KeyCode member exactly, as Enum.Parse here ignores
				// no case.
				Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
				break;
			case "wait":
				RunFrames(at(0));
				break;
			case "slot":
				// The slot scene is loaded only the first time, and one frame runs so SlotLoader
				// exists; a missing theme passes null.
				if (GameObject.Find("SlotLoader") == null)
				{
					Application.LoadLevel("SlotMachine");
					RunFrames(FrameSeconds);
				}
				GameObject.Find("SlotLoader").GetComponent<BRIVETO_LoadSlotTextures_js>().LoadSceneTextures(words.Length > 1 ? words[1] : null);
				break;
			case "animate":
				GameObject.Find("SpriteAnimation").GetComponent<SpriteAnimationGUI_Basic>().Anim = true;
				break;
			case "screen":
			// These only run the half second of frames that follows.
			case "":
				break;
			case "quit":
				Quit();
				return false;
			default:
				// An unknown action prints the list and returns at once, running no frames.
				Console.WriteLine("actions: click X Y, drag X1 Y1 X2 Y2, type TEXT, key Escape, key Tab, wait SECONDS, screen, slot THEME, animate, quit");
				return true;
		}
		// Half a second of frames lets each action take effect; a quit requested during them ends
		// the program.
		RunFrames(0.5f);
		if (Application.quitRequested) Quit();
		return !Application.quitRequested;
	}

	static void Quit()
	{
		PlayerLoop.Quit();
	}

	/// <summary>The controls of the last frame, then what was played, vibrated or posted since the last print.</summary>
	public static string Screen()
	{
		StringBuilder s = new StringBuilder();
		foreach (GUI.Control c in GUI.controls) s.AppendLine(c.ToString());
		// Each Renderer is printed by its path and texture name, with the _MainTex offset and
		// scale when one has been set.
		foreach (Renderer r in UnityEngine.Object.FindObjectsOfType<Renderer>())
			s.AppendLine("Renderer " + Path(r.transform) + " [" + r.material.mainTexture?.name + "]"
				+ (r.material.textureOffsets.ContainsKey("_MainTex") ? " offset " + r.material.textureOffsets["_MainTex"] + " scale " + r.material.textureScales["_MainTex"] : ""));
		Append(s, "sound", AudioSource.played, ref soundsShown);
		Append(s, "facebook", FB.posted, ref postsShown);
		Append(s, "ads", AdmofiAndroid.calls, ref adsShown);
		// Vibrations are only a count, so one "vibrate" line is printed for each new one.
		for (; vibrationsShown < Handheld.vibrations; vibrationsShown++) s.AppendLine("vibrate");
		return s.ToString();
	}

	/// <summary>
	/// Joins names from the root down, for example SlotMachine/FBX_SLOT_MACHINE/Spinner01/box0.
	/// </summary>
	static string Path(Transform t) { return t.parent == null ? t.name : Path(t.parent) + "/" + t.name; }

	static void Append(StringBuilder s, string kind, List<string> items, ref int shown)
	{
		// Moving shown through ref makes the next call start after the last item printed.
		for (; shown < items.Count; shown++) s.AppendLine(kind + ": " + items[shown]);
	}
}
