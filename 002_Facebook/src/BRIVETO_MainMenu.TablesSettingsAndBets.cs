/*
 * Draws Unity immediate-mode GUI for the main menu and sends the matching server requests: the
 * poker-face picker, the settings list, table joins, the raise slider, seat allocation and the
 * community-card animation. Each drawing method is redrawn on every GUI event, so layout, clicks
 * and state changes all happen in the same pass. Screens change by assigning currentGUIMethod. The
 * shared GUI styles commonButtonStyle and commonClickButtonStyle are restyled before each control
 * that uses them. hSliderValue and vSliderValue are fields shared by several sliders, and
 * vSliderValue is reset by saveSettings and sendBetCommand. Requests are sent with
 * Poller.sendMesg, usually with a JsonMapper payload, and most are paired with waitAnimation.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System;
using System.Linq;

public partial class BRIVETO_MainMenu : MonoBehaviour
{
	/// <summary>
	/// Draws the avatar picker popup over the lobby. A horizontal slider scrolls a strip of
	/// fixed-size frames, and clicking an avatar only records its index in selectedFace. The choice
	/// is committed through pokerFaceSelected when Select or Use Facebook is pressed.
	/// </summary>
	public void drawPlayerAvtarList(Texture2D [] playerAvatarImages, bool isMale)
	{
		int totalAvatars=playerAvatarImages.Length;
		float frameWidth=183f;
		float frameHeight=196f;
		int frameGap=15;
		float scrollBarWidth=780f;
		// Sets the full strip width from the avatar count. For 6 avatars it is 6*(15+183)=1188, so
		// the slider runs from 0 to 1188-780=408.
		float scrollWidth=totalAvatars*(frameGap+frameWidth);
		int visibleAvatars=4;
		// Scrolling is only allowed with more than 4 avatars, because 4 frames already fill the
		// 780-wide view.
		bool isScrollable=totalAvatars>visibleAvatars;
		int boardWidth=878;
		int boardHeight=558;
		
		GUI.DrawTexture(ScaleRect.scaledRect((BRIVETO_MainMenu.SCREEN_WIDTH-boardWidth)/2, 40f, boardWidth, boardHeight),whiteBoardBig);
		drawTitleText(Color.white,Color.black,48,(BRIVETO_MainMenu.SCREEN_WIDTH-boardWidth)/2,100,boardWidth,60,"Select your Poker Face for the Game");
		
		// Disables the slider instead of hiding it when there is nothing to scroll. GUI.enabled is
		// restored right after so the buttons below stay clickable.
		if(!isScrollable)
			GUI.enabled=false;
		
		horizontalScroll(145,370,avatarScrollBar,scrollBarWidth,scrollWidth);
		
		if(!isScrollable)
			GUI.enabled=true;
		
		// The outer group clips to the visible 780-wide window. The inner group is shifted left by
		// hSliderValue, so moving the slider slides the whole strip under the clip.
		GUI.BeginGroup(ScaleRect.scaledRect(125f,160f,scrollBarWidth,frameHeight));
		GUI.BeginGroup(ScaleRect.scaledRect(-hSliderValue,0f,scrollWidth,frameHeight));
		
		int padding=10;
		float faceWidth=frameWidth-padding*2;
		float faceHeight=frameHeight-padding*2;
		
		for(int faceIndex=0;faceIndex<totalAvatars;faceIndex++)
		{
			// Gives each face's x inside the strip. For index 2 it is (15+183)*2+10=406, which
			// leaves the 10-pixel padding inside its frame.
			float faceX=(frameGap+frameWidth)*faceIndex+padding;
			
			// A null avatar image shows playerProfileImage and gets no button, so it can't be
			// selected.
			if(playerAvatarImages[faceIndex]!=null)
			{
				GUI.DrawTexture(ScaleRect.scaledRect(faceX,padding,faceWidth,faceHeight),playerAvatarImages[faceIndex]);
				if(GUI.Button(ScaleRect.scaledRect(faceX,padding,faceWidth,faceHeight),String.Empty,commonButtonStyle))
				{
					selectedFace=faceIndex;
				}
			}
			else
			{
				GUI.DrawTexture(ScaleRect.scaledRect(faceX,padding,faceWidth,faceHeight),playerProfileImage);
			}
			
			// The frame overlay is skipped for the selected face, and the selector texture is
			// drawn there instead.
			if(faceIndex!=selectedFace)
			{
				GUI.DrawTexture(ScaleRect.scaledRect(faceX-padding,0f,frameWidth,frameHeight),framePokerFace);
			}
		}
		
		// Uses the same x formula as faceX, so the selector lines up with the chosen face and
		// scrolls with the inner group.
		GUI.DrawTexture(ScaleRect.scaledRect((frameGap+frameWidth)*selectedFace+padding,padding,faceWidth,faceHeight),selector);
		
		// Closes both groups in reverse order of opening, as Unity requires before drawing
		// controls in screen coordinates again.
		GUI.EndGroup();
		GUI.EndGroup();
		
		// The shared click style is switched to red text and background here. It is switched again
		// for the close button further down, so the order of these assignments matters.
		commonClickButtonStyle.normal.textColor=Color.white;
		commonClickButtonStyle.active.textColor=Color.white;
		commonClickButtonStyle.normal.background=redButtonNormal;
		commonClickButtonStyle.active.background=redButtonActive;
		
		int buttonWidth=170;
		if(GUI.Button(ScaleRect.scaledRect((BRIVETO_MainMenu.SCREEN_WIDTH-boardWidth)/2+110,440f,buttonWidth,(float)this.redButtonNormal.height),getString("Select",preferedLanguage),commonClickButtonStyle))
		{
			pokerFaceSelected(selectedFace);
		}
		
		buttonWidth=200;
		// The button is only drawn for Facebook logins, because && short-circuits before
		// GUI.Button. Passing -1 to pokerFaceSelected stands for the Facebook option rather than
		// an index into the strip.
		if(guest.lastLoginType.Equals(facebookLoginText) && GUI.Button(ScaleRect.scaledRect((BRIVETO_MainMenu.SCREEN_WIDTH-boardWidth)/2+330,440f,buttonWidth,(float)this.redButtonNormal.height),getString("Use Facebook",preferedLanguage),commonClickButtonStyle))
		{
			pokerFaceSelected(-1);
		}
		
		commonClickButtonStyle.normal.background=closePopUpNormal;
		commonClickButtonStyle.active.background=closePopUpActive;
		
		// The visible close button sits at the board's top-right corner: (SCREEN_WIDTH+878)/2
		// minus the texture width.
		if(GUI.Button(ScaleRect.scaledRect((BRIVETO_MainMenu.SCREEN_WIDTH+boardWidth)/2-closePopUpNormal.width,40f,(float)closePopUpNormal.width,(float)closePopUpNormal.height),String.Empty,commonClickButtonStyle))
		{
			currentGUIMethod=new GUIMethod(CreateLobbyUI);
		}
		
		// An invisible button with an empty GUIStyle, 10 pixels up and left of the close icon. It
		// enlarges the touch area and also returns to the lobby.
		if(GUI.Button(ScaleRect.scaledRect(-10+(BRIVETO_MainMenu.SCREEN_WIDTH+boardWidth)/2-closePopUpNormal.width,30f,93f,87f),String.Empty,new GUIStyle()))
		{
			currentGUIMethod=new GUIMethod(CreateLobbyUI);
		}
	}
	
	/// <summary>
	/// Returns the lobby carousel and the shared horizontal slider to their first position, with
	/// startIndex back to 1.
	/// </summary>
	private void resetLobbyItems()
	{
		moveGroupToX=0;
		currGroupX=0;
		isPressed=false;
		startIndex=1;
		hSliderValue=0.0f;
	}
	
	/// <summary>
	/// Advances currGroupX by SPEED per call toward moveGroupToX. When the target is reached or
	/// passed, it snaps to the target, clears isPressed and shifts startIndex one step. For
	/// example, if SPEED were 50, going from 0 to -300 left would take 6 calls and end with
	/// startIndex decremented once.
	/// </summary>
	private void moveView()
	{
		Debug.Log("move view:"+isLeft);
		if(isLeft)
		{
			currGroupX-=SPEED;
			if(currGroupX<=moveGroupToX)
			{
				currGroupX=moveGroupToX;
				isPressed=false;
				startIndex--;
			}
		}
		else
		{
			currGroupX+=SPEED;
			if(currGroupX>=moveGroupToX)
			{
				currGroupX=moveGroupToX;
				isPressed=false;
				startIndex++;
			}
		}
	}
	
	/// <summary>
	/// Caches the serialized request in refreshTableList, so refreshTables can resend the same
	/// table-list query later without rebuilding it from tableTypes and the session.
	/// </summary>
	private void getTableListDetail(int index)
	{
		tableListTypeIndex=index;
		refreshTableList=JsonMapper.ToJson(new GetTableList(tableTypes[index],sessionDetail.casinoNo,getSpeed()));
		refreshTables();
	}
	
	/// <summary>
	/// Starts the wait animation before sending, so it shows until the table-list reply is handled.
	/// </summary>
	private void refreshTables()
	{
		waitAnimation();
		Poller.sendMesg("get table list", refreshTableList);
	}
	
	/// <summary>
	/// A null skin returns early and leaves hSliderValue unchanged. Otherwise the slider range is 0
	/// to scrollWidth-scrollBarWidth, which is the largest leftward offset that keeps the strip's
	/// end in view.
	/// </summary>
	public void horizontalScroll(int xPos,int yPos,GUISkin scrollBarSkin,float scrollBarWidth,float scrollWidth)
	{
		if(scrollBarSkin==null)
			return;
		
		hSliderValue = GUI.HorizontalSlider(ScaleRect.scaledRect(xPos,yPos,ScaleRect.inverseScaledWidth(scrollBarSkin.horizontalSlider.fixedWidth), ScaleRect.scaledWidth(scrollBarSkin.horizontalSlider.fixedHeight)), hSliderValue, 0.0f, scrollWidth-scrollBarWidth, scrollBarSkin.horizontalSlider, scrollBarSkin.horizontalSliderThumb);
	}
	
	/// <summary>
	/// Rejoins the table stored in tableDetail, reusing its recorded speed through
	/// joinTableOnInvite. It does nothing when no table detail is held.
	/// </summary>
	public void rejoinTable()
	{
		if(tableDetail==null)
			return;
		
		joinTableOnInvite(tableDetail.table.tableId,tableDetail.table.tableName,tableDetail.table.tableNo,tableDetail.table.minBuyIn,tableDetail.table.isSitNgo,tableDetail.table.ownerId,tableDetail.table.casinoNo,tableDetail.table.speed);
	}
	
	/// <summary>
	/// Builds and sends a join request whose speed comes from isFastTable: "fast" when set,
	/// "normal" otherwise. Sit-and-go tables use the JoinTable constructor that takes an extra -1L
	/// before minBuyIn, while regular tables pass minBuyIn in that position.
	/// </summary>
	public void joinTable(int tableId,string name,int tableNo,long minBuyIn,bool isSitNGo,string ownerId,int casinoNo)
	{
		string tableSpeed=null;
		if(isFastTable)
			tableSpeed="fast";
		else
			tableSpeed="normal";
		
		JoinTable joinTableRequest=null;
		if(isSitNGo)
			joinTableRequest=new JoinTable(isSitNGo,tableSpeed,tableId,tableNo,name,-1L,minBuyIn,casinoNo,ownerId);
		else
			joinTableRequest=new JoinTable(isSitNGo,tableSpeed,tableId,tableNo,name,minBuyIn,casinoNo,ownerId);
		
		string command="join table";
		string message=JsonMapper.ToJson(joinTableRequest);
		joinTableRequest=null;
		// The message is sent before waitAnimation starts, the reverse of the order used in
		// refreshTables.
		Poller.sendMesg(command, message);
		waitAnimation();
	}
	
	/// <summary>
	/// Same request as joinTable, except the speed string comes from the caller, such as an invite
	/// or a stored table, instead of from isFastTable.
	/// </summary>
	public void joinTableOnInvite(int tableId,string name,int tableNo,long minBuyIn,bool isSitNGo,string ownerId,int casinoNo,string speed)
	{
		JoinTable joinTableRequest=null;
		if(isSitNGo)
			joinTableRequest=new JoinTable(isSitNGo,speed,tableId,tableNo,name,-1L,minBuyIn,casinoNo,ownerId);
		else
			joinTableRequest=new JoinTable(isSitNGo,speed,tableId,tableNo,name,minBuyIn,casinoNo,ownerId);
		
		string command="join table";
		string message=JsonMapper.ToJson(joinTableRequest);
		joinTableRequest=null;
		Poller.sendMesg(command, message);
		waitAnimation();
	}
	
	/// <summary>
	/// Draws the raise slider and, under it, the amount that would be bet. The label adds
	/// chipsInPot to the slider value truncated to an int, so 250.7 with 1000 in the pot reads
	/// "$1250".
	/// </summary>
	private void displayRaiseBarScroll(long minValue,long maxvalue,long chipsInPot)
	{
		float raiseValue=verticalSlider(960,470,raiseBarSkin,maxvalue,minValue);
		
		GUI.BeginGroup(ScaleRect.scaledRect(895f,600f,200f,100f));
		
		// These style changes persist on the shared commonButtonStyle. Only the alignment is put
		// back afterwards, so later users must set their own background, colour and font size.
		commonButtonStyle.normal.background=null;
		commonButtonStyle.normal.textColor=Color.white;
		commonButtonStyle.fontSize=(int)ScaleRect.scaledHeight(18f);
		commonButtonStyle.alignment=TextAnchor.MiddleLeft;
		
		GUI.Label(ScaleRect.scaledRect(0f,50f,200f,50f),"$"+formatAmount((int)raiseValue+chipsInPot),commonButtonStyle);
		
		commonButtonStyle.alignment=TextAnchor.MiddleCenter;
		
		GUI.EndGroup();
	}
	
	private void logoutFromGameServer()
	{
		waitAnimation();
		// The log-off command carries no payload.
		Poller.sendMesg("log off", null);
	}
	
	/// <summary>
	/// Draws the scrollable settings list. The field index is used twice: first as last pass's row
	/// count to size the scroll range, then reset to 0 and incremented once per drawn row. On the
	/// first pass the count is therefore whatever index held before.
	/// </summary>
	public void SettingScreen()
	{
		if(rowBG==null)
		{
			// Row textures are loaded lazily, and rowBG also serves as the flag that loading has
			// happened.
			loadSettingScreenImages();
		}
		
	   int scrollList=8;
	   int totalItemsAvailable = index;

	   float itemHeight=rowBG.height;
	   float taskWidth=rowBG.width;
	
	
	   drawTitleTextWithBGEffect(48,0,20,BRIVETO_MainMenu.SCREEN_WIDTH,60,"Settings");
	
	    // the main background area
	
	 	GUI.DrawTexture(ScaleRect.scaledRect((BRIVETO_MainMenu.SCREEN_WIDTH-whiteBoard.width)/2, 100, whiteBoard.width, whiteBoard.height),whiteBoard);
	
	    // begin a new area where we want the scroll list to appear
		
		GUI.BeginGroup(ScaleRect.scaledRect((BRIVETO_MainMenu.SCREEN_WIDTH-whiteBoard.width)/2,100,whiteBoard.width, whiteBoard.height));
	
	
	
	    // display a bunch of items in the box
	
	    commonClickButtonStyle.fontSize=18;
	
	    commonButtonStyle.fontSize=18;
	
	    // The scroll range is the height of the rows beyond the 8 visible ones. With 10 rows of
	    // height 70 it is (10-8)*70=140; with fewer than 8 rows it goes negative.
	    float totalIndexHeight=(index-scrollList)*itemHeight;
	
	 
	    // Writes the shared vSliderValue, the same value the raise slider reads. saveSettings
	    // clears it to 0 when leaving.
	    float scroll_position=verticalScroll(860, 125, totalIndexHeight, scrollBarHeight, greyScroll);
	

	    // The middle group clips the list to 8 rows. The inner group is moved up by the scroll
	    // position, so rows drawn at index*itemHeight scroll with it.
	    GUI.BeginGroup(ScaleRect.scaledRect(55, 70, taskWidth+8,  (scrollList*itemHeight)));
	
	    GUI.BeginGroup(ScaleRect.scaledRect(8, -scroll_position, taskWidth, (totalItemsAvailable*itemHeight)));
	
	
	
	
	    // Row numbering restarts here, and each row's index++ leaves the final count in the field
	    // for the next pass's scroll range.
	    index=0;
	
	
		GUIStyle labelStyle=new GUIStyle();
	
		int widthAfterLableButton=580;
	
		int buttonWidth=137;
	
		// The x where the "Off" button sits, 55 pixels right of the "On" position at 580, inside
		// the 193-wide toggle track.
		int afterButtonWidth=widthAfterLableButton + 55;

		labelStyle.font=BRIVETO_MainMenu.impact;
		labelStyle.fontSize=30;
	
		labelStyle.normal.textColor=Color.white;
	
		labelStyle.alignment=TextAnchor.MiddleLeft;

		commonClickButtonStyle.active.background=greyButtonActive;
	
		commonClickButtonStyle.normal.background=greyButtonNormal;
	
		commonClickButtonStyle.alignment=TextAnchor.MiddleCenter;
		
		commonClickButtonStyle.normal.textColor=Color.white;
		
		commonClickButtonStyle.active.textColor=Color.white;
	
		commonClickButtonStyle.fontSize=30;
	
		commonButtonStyle.normal.background=rowBG;
		
		commonButtonStyle.fontSize= 30;
		
		commonButtonStyle.normal.textColor= Color.black;
		
		GUIStyle buttonLabel = new GUIStyle();
	
		String YES="On",NO="Off",LOGOUT="Logout";
		
		string foo =null;
		
		int btnWidth=193;
		// The login type string is both shown as the account label, through getString, and
		// compared against facebookLoginText.
		foo=guest.lastLoginType ;
		
		// Each row calls changeStyle with its own index before drawing, so the row whose index
		// equals settingSelected gets the highlighted background and white text.
		changeStyle(index);
		
		// Section header rows still use up an index, so they shift the numbers of every row below
		// them.
		GUI.Label(ScaleRect.scaledRect(0f,(itemHeight)*(index++),taskWidth, itemHeight),getString("Account Setting",preferedLanguage), commonButtonStyle);
				
		changeStyle(index);
		
		GUI.Box(ScaleRect.scaledRect(0f,(itemHeight)*(index),taskWidth,itemHeight),String.Empty,commonButtonStyle);
		
		// A borderless button covering the label area only marks the row as selected for
		// highlighting.
		if (GUI.Button(ScaleRect.scaledRect(0f,(itemHeight)*(index),(float)widthAfterLableButton,(float) itemHeight), String.Empty, buttonLabel))
		{
			settingSelected=index;
		}
		// Sends the server log-off first. For Facebook logins it then also marks the logoff as
		// explicit and signs out of Facebook.
		if(GUI.Button(ScaleRect.scaledRect(widthAfterLableButton,(itemHeight)*(index)+((float)itemHeight-greyButtonNormal.height)/2,btnWidth,(float)this.greyButtonNormal.height),getString(LOGOUT,preferedLanguage),commonClickButtonStyle))
		{
			settingSelected=index;
			
			logoutFromGameServer();
			
			if(foo.Equals (facebookLoginText))
			{
                isExplicitLoggedOff = true;
                logoutFromFacebook();
			}
		}
		
		labelStyle=changeLabelStyle(index,labelStyle);
		
		GUI.Label(ScaleRect.scaledRect(10f,(itemHeight)*(index++),taskWidth-20, (float)itemHeight), getString(foo,preferedLanguage), labelStyle);
		
		// The password row appears only for BRIVETO logins and the user-name row only for
		// non-Facebook logins. Row indices below therefore depend on login type, and
		// settingSelected refers to a position, not a particular setting.
		if (guest.lastLoginType.Equals(BRIVETOLoginText))
		{
			changeStyle(index);	
			
			GUI.Box(ScaleRect.scaledRect(0f,(itemHeight)*(index),taskWidth,itemHeight),String.Empty,commonButtonStyle);
			
			if (GUI.Button(ScaleRect.scaledRect(0f,(itemHeight)*(index),(float)widthAfterLableButton,(float) itemHeight), String.Empty, buttonLabel))
			{
				settingSelected=index;
			}
			
			if(GUI.Button(ScaleRect.scaledRect(widthAfterLableButton,(itemHeight)*(index)+((float)itemHeight-greyButtonNormal.height)/2,btnWidth,(float)this.greyButtonNormal.height),getString("Change",preferedLanguage),commonClickButtonStyle))
			{
				// Remembers this screen so the password screen can return to it through
				// previousMethod.
				previousMethod=currentGUIMethod;
				currentGUIMethod=new GUIMethod(changePassword);
			}
			
			labelStyle=changeLabelStyle(index,labelStyle);
			GUI.Label(ScaleRect.scaledRect(10f,(itemHeight)*(index++),taskWidth-20, (float)itemHeight), getString("Account Password",preferedLanguage), labelStyle);
				
		}
		
		if(!guest.lastLoginType.Equals(facebookLoginText))
		{
		    changeStyle(index);	
			
			GUI.Box(ScaleRect.scaledRect(0f,(itemHeight)*(index),taskWidth,itemHeight),String.Empty,commonButtonStyle);
			
			if (GUI.Button(ScaleRect.scaledRect(0f,(itemHeight)*(index),(float)widthAfterLableButton,(float) itemHeight), String.Empty, buttonLabel))
			{
				settingSelected=index;
			}
			
			if(GUI.Button(ScaleRect.scaledRect(widthAfterLableButton,(itemHeight)*(index)+((float)itemHeight-greyButtonNormal.height)/2,btnWidth,(float)this.greyButtonNormal.height),getString("Edit",preferedLanguage),commonClickButtonStyle))
			{
				// Clears the shared edit buffer so the name popup opens empty.
				editableText=String.Empty;
				currentGUIMethod=new GUIMethod(enterNamePopUp);
			}
			labelStyle=changeLabelStyle(index,labelStyle);
			GUI.Label(ScaleRect.scaledRect(10f,(itemHeight)*(index++),taskWidth-20, (float)itemHeight), getString("User Name",preferedLanguage), labelStyle);
		}
		
		changeStyle(index);	
				
		GUI.Box(ScaleRect.scaledRect(0f,(itemHeight)*(index),taskWidth,itemHeight),String.Empty,commonButtonStyle);
		
		if (GUI.Button(ScaleRect.scaledRect(0f,(itemHeight)*(index),(float)widthAfterLableButton,(float) itemHeight), String.Empty, buttonLabel))
		{
			settingSelected=index;
		}
		
		if(GUI.Button(ScaleRect.scaledRect(widthAfterLableButton,(itemHeight)*(index)+((float)itemHeight-greyButtonNormal.height)/2,btnWidth,(float)this.greyButtonNormal.height),getString("Change",preferedLanguage),commonClickButtonStyle))
		{
			editableText=String.Empty;
			currentGUIMethod=new GUIMethod(FemaleDealerAvatar);
		}
		labelStyle=changeLabelStyle(index,labelStyle);
		GUI.Label(ScaleRect.scaledRect(10f,(itemHeight)*(index++),taskWidth-20, (float)itemHeight), getString("Dealer Avatar",preferedLanguage), labelStyle);
		
		changeStyle(index);
		
		GUI.Box(ScaleRect.scaledRect(0f,(itemHeight)*(index),taskWidth,itemHeight),String.Empty,commonButtonStyle);
		
		if (GUI.Button(ScaleRect.scaledRect(0f,(itemHeight)*(index),(float)widthAfterLableButton,(float) itemHeight), String.Empty, buttonLabel))
		{
			settingSelected=index;
		}
		if(GUI.Button(ScaleRect.scaledRect(widthAfterLableButton,(itemHeight)*(index)+((float)itemHeight-greyButtonNormal.height)/2,btnWidth,(float)this.greyButtonNormal.height),getString("Change",preferedLanguage),commonClickButtonStyle))
		{
			editableText=String.Empty;
			currentGUIMethod=new GUIMethod(MalePokerFace);
		}
		labelStyle=changeLabelStyle(index,labelStyle);
		GUI.Label(ScaleRect.scaledRect(10f,(itemHeight)*(index++),taskWidth-20, (float)itemHeight), getString("Poker Face",preferedLanguage), labelStyle);


		changeStyle(index);
		
		GUI.Label(ScaleRect.scaledRect(0f,(itemHeight)*(index++),taskWidth  , (float)itemHeight), getString("Game Options",preferedLanguage), commonButtonStyle);
		
		changeStyle(index);
				
		GUI.Box(ScaleRect.scaledRect(0f,(itemHeight)*(index),taskWidth,itemHeight),String.Empty,commonButtonStyle);
		
		if (GUI.Button(ScaleRect.scaledRect(0f,(itemHeight)*(index),(float)widthAfterLableButton,(float) itemHeight), String.Empty, buttonLabel))
		{
			settingSelected=index;
		}
		
		// Each toggle row first draws greyButtonActive across the full 193-wide track. It then
		// draws a 137-wide button at x 580 when the setting is on, or at 635 when it is off, so
		// the knob's side shows the state. Clicking it flips the static Setting flag.
		GUI.DrawTexture(ScaleRect.scaledRect(widthAfterLableButton,(itemHeight)*(index)+((float)itemHeight-greyButtonNormal.height)/2,btnWidth,(float)this.greyButtonNormal.height),this.greyButtonActive);
		if(Setting.chatBubble)
		{
			if(GUI.Button(ScaleRect.scaledRect(widthAfterLableButton,(itemHeight)*(index)+((float)itemHeight-greyButtonNormal.height)/2,buttonWidth,(float)this.greyButtonNormal.height),getString(YES,preferedLanguage),commonClickButtonStyle))
			{
				settingSelected=index;
				Setting.chatBubble=false;
			}
		}
		else if(GUI.Button(ScaleRect.scaledRect(afterButtonWidth,(itemHeight)*(index)+((float)itemHeight-greyButtonNormal.height)/2,buttonWidth,(float)this.greyButtonNormal.height),getString(NO,preferedLanguage),commonClickButtonStyle))	
		{
			settingSelected=index;
			Setting.chatBubble=true;
		}
		labelStyle=changeLabelStyle(index,labelStyle);
		GUI.Label(ScaleRect.scaledRect(10f,(itemHeight)*(index++),taskWidth-20, (float)itemHeight), getString("Chat Bubble",preferedLanguage), labelStyle);
		
		changeStyle(index);
				
		GUI.Box(ScaleRect.scaledRect(0f,(itemHeight)*(index),taskWidth,itemHeight),String.Empty,commonButtonStyle);
		
		if (GUI.Button(ScaleRect.scaledRect(0f,(itemHeight)*(index),(float)widthAfterLableButton,(float) itemHeight), String.Empty, buttonLabel))
		{
			settingSelected=index;
		}
		
		GUI.DrawTexture(ScaleRect.scaledRect(widthAfterLableButton,(itemHeight)*(index)+((float)itemHeight-greyButtonNormal.height)/2,btnWidth,(float)this.greyButtonNormal.height),this.greyButtonActive);
		if(Setting.sound)
		{
			if(GUI.Button(ScaleRect.scaledRect(widthAfterLableButton,(itemHeight)*(index)+((float)itemHeight-greyButtonNormal.height)/2,buttonWidth,(float)this.greyButtonNormal.height),getString(YES,preferedLanguage),commonClickButtonStyle))
			{
				settingSelected=index;
				Setting.sound=false;
			}
		}
		else if(GUI.Button(ScaleRect.scaledRect(afterButtonWidth,(itemHeight)*(index)+((float)itemHeight-greyButtonNormal.height)/2,buttonWidth,(float)this.greyButtonNormal.height),getString(NO,preferedLanguage),commonClickButtonStyle))	
		{
			settingSelected=index;
			Setting.sound=true;
		}
		labelStyle=changeLabelStyle(index,labelStyle);
		GUI.Label(ScaleRect.scaledRect(10f,(itemHeight)*(index++),taskWidth-20, (float)itemHeight), getString("Sound",preferedLanguage), labelStyle);
		
		changeStyle(index);
		GUI.Box(ScaleRect.scaledRect(0f,(itemHeight)*(index),taskWidth,itemHeight),String.Empty,commonButtonStyle);
		
		if (GUI.Button(ScaleRect.scaledRect(0f,(itemHeight)*(index),(float)widthAfterLableButton,(float) itemHeight), String.Empty, buttonLabel))
		{
			settingSelected=index;
		}
		
		GUI.DrawTexture(ScaleRect.scaledRect(widthAfterLableButton,(itemHeight)*(index)+((float)itemHeight-greyButtonNormal.height)/2,btnWidth,(float)this.greyButtonNormal.height),this.greyButtonActive);
		if(Setting.handStrengthMeter)
		{
			if(GUI.Button(ScaleRect.scaledRect(widthAfterLableButton,(itemHeight)*(index)+((float)itemHeight-greyButtonNormal.height)/2,buttonWidth,(float)this.greyButtonNormal.height),getString(YES,preferedLanguage),commonClickButtonStyle))
			{
				settingSelected=index;
				Setting.handStrengthMeter=false;
			}
		}
		else if(GUI.Button(ScaleRect.scaledRect(afterButtonWidth,(itemHeight)*(index)+((float)itemHeight-greyButtonNormal.height)/2,buttonWidth,(float)this.greyButtonNormal.height),getString(NO,preferedLanguage),commonClickButtonStyle))	
		{
			settingSelected=index;
			Setting.handStrengthMeter=true;
		}
		labelStyle=changeLabelStyle(index,labelStyle);
		GUI.Label(ScaleRect.scaledRect(10f,(itemHeight)*(index++),taskWidth-20, (float)itemHeight), getString("Hand Strength Meter",preferedLanguage), labelStyle);
		
		// The vibration row is drawn only when vibration is supported, so the Private Table row's
		// index differs between devices.
		if(isVibrationSupported)
		{
			changeStyle(index);

			GUI.Box(ScaleRect.scaledRect(0f,(itemHeight)*(index),taskWidth,itemHeight),String.Empty,commonButtonStyle);
			
			if (GUI.Button(ScaleRect.scaledRect(0f,(itemHeight)*(index),(float)widthAfterLableButton,(float) itemHeight), String.Empty, buttonLabel))
			{
				settingSelected=index;
			}
			
			GUI.DrawTexture(ScaleRect.scaledRect(widthAfterLableButton,(itemHeight)*(index)+((float)itemHeight-greyButtonNormal.height)/2,btnWidth,(float)this.greyButtonNormal.height),this.greyButtonActive);
			if(Setting.vibrate)
			{
				if(GUI.Button(ScaleRect.scaledRect(widthAfterLableButton,(itemHeight)*(index)+((float)itemHeight-greyButtonNormal.height)/2,buttonWidth,(float)this.greyButtonNormal.height),getString(YES,preferedLanguage),commonClickButtonStyle))
				{
					settingSelected=index;
					Setting.vibrate=false;
				}
			}
			else if(GUI.Button(ScaleRect.scaledRect(afterButtonWidth,(itemHeight)*(index)+((float)itemHeight-greyButtonNormal.height)/2,buttonWidth,(float)this.greyButtonNormal.height),getString(NO,preferedLanguage),commonClickButtonStyle))	
			{
				settingSelected=index;
				Setting.vibrate=true;
			}
			labelStyle=changeLabelStyle(index,labelStyle);
			GUI.Label(ScaleRect.scaledRect(10f,(itemHeight)*(index++),taskWidth-20, (float)itemHeight), getString("Vibration",preferedLanguage), labelStyle);
		}
		
		changeStyle(index);
		
		GUI.Box(ScaleRect.scaledRect(0f,(itemHeight)*(index),taskWidth,itemHeight),String.Empty,commonButtonStyle);
		
		if (GUI.Button(ScaleRect.scaledRect(0f,(itemHeight)*(index),(float)widthAfterLableButton,(float) itemHeight), String.Empty, buttonLabel))
		{
			settingSelected=index;
		}
		
		if(GUI.Button(ScaleRect.scaledRect(widthAfterLableButton,(itemHeight)*(index)+((float)itemHeight-greyButtonNormal.height)/2,btnWidth,(float)this.greyButtonNormal.height),getString("Configure",preferedLanguage),commonClickButtonStyle))
		{
			// Copies the session's private-table config into the editing fields before switching
			// screens, so the configure screen starts from the saved values. isFastTable is true
			// only for the exact string "fast".
			privateTableBigBlind= sessionDetail.config.bigBlind;
			isFastTable=(sessionDetail.config.speed.Equals("fast"))?true:false;
			previousMethod=currentGUIMethod;
			currentGUIMethod=new GUIMethod(configurePrivateTable);
		}
		labelStyle=changeLabelStyle(index,labelStyle);
		GUI.Label(ScaleRect.scaledRect(10f,(itemHeight)*(index++),taskWidth-20, (float)itemHeight), getString("Private Table",preferedLanguage), labelStyle);
		
	


	    // The three EndGroup calls close the inner scroll group, the clip group and the board
	    // group, in reverse order of opening.
	    GUI.EndGroup();

	    GUI.EndGroup();

	    // End the scroll view that we began above.

	    GUI.EndGroup();
	
	
	
		commonClickButtonStyle.normal.background=closePopUpNormal;
		commonClickButtonStyle.active.background=closePopUpActive;
	
	    int xStart=BRIVETO_MainMenu.SCREEN_WIDTH;
	
	    int yStart=100;
	
	    
	
	    // The visible close button saves settings and always goes to the lobby.
	    if(GUI.Button(ScaleRect.scaledRect(((xStart+whiteBoard.width)/2)-(int) (closePopUpNormal.width),yStart,(float) closePopUpNormal.width,(float) closePopUpNormal.height),String.Empty, commonClickButtonStyle))
		{
		    saveSettings();			
			currentGUIMethod=new GUIMethod(CreateLobbyUI);
		}

	    // A larger invisible hit area, 10 pixels wider on each side, also saves settings but
	    // returns to previousMethod instead of the lobby.
	    if (GUI.Button(ScaleRect.scaledRect(((xStart+whiteBoard.width)/2)-(int) (closePopUpNormal.width)-10,yStart-10,(float)(closePopUpNormal.width+20), (float)(closePopUpNormal.height+20)), String.Empty, new GUIStyle()))
		{
			saveSettings();
			currentGUIMethod=previousMethod;
		}
		
		// The lobby background is reassigned on every pass while this screen is shown.
		commonBGTexture=commonLobbyBG;
	}
	
	/// <summary>
	/// Resets the shared vertical slider so the next list or raise bar starts from its default. It
	/// then sends a newly constructed Setting serialized as JSON.
	/// </summary>
	void saveSettings()
	{
		vSliderValue=0.0f;
		Setting setting=new Setting();
		Poller.sendMesg("save settings", JsonMapper.ToJson(setting));
	}
	
	/// <summary>
	/// Restyles the shared commonButtonStyle for one row: highlighted when the row index matches
	/// settingSelected, plain rowBG with black text otherwise.
	/// </summary>
	void changeStyle(int index)
	{
		if(settingSelected == index )
		{
			commonButtonStyle.normal.background=rowSelected;
			commonButtonStyle.normal.textColor=Color.white;
		}
		else
		{
		    commonButtonStyle.normal.background=rowBG;
			commonButtonStyle.normal.textColor=Color.black;
		}
	}
	
	/// <summary>
	/// Mutates and returns the same GUIStyle instance, so the caller's label style carries the last
	/// row's colour until it is set again.
	/// </summary>
	GUIStyle changeLabelStyle(int index,GUIStyle buttonLabel)
	{
		if(settingSelected == index )
		{
			buttonLabel.normal.textColor=Color.white;
		}
		else
		{
		    buttonLabel.normal.textColor=Color.black;
		}
		
		return buttonLabel;
	}
	
	/// <summary>
	/// Abbreviates large amounts. The integer division picks the unit, so 999,999 stays "999999",
	/// while 2,500,000,000 formats as "2.50B" and 3,000,000 as "3.00M", which the Replace trims to
	/// "3M". Amounts below one million, including negatives, use plain ToString.
	/// </summary>
	public string formatAmount(long amount)
	{
		
		if (amount/1000000000>=1)
		{
			return (amount/1000000000.0).ToString("0.#0B").Replace(".00",String.Empty);
		}
		else if (amount/1000000>=1)
			{
				return (amount/1000000.0).ToString("0.#0M").Replace(".00",String.Empty);
		}
		else
		{
			return amount.ToString();
		}
	}
	
	/// <summary>
	/// Slider from 0 at the top to sliderTopValue at the bottom. The result is stored in the shared
	/// vSliderValue and returned as the scroll offset.
	/// </summary>
	public float verticalScroll(int xPos,int yPos,float sliderTopValue,int scrollBarHeight,GUISkin skin)
	{
		vSliderValue = GUI.VerticalSlider(ScaleRect.scaledRect(xPos,yPos,skin.verticalSlider.fixedWidth,skin.verticalSlider.fixedHeight), vSliderValue, 0,sliderTopValue, skin.verticalSlider, skin.verticalSliderThumb);
		return vSliderValue;
	}
	
		
	/// <summary>
	/// Raises the shared value to minValue first, so a value left at 0 by saveSettings or
	/// sendBetCommand starts at the minimum raise. With min 200, a value of 0 becomes 200. maxValue
	/// is passed as the slider's top value, so dragging up raises the bet.
	/// </summary>
	float verticalSlider(int xPos,int yPos,GUISkin skin,float maxValue,float minValue)
		{
			if (vSliderValue<minValue)
				vSliderValue=minValue;
			vSliderValue = GUI.VerticalSlider(ScaleRect.scaledRect(xPos,yPos,ScaleRect.inverseScaledWidth(skin.verticalSlider.fixedWidth), ScaleRect.inverseScaledHeight(skin.verticalSlider.fixedHeight)), vSliderValue, maxValue,minValue, skin.verticalSlider, skin.verticalSliderThumb);
		
			return vSliderValue;
	   }
		
	
	/// <summary>
	/// Before sending a betting command, clears any pending side-show sender, marks the five-second
	/// warning as shown and restarts the turn timer. It also resets the raise slider so the next
	/// raise starts from its minimum, and stops sound. The command goes out with no payload.
	/// </summary>
	void sendBetCommand(string command)
    {
    	sideShowRequestSender=null;
		PhraseCategory.fiveSecsLeft.shown = true;
		gameState.timeInterval = DateTime.Now;
		vSliderValue = 0.0f;
		
		Sound.stop();
		
		Poller.sendMesg(command, null);	
    }
	
	/// <summary>
	/// Rebuilds the seat-to-player and user-to-seat maps from the server's player list. On a
	/// duplicate seat or user id, the first player listed is kept. Players holding cards either get
	/// a dealing animation on a new game or are marked dealt at once.
	/// </summary>
	public void allotSeats(Player [] players, bool isNewGame)
	{
		if (players!=null)
		{
	
		gameState.allottedSeats=null;
		gameState.playerSeatNo=null;
			
		gameState.allottedSeats=new Dictionary<int, Player>();
		gameState.playerSeatNo=new Dictionary<string, int>();

		//clear list of elements so that new data can be added
		gameState.playerSeatNo.Clear();	
		gameState.allottedSeats.Clear();
	
		
		//iterate each player retrieved
		foreach (Player player in players)
		{
			if(!gameState.allottedSeats.ContainsKey(player.seatNo))
				gameState.allottedSeats.Add(player.seatNo, player);
			
			if(!gameState.playerSeatNo.ContainsKey(player.userId))
				gameState.playerSeatNo.Add(player.userId,player.seatNo);
	
			if(player.noOfCardsInHand>0 || (player.hand!=null && player.hand.Length>0))	
			{		
			  	if(isNewGame)
				{
				  // getSeatNumber's result picks the target row in playerPosition and
				  // handCardsPos. Cards fly from position 0 toward that seat at 80% of the in-game
				  // card size.
				  int startPosition=getSeatNumber(player.seatNo);
				  float scale=0.8f;
				  StartCoroutine(showCardDealingAnimation(player.seatNo,playerPosition[0,0],playerPosition[0,1],playerPosition[startPosition,0]
				                                          +handCardsPos[startPosition],playerPosition[startPosition,1],playingCardBack,
				                                          (int)(ingameCardW*scale),(int)(ingameCardH*scale),3));			  	
				}
				else
					cardDealt[player.seatNo]=true;
			}
			}
			// Only looks at this player's own seat, and only if it is occupied and has a last
			// action. The blind phrases are matched case-insensitively through ToLower, and the XP
			// values are copied into the session.
			if (gameState.allottedSeats.ContainsKey(gameState.thisPlayerSeatNo) && gameState.allottedSeats[gameState.thisPlayerSeatNo].lastActionDesc!=null)
			{
				if(gameState.allottedSeats[gameState.thisPlayerSeatNo].lastActionDesc.ToLower().Equals("big blind"))
				{
					showGeneralPhrases(PhraseCategory.bigBlind,sessionDetail.dealerAvtarId);
				}
				
				if(gameState.allottedSeats[gameState.thisPlayerSeatNo].lastActionDesc.ToLower().Equals("small blind"))
				{
					showGeneralPhrases(PhraseCategory.smallBlind,sessionDetail.dealerAvtarId);
				}
				
				sessionDetail.xp=gameState.allottedSeats[gameState.thisPlayerSeatNo].xp;
				sessionDetail.xpToUnlockNextLevel=gameState.allottedSeats[gameState.thisPlayerSeatNo].xpToUnlockNextLevel;
			}
		}
		
		// Runs even when players is null, so community cards can still be revealed.
		showCommunityCardsAnimation();
	}
	
	/// <summary>
	/// Starts the community-card animation only when the game state lists more cards than
	/// totalCardsOpen, so cards already shown are not replayed. A null card list does nothing.
	/// </summary>
	private void showCommunityCardsAnimation()
	{
		if(gameState.communityCards==null)
			return;
		if(totalCardsOpen<gameState.communityCards.Count)
		{
			StartCoroutine(playCommunityCardsAnimation(gameState.communityCards.ToArray(),communityCardsAnimStartX,communityCardsAnimStartY,communityCardsAnimGap));
	    }
	}

}
