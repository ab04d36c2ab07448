/*
 * Shows a timed pop-up message through Unity's immediate-mode GUI, centred on the virtual screen
 * set by BRIVETO_MainMenu.setGUIScale. InitValues must be called after the component is added,
 * since OnGUI reads the values it sets. The pop-up closes itself after five seconds, or at once
 * when the player taps anywhere, by destroying its GameObject. An optional heading is drawn across
 * the top strip of the box.
 */
using UnityEngine;
using System;

public class ShowNotification : MonoBehaviour
{
	float xPos;
	float yPos;
	float width;
	float height;
	Texture2D bgTexture;
	string message;
	string heading;
	DateTime startTime;
	/// <summary>
	/// One style is reused for background, message and heading, and its settings are changed
	/// between the draw calls.
	/// </summary>
	GUIStyle textStyle = new GUIStyle ();
	TextAnchor alignment;
	int fontSize;

	public ShowNotification ()
	{
	}

	public void InitValues (float xPos, float yPos, float width, float height, string message, int fontSize, string heading, TextAnchor alignment)
	{
		this.xPos = xPos;
		this.yPos = yPos;
		this.width = width;
		this.height = height;
		this.message = message;

		// This also replaces the shared font on BRIVETO_MainMenu, not only on this pop-up.
		BRIVETO_MainMenu.impact = Resources.Load ("Fonts/Museo700-Regular") as Font;
		textStyle.font = BRIVETO_MainMenu.impact;

		this.fontSize = fontSize;
		textStyle.normal.textColor = Color.white;
		bgTexture = Resources.Load ("TeenPatti/ErrorPopUp/Popup_bg") as Texture2D;
		textStyle.wordWrap = true;
		// Starts the five-second display window that OnGUI checks.
		startTime = DateTime.Now;

		this.heading = heading;
		this.alignment = alignment;
	}

	void OnGUI ()
	{
		// A lower depth puts this GUI in front of GUI with a higher depth.
		GUI.depth = -3;
		BRIVETO_MainMenu.setGUIScale ();
		int headingHeight = 0;
		int offsetWidth = 0;
		// A heading pushes the message down by 10 units and narrows it by 30 on each side. With
		// width 400 the label is 340 wide.
		if (heading != null) {
			headingHeight = 10;
			offsetWidth = 30;
		}

		// Elapsed time is read from the wall clock on every OnGUI call, not counted in frames.
		if ((DateTime.Now - startTime).TotalSeconds < 5) {
			textStyle.normal.background = bgTexture;
			textStyle.fontSize = fontSize;
			textStyle.alignment = alignment;
			GUI.Button (new Rect ((BRIVETO_MainMenu.SCREEN_WIDTH - width) / 2, (BRIVETO_MainMenu.SCREEN_HEIGHT - height) / 2, width, height),
	        			string.Empty, textStyle);
			// The background is cleared so the label does not draw the texture a second time over
			// the box.
			textStyle.normal.background = null;
			GUI.Label (new Rect ((BRIVETO_MainMenu.SCREEN_WIDTH - width) / 2 + offsetWidth, (BRIVETO_MainMenu.SCREEN_HEIGHT - height) / 2 + headingHeight, width - offsetWidth * 2, height - headingHeight),
            			message, textStyle);
			// An invisible full-screen button catches a tap anywhere and dismisses the pop-up.
			if (GUI.Button (new Rect (0, 0, BRIVETO_MainMenu.SCREEN_WIDTH, BRIVETO_MainMenu.SCREEN_HEIGHT), string.Empty, GUIStyle.none))
				destroyThisObject ();
		} else {
			destroyThisObject ();
		}

		// Still drawn in the frame that requested destruction, because Unity's Destroy takes
		// effect at the end of the frame.
		if (heading != null) {
			textStyle.fontSize = fontSize + 8;
			textStyle.alignment = TextAnchor.MiddleCenter;
			GUI.Button (new Rect ((BRIVETO_MainMenu.SCREEN_WIDTH - width) / 2, (BRIVETO_MainMenu.SCREEN_HEIGHT - height) / 2, width, headingHeight),
       				heading, textStyle);
		}
	}

	void destroyThisObject ()
	{
		bgTexture = null;
		Destroy (gameObject);
	}

}
