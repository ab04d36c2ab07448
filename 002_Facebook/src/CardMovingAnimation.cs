/*
 * Fades a community card in while sliding it from a fixed start point to a target position, then
 * marks that card's animation as done and destroys its object. InitValues arms the animation and
 * plays a sound. After that, each OnGUI call advances it by one step, so its speed follows how
 * often OnGUI runs rather than elapsed time.
 */
using UnityEngine;

public class CardMovingAnimation : MonoBehaviour {

	float startTime = 0;
	int startX = 470;
	int startY = 105;
	int endX;
	int endY;
	float guiAlpha = 0;
	float timer = 0f;
	Rect targetRectangle1;
	bool Movecardflag = false;
	public int cardnotoshow = 0;
	Texture2D  cardTexture;
	int cardWidth, cardHeight;
	
	public void InitValues(int cardno, Texture2D cardTexturetoShow, int xPos, int yPos, int width, int height){
		Debug.Log (cardno+":"+width+":"+height);
		startTime = 0;
		guiAlpha = 0f;
		cardnotoshow = cardno;
		timer = 0f;
		cardTexture = cardTexturetoShow;
		Movecardflag = true;
		cardWidth = width; cardHeight = height;
		endX = xPos ;  endY = yPos;
		Sound.playSettingSound();		
	}
	void moveTheCard(){
		// Progress grows by 0.03 per call. Because of the 0.2 offset below, the card holds at its
		// start for the first six calls (0.03 to 0.18) and reaches its target once progress passes
		// 1.2, about 40 calls in.
		timer = startTime += 0.03f;
		if( (guiAlpha >= 0) && (guiAlpha <= 1.0) ){		//fade in the cards
			guiAlpha+= 0.01f;
		}
		else{
			if(Poller.brivetoMainMenu.gameState.nextTurnSeatNo == Poller.brivetoMainMenu.gameState.thisPlayerSeatNo){
				Sound.playTickTock();
			}
			// This branch runs after roughly 100 calls, once alpha passes 1, and sets the
			// completion flag at index cardnotoshow.
			Poller.brivetoMainMenu.communityCardsAnimCompleted[cardnotoshow] = true;
			Destroy(this.gameObject);
		}
		GUI.color = new Color(1.0f, 1.0f, 1.0f, guiAlpha);
		
		targetRectangle1 = ScaleRect.scaledRect(Mathf.Lerp ((float)startX, (float)endX, timer - 0.2f), Mathf.Lerp ((float)startY, (float)endY, timer - 0.2f), (float)cardWidth, (float)cardHeight);
		if(Poller.brivetoMainMenu.currentGUIMethod==Poller.brivetoMainMenu.CreateGamePlayUI){
			GUI.DrawTexture(targetRectangle1, cardTexture);
		}
	}
	
	void OnGUI () {
		BRIVETO_MainMenu.setGUIScale();
		GUI.depth = CardflipAnimations.guiDepth;
		if(Movecardflag){
			moveTheCard();
		}
	}
}
