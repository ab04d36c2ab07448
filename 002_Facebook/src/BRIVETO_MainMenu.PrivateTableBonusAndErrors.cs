/*
 * Draws the main menu's modal popups with Unity's immediate-mode GUI: the private table setup, the
 * daily bonus, an error box and an exit confirmation. Each draw method returns at once unless its
 * own trigger is set (isPrivateTablePopUp, dailyBonus, errorMessage or isExitGamePopUp), then
 * loads its textures and draws with the shared commonButtonStyle and commonClickButtonStyle. The
 * methods reset style settings before drawing, because a setting left by one draw carries into the
 * next. The private table popup greys out its controls while any of the other three popups is up.
 * Closing a popup clears its trigger and drops its textures.
 */
using System;
using System.Linq;
using LitJson;

using UnityEngine;
using System.Linq.Expressions;

public partial class BRIVETO_MainMenu : MonoBehaviour
{
	/// <summary>
	/// Draws the private table popup: chip total, a table speed toggle, a boot amount slider, stats
	/// for the chosen amount, and Save, Join and close buttons. The slider's progress, a value from
	/// 0 to 1, selects the entry of bigBlindTypes that is shown and sent.
	/// </summary>
	void customizePrivateTable()
	{
		if(!isPrivateTablePopUp)
		{
			return;
		}

		// Must run before any textureArray index below, since closing the popup sets textureArray
		// to null.
		loadCustomizePrivateTable();
		// Controls drawn after this stay disabled while an error, the daily bonus, a notification
		// or the exit prompt is showing, so only the topmost popup takes clicks.
		GUI.enabled=string.IsNullOrEmpty(errorMessage) && dailyBonus==null && string.IsNullOrEmpty(notificationMessage) && !isExitGamePopUp;
		
		int x=320;
		int y=90;
		int space=0;
		int h=50;
		int w=645;
		int H=530;
		
		// progress is only updated near the end of this method, so the index uses the value from
		// the previous pass. Mathf.Round sends halves to the even number: with 5 types, progress
		// 0.5 gives round(2.5)=2, and progress 1.0 gives 5, which the check below pulls back to 4.
		int index=(int)Mathf.Round((float)(progress*bigBlindTypes.Count));
		if(index>=bigBlindTypes.Count)
		{
			index=bigBlindTypes.Count-1;
		}
			
		if(index<0)
		{
			index=0;
		}
		
		long bigBlind=bigBlindTypes[index];
		
		
		commonButtonStyle.fontSize=34;
		commonButtonStyle.alignment=TextAnchor.MiddleCenter;
		commonButtonStyle.normal.background=null;
		
		GUI.DrawTexture(new Rect((SCREEN_WIDTH-w)/2, 85, w,H), textureArray[0]);
		
		y=215;
		commonButtonStyle.normal.textColor=yellow;
		string chipsInHand=toCommaSeparatedFormat(sessionDetail.chipsInHand);
		GUI.Label(new Rect(0, y, SCREEN_WIDTH, (coinImage).height), chipsInHand, commonButtonStyle);
		Vector2 size=commonButtonStyle.CalcSize(new GUIContent(chipsInHand));
		
		// Puts the coin just left of the centred chip text: half the leftover width, minus the
		// coin width, minus a 10px gap.
		GUI.DrawTexture(new Rect((SCREEN_WIDTH-size.x)/2-(coinImage).width-10, y, (coinImage).width, (coinImage).height), coinImage);
		
		commonButtonStyle.normal.textColor=Color.white;
		commonButtonStyle.fontSize=24;
		GUI.Label(new Rect(0, 165, SCREEN_WIDTH, h), getString("Your Total Chips", preferedLanguage), commonButtonStyle);
		commonButtonStyle.alignment=TextAnchor.MiddleLeft;
		y=270;
		GUI.Label(new Rect(305+25, y, SCREEN_WIDTH, h), getString("Table Speed" , preferedLanguage) ,commonButtonStyle);
		
		
		x=485;
		GUI.DrawTexture(new Rect(x, y+(textureArray[3].height-onOffButtonBG.height)/2, onOffButtonBG.width, onOffButtonBG.height), onOffButtonBG);

		// The knob's offset inside the toggle background. When fast it sits 5px past the left
		// edge. Otherwise it is pushed to the right end: with a 120px background and a 60px knob,
		// space = 120-60+5 = 65.
		space=-5;
		if(isFastTable)
		{
			commonClickButtonStyle.normal.background=textureArray[1];
			commonClickButtonStyle.active.background=textureArray[2];
		}
		else
		{
			commonClickButtonStyle.normal.background=textureArray[3];
			commonClickButtonStyle.active.background=textureArray[4];
			space=(onOffButtonBG).width-(textureArray[3]).width-space;
		}
		
		// Clicking the knob flips isFastTable. The new look shows on the next draw, because the
		// textures were already chosen above.
		if(GUI.Button(new Rect(x+space,y, (textureArray[3]).width, (textureArray[3]).height), getString(string.Empty	, preferedLanguage), commonClickButtonStyle))
		{
			isFastTable=!isFastTable;
			Sound.playSettingSound();
		}
		
		
		y=450;
		
		GUI.Label(new Rect(205, y, SCREEN_WIDTH, h), getString("Boot Amount: ", preferedLanguage)+formatAmount(bigBlind), commonButtonStyle);
		GUI.Label(new Rect(505, y, SCREEN_WIDTH, h), getString("Number Of Blinds: 4", preferedLanguage), commonButtonStyle);
		y=490;
		// The amounts are derived from bigBlind through the pot limit and max bet multipliers.
		GUI.Label(new Rect(205, y, SCREEN_WIDTH, h), getString("Pot Limit: "+formatAmount(bigBlind*POT_LIMIT_MUTIPLIER), preferedLanguage), commonButtonStyle);
		GUI.Label(new Rect(505, y, SCREEN_WIDTH, h), getString("Max Bet: "+formatAmount(bigBlind*MAX_CHAAL_MUTIPLIER), preferedLanguage), commonButtonStyle);
		
		
		commonClickButtonStyle.fontSize=22;
		
		commonClickButtonStyle.normal.background=selectBtnNormal;
		commonClickButtonStyle.active.background=selectBtnActive;
		commonClickButtonStyle.normal.textColor=Color.white;
		commonClickButtonStyle.active.textColor=Color.white;
		
		y=540;
		// waitAnimation runs before the request is sent. The payload holds the chosen bigBlind and
		// the speed from getSpeed().
		if(GUI.Button(new Rect(210,y, (selectBtnNormal).width, (selectBtnNormal).height), getString("Save Changes" , preferedLanguage),commonClickButtonStyle))
		{
			waitAnimation();
			
			Poller.sendMesg("change private table config", LitJson.JsonMapper.ToJson(new PrivateTableConfiguration(bigBlind, getSpeed())));
			Sound.playCommonButtonClicked();
		}
		
		if(GUI.Button(new Rect(570,y, (selectBtnNormal).width, (selectBtnNormal).height), getString("Join Table" , preferedLanguage),commonClickButtonStyle))
		{
			waitAnimation();
			// Joining sends only the user id, not the slider or speed choice, so unsaved changes
			// are not part of this request.
			Poller.sendMesg("join table", LitJson.JsonMapper.ToJson(new JoinTable(sessionDetail.userId)));
			Sound.playCommonButtonClicked();
		}


		//PRIVATE TABLE SLIDER
		y=320;
		space=20;
		// Minimum and maximum labels sit over the two ends of the track. Each is inset by space,
		// and the right one is right-aligned inside the same width.
		GUI.Label(new Rect((SCREEN_WIDTH-textureArray[5].width)/2+space, y, (textureArray[5]).width, h), formatAmount(bigBlindTypes[0]), commonButtonStyle);
		commonButtonStyle.alignment=TextAnchor.MiddleRight;
		GUI.Label(new Rect((SCREEN_WIDTH-textureArray[5].width)/2-space, y, (textureArray[5]).width, h), formatAmount(bigBlindTypes[bigBlindTypes.Count-1]), commonButtonStyle);
		commonButtonStyle.alignment=TextAnchor.MiddleCenter;
		
		y=355;
		GUI.DrawTexture(new Rect((SCREEN_WIDTH-textureArray[5].width)/2, y, textureArray[5].width, textureArray[5].height), textureArray[5]);
		
		y+=(textureArray[5].height-textureArray[6].height)/2;
		x=(SCREEN_WIDTH-textureArray[6].width)/2;
		GUI.DrawTexture(new Rect(x, y, textureArray[6].width, textureArray[6].height), textureArray[6]);
		
		// The group is the track width times progress, so it clips the full-width fill texture to
		// the chosen fraction. For example, a 400px track at 0.25 shows 100px.
		GUI.BeginGroup(new Rect(x , y, textureArray[6].width*(float)progress, textureArray[6].height));
		GUI.DrawTexture(new Rect(0, 0,textureArray[6].width, textureArray[6].height), textureArray[7]);
		GUI.EndGroup();
	
		// Keeps the handle between minPos.x and minPos.x plus the track width, so progress stays
		// within 0 to 1. This clamp runs before dragButton, so a drag past an end is pulled back
		// on the next pass.
		if(playerPositionRect.x<minPos.x)
		{
			playerPositionRect.x=minPos.x;
		}
		else if(playerPositionRect.x>minPos.x+textureArray[6].width)
		{
			playerPositionRect.x=minPos.x+textureArray[6].width;
		}
		commonClickButtonStyle.normal.background=whiteTabBtnNormal;
		commonClickButtonStyle.active.background=whiteTabBtnActive;
		
		// The handle is drawn as a button whose click result is ignored. Dragging is handled by
		// dragButton.
		GUI.Button(new Rect(playerPositionRect.x+10, minPos.y, (whiteTabBtnNormal).width, (whiteTabBtnNormal).height), string.Empty, commonClickButtonStyle);
		dragButton();
		
		// Converts the handle position back to a fraction: a handle 100px right of minPos on a
		// 400px track gives 0.25.
		progress=(playerPositionRect.x-minPos.x)/(textureArray[6]).width;
		
		x=(SCREEN_WIDTH-w)/2-3;
		y=105;
		commonButtonStyle.alignment=TextAnchor.MiddleLeft;
		commonButtonStyle.normal.textColor=Color.white;
		commonButtonStyle.fontSize=26;
		GUI.DrawTexture(new Rect(x,y,w,titleText.height), titleText);
		commonButtonStyle.normal.background=null;
		GUI.Label(new Rect(x+15,y,w,titleText.height), getString("PRIVATE TABLE", preferedLanguage), commonButtonStyle);
		
		//CLOSE BUTTON
		commonClickButtonStyle.normal.background=closePopUpNormal;
		commonClickButtonStyle.active.background=closePopUpActive;
		
		x=((SCREEN_WIDTH+w)/2-(closePopUpNormal).width);
		y+=(titleText.height-closePopUpNormal.height)/2;
		space=10;
		// Visible close button.
		if(GUI.Button(new Rect(x, y, closePopUpNormal.width, closePopUpNormal.height),string.Empty,commonClickButtonStyle))
		{
			onClosePrivateTablePopUp();			
			Sound.playCloseButtonClicked();
		}
		
		// An invisible button 10px larger on each side, so clicks just outside the small close
		// icon also close the popup.
		if(GUI.Button(new Rect(x-space, y-space, closePopUpNormal.width+space*2, closePopUpNormal.height+space*2),string.Empty,GUIStyle.none))
		{
			onClosePrivateTablePopUp();
			Sound.playCloseButtonClicked();
		}
		
	}
	
	/// <summary>
	/// Hides the popup and releases its textures. Any later draw must reload them first, as
	/// customizePrivateTable does.
	/// </summary>
	void onClosePrivateTablePopUp()
	{
		isPrivateTablePopUp=false;
		textureArray=null;
	}
	
	/// <summary>
	/// Draws the daily bonus popup while dailyBonus is set. It shows five fixed chip rewards and
	/// marks the days already reached. The depth of -2 and the forced GUI.enabled let it draw and
	/// take clicks above the private table popup, which it disables.
	/// </summary>
	void showDailyBonus()
	{
		if(dailyBonus==null)
		{
			return;
		}
		
		FlurryEvent.windowName=FlurryEvent.DAILY_BONUS_SCREEN;
		GUI.depth=-2;
		GUI.enabled=true;
		
		// Fixed reward per tile, in order. The loop below draws one tile per entry.
		int[] amounts={500, 1000, 2000, 3000, 5000};
		
		loadDailyBonusPopUp();
		int w=915;
		int h=595;
		
		GUI.DrawTexture(new Rect((SCREEN_WIDTH-w)/2, (SCREEN_HEIGHT-h)/2, w,h), textureArray[0]);
		
		//LabelBG
		int x=(SCREEN_WIDTH-(textureArray[2]).width)/2-5;
		int y=35;
		commonButtonStyle.normal.textColor=Color.white;
		commonButtonStyle.fontSize=20;
		commonButtonStyle.normal.background=null;
		commonButtonStyle.alignment=TextAnchor.MiddleLeft;
		GUI.DrawTexture(new Rect(x, y ,(textureArray[2]).width, textureArray[2].height), textureArray[2]);
		GUI.Label(new Rect(x+25, y, (textureArray[2]).width, textureArray[2].height), getString("DAILY BONUS...Keep coming back everyday for more !", preferedLanguage), commonButtonStyle);
		
		//CLOSE BUTTON
		commonClickButtonStyle.normal.background=closePopUpNormal;
		commonClickButtonStyle.active.background=closePopUpActive;
		
		x=((SCREEN_WIDTH+(textureArray[2]).width)/2-(closePopUpNormal).width)-10;
		int space=10;
		if(GUI.Button(new Rect(x, y, closePopUpNormal.width, closePopUpNormal.height),string.Empty,commonClickButtonStyle))
		{
			// Returns straight away, because closing unloads the popup images that the rest of
			// this method draws with.
			closeDailuBonus();
			return;
		}
		
		if(GUI.Button(new Rect(x-space, y-space, closePopUpNormal.width+space*2, closePopUpNormal.height+space*2),string.Empty,new GUIStyle()))
		{
			closeDailuBonus();
			return;
		}
		
		GUI.DrawTexture(new Rect((SCREEN_WIDTH-textureArray[3].width)/2, 0, textureArray[3].width, textureArray[3].height), textureArray[3]);
		
		w=SCREEN_WIDTH;
		h=275;
		GUI.BeginGroup(new Rect((SCREEN_WIDTH-w)/2, 255, w, h));
		GUI.DrawTexture(new Rect(0,0,w,h), textureArray[1]);
		
		x=30;
		y=(h-textureArray[4].height)/2;
		
		space=20;
		commonButtonStyle.alignment=TextAnchor.MiddleCenter;
		commonButtonStyle.fontSize=28;
		// The step between tiles is the tile width plus a 20px gap. Tile i starts at 30+step*i
		// inside the full-width group, so with 150px tiles the third starts at 30+170*2=370.
		int scap=(textureArray[4]).width+space;
		for(int i=0; i<amounts.Length; i++)
		{
			x=30+scap*i;
			GUI.DrawTexture(new Rect(x, y, textureArray[4].width, textureArray[4].height), textureArray[4]);
			
			
			GUI.DrawTexture(new Rect(x+(textureArray[4].width-textureArray[5].width)/2, y+10, textureArray[5].width, textureArray[5].height), textureArray[5]);
			GUI.Label(new Rect(x, y+50, textureArray[4].width, 70), amounts[i]+getString("\n CHIPS", preferedLanguage), commonButtonStyle);
			// Marks tiles whose index is below dailyBonus.day. With day 3, tiles 0 to 2 get the
			// overlay, and day 0 marks none.
			if(i<dailyBonus.day)
			{
				GUI.DrawTexture(new Rect(x, y+(textureArray[4].height-textureArray[6].height), textureArray[6].width, textureArray[6].height), textureArray[6]);
			}
		}
		GUI.EndGroup();
	}
	
	/// <summary>
	/// Setting dailyBonus to null stops showDailyBonus and lifts its block on the private table
	/// controls.
	/// </summary>
	void closeDailuBonus()
	{
		dailyBonus=null;
		FlurryEvent.onCloseClicked();
		Sound.playCloseButtonClicked();
		unloadPopUpImages();
	}
	
	/// <summary>
	/// A non-empty message is what makes errorPopUp appear. The title is only shown with it.
	/// </summary>
	void setErrorMessage(string title, string message)
	{
		errorMessage=message;
		errorTitle=title;
	}
	
	/// <summary>
	/// Draws the error box while errorMessage is non-empty. It stays until Ok clears the message.
	/// </summary>
	public void errorPopUp()
	{
		if(string.IsNullOrEmpty(errorMessage))
		{
			return;
		}
		
		loadErrorPopUpImages();
		GUI.enabled=true;
		
		int x=0;
		int y=0;
		int w=0;
		int h=0;
		
		int popUpWidth=650;
		int popUpHeight=365;
		
		commonButtonStyle.alignment=TextAnchor.MiddleLeft;
		commonButtonStyle.normal.textColor=Color.grey;
		commonButtonStyle.normal.background=null;
		
		commonClickButtonStyle.normal.background=errorPopUpImages[2];
		commonClickButtonStyle.active.background=errorPopUpImages[3];
		
		commonClickButtonStyle.fontSize=24;
		commonClickButtonStyle.normal.textColor=Color.white;
		commonClickButtonStyle.active.textColor=Color.white;
		commonClickButtonStyle.alignment=TextAnchor.MiddleCenter;
		
		
		// Everything inside this group uses coordinates relative to the centred 650x365 box.
		GUI.BeginGroup(new Rect((SCREEN_WIDTH-popUpWidth)/2, (SCREEN_HEIGHT-popUpHeight)/2, popUpWidth, popUpHeight));
		GUI.DrawTexture(new Rect(x,y, popUpWidth,popUpHeight), errorPopUpImages[0]);
		x=(popUpWidth-errorPopUpImages[1].width)/2;
		w=errorPopUpImages[1].width;
		y=90;
		
		commonButtonStyle.fontSize=22;
		
		GUI.Label(new Rect(x, y, errorPopUpImages[4].width, errorPopUpImages[4].height), getString(errorTitle, preferedLanguage), commonButtonStyle);// title
		
		y=120;
		h=140;
		
		GUI.BeginGroup(new Rect(x, y, w, h));//massege label
		// The message wraps within the 140px-high group and is clipped to it. wordWrap is turned
		// off again because the style is shared with the other popups.
		commonButtonStyle.wordWrap=true;
		GUI.Label(new Rect(0, 0, w, h), getString(errorMessage, preferedLanguage), commonButtonStyle);
		commonButtonStyle.wordWrap=false;
		
		GUI.EndGroup();
		
		
		y=265;
		GUI.DrawTexture(new Rect(x,y, w,errorPopUpImages[1].height), errorPopUpImages[1]);// title seprator
		
		y=285;
		if(GUI.Button(new Rect((popUpWidth-errorPopUpImages[2].width)/2 , y, errorPopUpImages[2].width, errorPopUpImages[2].height), getString("Ok",preferedLanguage), commonClickButtonStyle)) //Ok button
		{
			// Clears the trigger and drops the images, so the next error reloads them. EndGroup
			// must run before the early return to balance the BeginGroup above, or Unity reports
			// unbalanced GUI groups.
			errorMessage=null;
			errorPopUpImages=null;
			Sound.playCommonButtonClicked();
			GUI.EndGroup();
			return;
		}
		
		GUI.EndGroup();//end of pop up
		
		// The header is drawn after the group is closed, in screen coordinates, so it can sit at
		// the top edge of the box.
		x=(SCREEN_WIDTH-errorPopUpImages[4].width)/2-5;
		y=(SCREEN_HEIGHT-popUpHeight)/2+15;
		
		commonButtonStyle.normal.textColor=Color.white;
		commonButtonStyle.fontSize=24;
		
		GUI.DrawTexture(new Rect(x, y, errorPopUpImages[4].width, errorPopUpImages[4].height), errorPopUpImages[4]);
		GUI.Label(new Rect(x+25,y,errorPopUpImages[4].width, errorPopUpImages[4].height), getString("ERROR", preferedLanguage), commonButtonStyle);
	}
	
	/// <summary>
	/// Draws the exit confirmation. It reuses the error popup images and draws at depth -3, which
	/// puts it above the daily bonus at -2, since lower depth draws on top.
	/// </summary>
	public void exitGamePopUp()
	{
		if(!isExitGamePopUp)
		{
			return;
		}
		
		loadErrorPopUpImages();
		GUI.depth=-3;
		GUI.enabled=true;
		
		int x=0;
		int y=0;
		int w=0;
		int h=0;
		
		int popUpWidth=650;
		int popUpHeight=365;
		
		commonButtonStyle.alignment=TextAnchor.MiddleCenter;
		commonButtonStyle.normal.textColor=Color.grey;
		commonButtonStyle.normal.background=null;
		
		
		commonClickButtonStyle.alignment=TextAnchor.MiddleCenter;
		commonClickButtonStyle.normal.background=errorPopUpImages[2];
		commonClickButtonStyle.active.background=errorPopUpImages[3];
		
		commonClickButtonStyle.fontSize=24;
		commonClickButtonStyle.normal.textColor=Color.white;
		commonClickButtonStyle.active.textColor=Color.white;
		
		
		GUI.BeginGroup(new Rect((SCREEN_WIDTH-popUpWidth)/2, (SCREEN_HEIGHT-popUpHeight)/2, popUpWidth, popUpHeight));
		GUI.DrawTexture(new Rect(x,y, popUpWidth,popUpHeight), errorPopUpImages[0]);
		
		x=(popUpWidth-errorPopUpImages[1].width)/2;
		w=errorPopUpImages[1].width;
		
		y=90;
		
		commonButtonStyle.fontSize=22;
		// The first y value is overwritten before use. The message group starts at 100.
		y=100;
		h=140;
		
		GUI.BeginGroup(new Rect(x, y, w, h));//massege label
		commonButtonStyle.wordWrap=true;
		GUI.Label(new Rect(0, 0, w, h), getString("Are you sure you want to exit the game?", preferedLanguage), commonButtonStyle);
		commonButtonStyle.wordWrap=false;
		GUI.EndGroup();
		
		y=265;
		GUI.DrawTexture(new Rect(x, y, w,errorPopUpImages[1].height), errorPopUpImages[1]);// title seprator
		
		y=285;
		// Places the two buttons 100px either side of centre: Exit to the right, Cancel to the
		// left.
		int space=200;
		
		if(GUI.Button(new Rect((popUpWidth-errorPopUpImages[2].width)/2+space/2 , y, errorPopUpImages[2].width, errorPopUpImages[2].height), getString("Exit",preferedLanguage), commonClickButtonStyle)) //Exit button
		{
			isExitGamePopUp=false;
			// Application.Quit does nothing in the editor, so the lines after it still run there.
			// They clear the popup and close the group before returning.
			Application.Quit();
			errorPopUpImages=null;
			Sound.playCommonButtonClicked();
			GUI.EndGroup();
			return;
		}
		
		if(GUI.Button(new Rect((popUpWidth-errorPopUpImages[2].width)/2-space/2 , y, errorPopUpImages[2].width, errorPopUpImages[2].height), getString("Cancel",preferedLanguage), commonClickButtonStyle)) //cancel button
		{
			// Cancel only hides the prompt and drops the shared images. errorPopUp reloads them if
			// it needs them.
			isExitGamePopUp=false;
			errorPopUpImages=null;
			Sound.playCommonButtonClicked();
			GUI.EndGroup();
			return;
		}
		
		GUI.EndGroup();//end of pop up
		
		x=(SCREEN_WIDTH-errorPopUpImages[4].width)/2-5;
		y=(SCREEN_HEIGHT-popUpHeight)/2+15;
		
		commonButtonStyle.normal.textColor=Color.white;
		commonButtonStyle.fontSize=24;
		commonButtonStyle.alignment=TextAnchor.MiddleLeft;
		
		GUI.DrawTexture(new Rect(x, y, errorPopUpImages[4].width, errorPopUpImages[4].height), errorPopUpImages[4]);
		GUI.Label(new Rect(x+25,y,errorPopUpImages[4].width, errorPopUpImages[4].height), getString("EXIT GAME", preferedLanguage), commonButtonStyle);
	}
	
}
