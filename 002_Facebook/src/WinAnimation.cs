/*
 * Draws a winner frame flanked by stars and a crown, fading and growing them in over successive
 * calls. InitValues must run first to load the textures and play the win sound; onGUI is then
 * called on each GUI pass.
 */
using UnityEngine;

public class WinAnimation : MonoBehaviour {
	Texture2D star;
	Texture2D frame;
	Texture2D crown;
	float xPos = 200;
	float yPos = 200;
	float scaleStar = 0.8f;
	float alpha=0;
	float speed = 0.04f;
	static float one = 1.0f;
	bool isLeft;
	float crownDistance = 100;
	
	public void InitValues()
	{		
		star = Resources.Load("TeenPatti/WinAnimation/star") as Texture2D;
		frame = Resources.Load("TeenPatti/WinAnimation/frame_winner") as Texture2D;
		crown = Resources.Load("TeenPatti/WinAnimation/crown") as Texture2D;
		Sound.playWinCelebration();
	}

	public void onGUI(float frameX, float frameY, float width, float height, bool isLeft)
	{
		this.isLeft = isLeft;
		xPos = frameX + (width - frame.width)/2;
		yPos = frameY + (height - frame.height)/2;
		GUI.color = new Color(one, one,one,alpha);
		// Alpha rises by 0.04 per call from zero, so the fade-in takes about 25 calls.
		if(alpha<one)
		{
			alpha+=speed;
		}
		GUI.DrawTexture(new Rect(xPos,yPos,frame.width,frame.height),frame);
		xPos = frameX+60;
		// Opacity is reset so the stars are drawn fully opaque and only their size follows alpha.
		GUI.color = new Color(one, one,one,one);
		float width1 = star.width * scaleStar * alpha;
		float height1 = star.height * scaleStar * alpha;
		GUI.DrawTexture(new Rect(xPos-width1,yPos+(star.height-height1)/2,width1, height1),star);
		GUI.DrawTexture(new Rect(xPos+width1+star.width*(one-scaleStar*alpha),yPos+(star.height-height1)/2,width1, height1),star);	
		// The middle star grows from its centre, about star.width/2 right of xPos.
		GUI.DrawTexture(new Rect(xPos+(one-alpha)*star.width/2,yPos+(star.height-star.height*alpha)/2,star.width*alpha,star.height*alpha),star);
		
		xPos = frameX+frame.width-3*crown.width/4;
		// The crown starts 100 pixels further out and slides inward as alpha rises, e.g. a 50
		// pixel offset at alpha 0.5; it sits right of the frame when isLeft, else left.
		if(isLeft){
			xPos = frameX+frame.width-3*crown.width/4 + (one-alpha)*crownDistance;
		}else{
			xPos = frameX-crown.width/4 - (one-alpha)*crownDistance;
		}
		GUI.DrawTexture(new Rect(xPos,yPos+(frame.height-crown.height)/2,crown.width,crown.height),crown);
	}
}
