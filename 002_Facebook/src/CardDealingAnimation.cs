/*
 * Moves a card texture from a source point to a destination point during the gameplay UI while a
 * dealing sound plays. It then marks the seat's card as dealt and destroys itself.
 */
using UnityEngine;

public class CardDealingAnimation : MonoBehaviour {

	float timer;
	float startTime;
	public Texture2D cardTexture;
	float guiAlpha;
	Rect coinMoveRect;
	int srcX;
	int srcY;
	int destX;
	int destY;
	int seatNo;
	int width;
	int height;

	public void InitValues(int srcX, int srcY, int destX, int destY, Texture2D texture, int width, int height, int seatNo)
	{
		this.startTime = 0;
		this.timer = 0;
		this.guiAlpha = 1;
		this.cardTexture = texture;
		this.srcX = srcX;
		this.srcY = srcY;
		this.destX = destX;
		this.destY = destY;
		this.seatNo = seatNo;
		this.width = width;
		this.height = height;
		Sound.playCardDealing();
	}

	void OnGUI()
	{
		BRIVETO_MainMenu.setGUIScale();
		GUI.depth = CardflipAnimations.guiDepth;
		// Delegate equality compares target and method, so this holds only while CreateGamePlayUI
		// is the current GUI method. Otherwise the card is neither drawn nor moved.
		if (Poller.brivetoMainMenu.currentGUIMethod == new BRIVETO_MainMenu.GUIMethod(Poller.brivetoMainMenu.CreateGamePlayUI))
		{
			coinsMoveAnimation ();
		}
	}

	void coinsMoveAnimation()
	{
		timer = startTime += Time.deltaTime;

		// Checks the rect from the previous call. Mathf.Lerp clamps timer to 1, so after about a
		// second the lerped coordinates equal the destination.
		if ((int)coinMoveRect.x == destX && (int)coinMoveRect.y == destY) {
			BRIVETO_MainMenu.cardDealt[seatNo] = true;
			Destroy (this.gameObject);
			Sound.stop();
		}

		// Example: src 100, dest 300 and timer 0.5 give x 200 before scaling.
		coinMoveRect = ScaleRect.scaledRect(Mathf.Lerp(srcX, destX, timer), Mathf.Lerp(srcY, destY, timer), this.width, this.height); 
		GUI.DrawTexture(coinMoveRect, cardTexture);
	}
}
