/*
 * Lays out the swipe items each frame from SwipeControl's smoothValue and records which item sits
 * in the centre slot. initManager must run after the items exist and the sizes are set; it derives
 * the spacing and configures SwipeControl.
 */
using UnityEngine;

public class SwipeManager : MonoBehaviour {

	public Transform[] obj = new Transform[0];

	private static int errorInPositioning = 20;
	private static float maxXPosLeft;
	public static float minXPos;
	public static float maxXPos = 115;
	private static float xDist;
	public static Rect rectManager;
	public static SwipeManager swipeInstance;
	private static float swipeSmoothFactor = 1.0f;

	// Use this for initialization
	void Awake(){
		swipeInstance=this;
	}

	public static void initManager(Rect touchArea) {
		
		minXPos = 20;
		
		maxXPosLeft = ((BRIVETO_MainMenu.SCREEN_WIDTH - SwipeSettingGUI.objectWidthLarge)/2);
		
		maxXPos = SwipeControl.SharedInstance.NumberOfLevel * (SwipeSettingGUI.objectWidth + SwipeSettingGUI.gapBtwObjects);

		// xDist is taken while minXPos is still 20; minXPos becomes the centred slot only at the
		// end. With 12 items 269 wide and no gap, xDist is 3208 and each index step, xDist / 11,
		// is about 291.6.
		xDist=maxXPos - minXPos;
		
		SwipeControl.SharedInstance.skipAutoSetup = true;
		SwipeControl.SharedInstance.clickEdgeToSwitch = false;
		
		SwipeControl.SharedInstance.SetMouseRect(touchArea);
		SwipeControl.SharedInstance.maxValue = SwipeControl.SharedInstance.NumberOfLevel - 1;
		SwipeControl.SharedInstance.partWidth = (BRIVETO_MainMenu.SCREEN_WIDTH/SwipeControl.SharedInstance.maxValue);
		SwipeControl.SharedInstance.Setup();
		swipeSmoothFactor = 1.0f / (SwipeControl.SharedInstance.NumberOfLevel-1);
		minXPos = maxXPosLeft;
	}

	void Update () {
		float xDist = SwipeManager.xDist;
		int extraSpaceX = 0;
		for(int i=0;i < SwipeControl.SharedInstance.NumberOfLevel;i++) {
			// Items after the centre item are pushed right by the extra width of the enlarged
			// centre item.
			if(i-1 == SwipeControl.centerValue) {
				extraSpaceX = (SwipeSettingGUI.objectWidthLarge - SwipeSettingGUI.objectWidth);
			}
			obj[i].position = new Vector3(minXPos + extraSpaceX + i * (xDist * swipeSmoothFactor) - SwipeControl.SharedInstance.smoothValue * swipeSmoothFactor * xDist,
				obj[i].position.y,
				obj[i].position.z
			);
			obj[i].position = new Vector3(
				obj[i].position.x,
				1f * (1f - Mathf.Clamp(Mathf.Abs(i - SwipeControl.SharedInstance.smoothValue), 0.0f, 1.0f)),
				obj[i].position.z
			);
			// centerValue becomes the last item whose x lies between 20 pixels left of the centre
			// slot and the slot's large width to its right.
			if(obj[i].position.x >= maxXPosLeft -errorInPositioning) {
				
				if(obj[i].position.x <= maxXPosLeft+SwipeSettingGUI.objectWidthLarge) {
					SwipeControl.centerValue=i;
				}
				
			}
		}
	}

}
