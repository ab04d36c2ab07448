/*
 * Shows a text label that blinks and fades out, then destroys its own game object. InitValues must
 * be called first to set the text, position, font and color.
 */
using UnityEngine;

public class AddChipsAnimation : MonoBehaviour {
	float xPos;
	float yPos;
	float startTime;
	GUIStyle textStyle = new GUIStyle();
	string text;
	float one = 1f;
	/// <summary>
	/// Number of OnGUI calls per visible or hidden phase. With 30, calls 0–29 draw, 30–59 skip, and
	/// so on.
	/// </summary>
	int speed = 30;
	int timer;

	public void InitValues(string text, float xPos, float yPos, int fontSize, Color color)
	{
		BRIVETO_MainMenu.impact = Resources.Load("Fonts/Museo700-Regular") as Font;   
		this.textStyle.font = BRIVETO_MainMenu.impact;
		this.textStyle.fontSize = fontSize;
		this.textStyle.normal.textColor = color;
		this.startTime = 0;
		GUI.color = new Color (this.one, this.one, this.one, this.one);
		this.text = text;
		this.xPos = xPos;
		this.yPos = yPos;
		timer = 0;
	}

	void OnGUI()
	{
		BRIVETO_MainMenu.setGUIScale();
		
		GUI.depth = -2;
		
		// Fading only advances in visible phases, so hidden phases pause the fade rather than
		// shorten it.
		if ((timer / speed) % 2 == 0) {
			if(this.startTime < this.one)
			{
				// Alpha drops by a quarter of the frame time per call. Once startTime reaches 1,
				// the label is transparent and gets removed.
				this.startTime += Time.deltaTime/4;
				GUI.color = new Color (this.one, this.one, this.one, this.one - this.startTime); 
				GUI.Label(new Rect(this.xPos, this.yPos, 100, 100), this.text, textStyle);
			}
			else
			{
				Destroy(this.gameObject);
			}
		}

		timer++;
	}
}
