/*
 * Plays a card flip by narrowing the card back to zero width about its centre, then widening the
 * face texture from zero. Each OnGUI call is one step of 2 units, drawn only while the gameplay
 * screen is active, and the object destroys itself once the face has grown. The static guiDepth is
 * also read by the move and coin animations.
 */
using UnityEngine;

public class CardflipAnimations : MonoBehaviour {

	bool showcardFlipflag = false;
	float cardflipX, cardflipY, tWidth, tHeight1;
	float tHeight, tWidth1;
	Texture2D cardTexture, cardbackside;
	public int seatNo;
	public static int guiDepth = 0;
	
	public void InitValues(float x, float y, float width, float height, Texture2D cardTexturetoShow, int seatno){
		cardbackside = Resources.Load("PlayingCards/cardBack") as Texture2D;
		showcardFlipflag = true;
		// Keeping the centre point lets both widths shrink and grow evenly on either side of it.
		cardflipX = x + width/2;
		cardflipY = y + height/2;
		tWidth = width;
		tHeight = height;
		tHeight1 = height;
		tWidth1 = 0;
		cardTexture = cardTexturetoShow;
		seatNo = seatno;
	}
	void cardflipWithoutSprites(){
		if(tWidth >=0){	
			if(Poller.brivetoMainMenu.currentGUIMethod==Poller.brivetoMainMenu.CreateGamePlayUI){
				GUI.DrawTexture(ScaleRect.scaledRect(cardflipX - (tWidth/2), cardflipY - (tHeight/2), tWidth, tHeight), cardbackside);
			}
			tWidth = tWidth - 2;
		}
		else{
			// The face grows 0, 2, … 48, whatever width was passed in. The call after it reaches
			// 48 draws it once more and destroys the object.
			if (tWidth1 <= 47) {
				tWidth1 = tWidth1 + 2;
			}
			else{
				Destroy(this.gameObject);
			}
			if(Poller.brivetoMainMenu.currentGUIMethod==Poller.brivetoMainMenu.CreateGamePlayUI){
				GUI.DrawTexture(ScaleRect.scaledRect(cardflipX - (tWidth1/2), cardflipY - (tHeight1/2), tWidth1, tHeight1), cardTexture);
			}
		}
	}

	void showAnim(){
		if(!showcardFlipflag)
			return ;
			cardflipWithoutSprites();
	}
	
	void OnGUI () {
		BRIVETO_MainMenu.setGUIScale();
		GUI.depth = guiDepth;
		if(showcardFlipflag){
			cardflipWithoutSprites();
		}
	}
}
