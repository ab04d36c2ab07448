/*
 * Creates count prefab items as children and stores them in SwipeManager's obj array for
 * positioning. Each item is named by its index, which SwipeSettingGUI parses back.
 */
using UnityEngine;

public class SwipeElement : MonoBehaviour {

	public void createSwipeElementList(int count){
		SwipeManager.swipeInstance.obj = new Transform[count];
		for(int n=0;n<count;n++){
			GameObject swipeElement=Instantiate(Resources.Load("TeenPatti/Prefab/SwipeElement")) as GameObject;
			swipeElement.transform.parent=transform;
			swipeElement.name=System.Convert.ToString(n);
			SwipeManager.swipeInstance.obj[n]=swipeElement.transform;
		}
	}
}
