[System.Serializable]
public partial class SpriteAnimationGUI_Basic : UnityEngine.MonoBehaviour {
	public SpriteAnimationGUI_Basic () {
		rowCount = 1;
		colCount = 1;
		framePerSeconds = 10;
	}
	public virtual void  Start (){
        Anim = false;
        // Frames are counted from this time. rowCount and colCount must be non-zero, or the sizes
        // below divide by zero and Update's modulo by totalcell fails.
        totalcell = rowCount*colCount;

        //get the width and height of the texture
        width  = sprite.width;
        height = sprite.height;
         
        //using the rowCount and colCount we calculate the individual frame's size
        size = new UnityEngine.Vector2(width/colCount, height/rowCount);
         
        //calculate the scale factor for the frame
        scaleFactor = new UnityEngine.Vector2(DisplayCord.width/size.x, DisplayCord.height/size.y); //this is so that the image can be scaled to the size of the button
         
        //adjust the width and height of the texture with the scale factor
        width  *= scaleFactor.x;
        // Example: a 512x128 sheet with 4 columns and 1 row has 128x128 frames. With a 64x64
        // DisplayCord the scale is 0.5, so the whole sheet is drawn 256x64.
        height *= scaleFactor.y;
        size.x *= scaleFactor.x;
        size.y *= scaleFactor.y;
         
        timer = UnityEngine.Time.time;
    }
    public virtual void  Update (){
        if(Anim)
        {
            //calculate the current frame every frame
            index = (int)( (UnityEngine.Time.time-timer)*framePerSeconds );
            index %= totalcell; //mod with total cell to ensure value doesn’t go pass max
             
            //from the current frame we calculate the x an y offset
            offset.x = ( index % colCount)*-size.x;
            offset.y = ( index / colCount)*-size.y;

        }
    }
    public virtual void  OnGUI (){
        if(Anim)
        {

        //this will scale the GUI when the resolution changes
        UnityEngine.Vector3 scale = new UnityEngine.Vector3(UnityScript.Lang.UnityBuiltins.parseFloat(UnityEngine.Screen.width)/800, UnityScript.Lang.UnityBuiltins.parseFloat(UnityEngine.Screen.height)/600, 1);
        // Positions are authored for 800x600. At 1600x1200 everything is drawn twice as large.
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(scale);
         
        //To make it drawable within a boundry - princiblly we make a group - draw the texture and close the group.
        UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(DisplayCord.x, DisplayCord.y, DisplayCord.width, DisplayCord.height));
        //the offset of the texture is changed according to index.

        
       
        UnityEngine.GUI.DrawTexture (ScaleRect.scaledRect(offset.x, offset.y, width, height), sprite);


            // index wraps at totalcell, so this stop is reached only when the sheet has more than
            // 15 cells.
            if (index > 14)
            {
                Anim = false;
                index = 0;
            }
        UnityEngine.GUI.EndGroup ();
    }
    }
    public virtual void  Main (){
    }
}
