/*
 * Shows a loading overlay that blocks input. Awake loads a one-row sprite strip and scales each
 * frame to fit a 100x100 box. Update advances a clock while PlayAnimation is set, and OnGUI draws
 * a dimming image with the current frame on top. The timing fields are static, so every instance
 * shares them and resetValue restarts them for all.
 */
using UnityEngine;

public class BRIVETOLoad : MonoBehaviour {

    public Rect DisplayCordSprite;

    private int totalcell;
    private float width;
    private float height;
    private static int index = 0;
    private static int Counter = 0;
    private static float waitTime = 0;
    public int rowCount = 1;
    public int colCount = 1;
    public int framePerSeconds = 10;
    private Vector2 size = new Vector2();
    private Vector2 offset = new Vector2();
    private Vector2 scaleFactor = new Vector2();
    private Texture2D transparentImage;
    private Texture2D loadSprite;
    private float floatXpos;
    private float floatYpos;
    public static bool PlayAnimation = true;
   
    void Awake()
    {
        framePerSeconds = 20;
        colCount = 12;
        rowCount = 1;
        transparentImage = Resources.Load("TeenPatti/CommonPopUp/transparentImage") as Texture2D;
        loadSprite = Resources.Load("TeenPatti/CommonPopUp/loadSprite") as Texture2D;

        totalcell = rowCount * colCount;
        width = loadSprite.width;
        height = loadSprite.height;
        // The centring uses the unscaled frame size, not the 100x100 display box.
        floatXpos = (BRIVETO_MainMenu.SCREEN_WIDTH - (loadSprite.width / colCount))/ 2;
        floatYpos = (BRIVETO_MainMenu.SCREEN_HEIGHT - (loadSprite.height / rowCount))/ 2;
        DisplayCordSprite = new Rect(floatXpos, floatYpos, 100, 100);
        size = new Vector2(width / colCount, height / rowCount);
        // This fits one frame to the box. For example, a 1200x100 strip gives 100x100 frames and a
        // scale of 1, so the whole strip is drawn 1200 wide.
        scaleFactor = new Vector2(DisplayCordSprite.width / size.x, DisplayCordSprite.height / size.y);
        width = width * (scaleFactor.x);
        height = height * (scaleFactor.y);
        size.x = size.x * (scaleFactor.x);
        size.y = size.y * (scaleFactor.y);
    }

    void Update()
    {
        if (PlayAnimation)
        {
            // The clock moves 0.01 per Update call, not per second, so at 20 frames per second a
            // new frame shows every 5 calls.
            waitTime += 0.01f;
            LoadingSpritePlay();
        }
    }

    void LoadingSpritePlay()
    {
        Counter++;
        // For example, waitTime 0.35 gives (int)7.0 % 12 = 7, so offset.x = -7 * size.x shifts the
        // strip left to frame 7.
        index = (int)(waitTime * framePerSeconds) % (rowCount * colCount);
        index = index % totalcell;
        offset.x = (index % colCount) * -size.x;
        offset.y = (index / colCount) * -size.y;
    }

    void OnGUI()
    {
        if (loadSprite == null)
        {
            return;
        }
        GUI.depth = 0;
        BRIVETO_MainMenu.setGUIScale();

        // This invisible full-screen button catches clicks, so GUI controls behind the overlay do
        // not react to them.
        GUI.Button(new Rect(0, 0, BRIVETO_MainMenu.SCREEN_WIDTH, BRIVETO_MainMenu.SCREEN_HEIGHT), string.Empty, new GUIStyle());
        GUI.DrawTexture(new Rect(0,0, BRIVETO_MainMenu.SCREEN_WIDTH, BRIVETO_MainMenu.SCREEN_HEIGHT), transparentImage);

        // The group clips to DisplayCordSprite, so only the frame shifted under it stays visible.
        GUI.BeginGroup(DisplayCordSprite);
        GUI.DrawTexture(new Rect(offset.x, offset.y, width, height), loadSprite);
        GUI.EndGroup();
    }

    public static void resetValue() {
        waitTime = 0;
        index = 0;
        Counter = 0;
    }
}
