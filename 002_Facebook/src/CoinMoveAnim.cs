/*
 * Slides a chip texture from a source point to a destination, calls addPotAmountIntoChipsInhand
 * once on arrival, then fades the texture out, stops the sound and destroys its object. The whole
 * animation, including its timer, pauses while the gameplay screen is not active.
 */
using UnityEngine;

public class CoinMoveAnim : MonoBehaviour {
	
	/// <summary>
	/// Because this flag is static, every coin shares it. InitValues resets it, the first coin to
	/// arrive afterwards makes the pot call, and later arrivals skip that call.
	/// </summary>
	static bool once = true;
	float timer = 0;	
	float startTime = 0;
		
	public Texture2D coinTexture;
	float guiAlpha = 0;
	
	Rect 	coinMoveRect;
	int srcX, srcY, destX, destY;
	
	public void InitValues(int srcX, int srcY, int destX, int destY, Texture2D texture){
		startTime = 0;
		
		timer = 0f;
		guiAlpha = 1f;
		coinTexture = texture;
		this.srcX = srcX;
		this.srcY = srcY;
		this.destX = destX;
		this.destY = destY;
		once = true;
		Sound.playChipsSound();
	}
	
	void OnGUI(){
		BRIVETO_MainMenu.setGUIScale();
		GUI.depth = CardflipAnimations.guiDepth;
		if(Poller.brivetoMainMenu.currentGUIMethod==Poller.brivetoMainMenu.CreateGamePlayUI){
			coinsMoveAnimation();
		}
	}
	
	void coinsMoveAnimation(){
		// Adding two thirds of deltaTime per call makes the slide take 1.5 seconds of accumulated
		// time.
		timer = startTime += 2f * Time.deltaTime/3f;
		
		// Arrival is reached once normalised progress reaches 1 (Lerp clamps to the destination).
		if( timer >= 1f ){
			if(once){
				once = false;
				Poller.brivetoMainMenu.addPotAmountIntoChipsInhand();
			}
			if( (guiAlpha >= 0) && (guiAlpha <= 1.0) ){
				// At 0.008 per call, alpha drops below zero after about 125 calls, which sends the
				// next call to removal.
				guiAlpha -= 0.008f;
			}
			else{
				Sound.stop();
				Destroy(this.gameObject);
			}
			GUI.color = new Color(1.0f, 1.0f, 1.0f, guiAlpha);
		}
		//for showing movement of coins
		coinMoveRect = ScaleRect.scaledRect(Mathf.Lerp ((float)srcX, (float)destX, timer), Mathf.Lerp ((float)srcY, (float)destY, timer), (float)coinTexture.width, (float)coinTexture.height);
		GUI.DrawTexture(coinMoveRect, coinTexture);				
	}
}
