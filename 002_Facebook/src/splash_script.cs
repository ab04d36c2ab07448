/*
 * Shows one splash image, swaps in a second and then loads the gamePlay scene. Also declares gift
 * and language enums and a callback interface for HTTP responses.
 */
using UnityEngine;

public enum GiftType {
  STUFF,
  SPORTS,
  FOOD,
  ANIMAL,
  PREMIUM
}

public interface HttpResponseHandler {
  void onSuccess(string data);
  void onFailure(string data);
}

public class splash_script : MonoBehaviour {
  Texture2D splashScreen;
  int wait_counter = 0;
  int delayOnScreen = 100;


  void Start () {

    BRIVETO_MainMenu.initFacebook();
    Application.runInBackground = true;

    BRIVETO_MainMenu.persistentPath = Application.persistentDataPath + "/";
    splashScreen = Resources.Load("TeenPatti/Splash/syrenix-production") as Texture2D;
  }

  void OnGUI () {
    BRIVETO_MainMenu.setGUIScale();

    // The counter counts OnGUI calls, which can come several times a frame, not frames: the image
    // changes at 100 calls and the scene loads after 170.
    wait_counter++;
    GUI.DrawTexture(new Rect(0, 0, BRIVETO_MainMenu.SCREEN_WIDTH , BRIVETO_MainMenu.SCREEN_HEIGHT), splashScreen);
    
    if(wait_counter == delayOnScreen){
      splashScreen = Resources.Load("TeenPatti/Splash/splash") as Texture2D;
    }else if (wait_counter > delayOnScreen * 1.7f){
        Application.LoadLevel ("gamePlay");
    }
  }
}

public enum Language {
    ENGLISH,
    JAPANESE,
    CHINESE,
    HINDI
}
