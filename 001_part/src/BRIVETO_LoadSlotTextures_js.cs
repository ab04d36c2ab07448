/*
 * Dresses the slot machine scene for a chosen machine: given a slot name, it loads textures from
 * Resources by path and puts them on scene objects and GUI styles. LoadSceneTextures has to run
 * after the scene holding the SlotMachine/FBX_SLOT_MACHINE hierarchy is loaded, because every
 * object is found by GameObject.Find on a full path. A matching case sets the background, frame
 * and board materials, fills the texture fields and the button styles' backgrounds, puts fixed
 * icons on the fifteen visible reel boxes, then gives each reel's eighteen strip objects random
 * icons. Both cases load from the same England resource folder.
 */
using UnityEngine;

[System.Serializable]
public class BRIVETO_LoadSlotTextures_js : MonoBehaviour
{

	/// <summary>
	/// These texture and object fields are overwritten whenever a case matches, so any values set
	/// in the Inspector are replaced at that point.
	/// </summary>
	public Texture2D BG;
		public Texture2D frame;
		public Texture2D MainBG;
		/// <summary>
		/// GUIStyle objects whose backgrounds are replaced in place: normal gets the base image and
		/// active gets the matching _d image.
		/// </summary>
		public GUIStyle betleft;
		public GUIStyle betright;
		public GUIStyle buybtn;
		public GUIStyle gui_style_lobby;
		public GUIStyle settingbtn;
		public GUIStyle guistyleWindow;
		public GUIStyle guistylePayT;
	
		/// <summary>
		/// Hold the results of GameObject.Find from the last matching call, and stay null until a
		/// case has run.
		/// </summary>
		public GameObject BG_obj;
		public GameObject Frame_obj;
		public GameObject MainBG_obj;
		public GameObject Spinner01_box0;
		public Texture2D Spinner01_box0_texture;
		/// <summary>
		/// LoadSceneTextures fills these fields but does not put them on any renderer or style.
		/// </summary>
		public Texture2D maxbet_dim;
		public Texture2D maxbet_hi;
		public Texture2D paytable_hi;
		public Texture2D paytable_dim;
		public Texture2D load;
		public Texture2D dot;

		/// <summary>
		/// Counter for the strip loop, kept as a public field, so after a matching call it holds
		/// 19.
		/// </summary>
		public int i;
	
	/// <summary>
	/// The case is picked by an exact, case-sensitive string match. Any other value, including
	/// null, only logs the first message and changes nothing. Inside a case, a missing resource
	/// gives a null texture through the as cast. A missing scene path makes GameObject.Find return
	/// null, so the renderer access throws and the steps after it in that case do not run.
	/// </summary>
	public virtual void LoadSceneTextures(string selectSlot){
		
		Debug.Log("inside LoadSceneTextures ");
		
		switch (selectSlot) {
			case "SlotMachine_england":
				Debug.Log("inside LoadSceneTextures  /// switch case ");
			
				// Each load is followed by a Find and an assignment through renderer.material.
				// That gives the renderer its own material instance, so other objects that share
				// the original material keep their texture.
				BG = Resources.Load ("England/Background/BG") as Texture2D;
				BG_obj = GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/BG");
				BG_obj.renderer.material.mainTexture = BG;
			
				frame = Resources.Load ("England/Background/frame") as Texture2D;
				Frame_obj = GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Frame");
				Frame_obj.renderer.material.mainTexture = frame;
			
				MainBG = Resources.Load ("England/Background/MainBG") as Texture2D;
				MainBG_obj = GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Board");
				MainBG_obj.renderer.material.mainTexture = MainBG;
		
				// Each pair holds the base image and its _d counterpart from the same button
				// folder.
				maxbet_dim = Resources.Load ("England/Btn_Game/MaxLine") as Texture2D;
				maxbet_hi = Resources.Load ("England/Btn_Game/MaxLine_d") as Texture2D;
		
				paytable_dim = Resources.Load ("England/Btn_Game/paytable") as Texture2D;
				paytable_hi = Resources.Load ("England/Btn_Game/paytable_d") as Texture2D;
		
				load = Resources.Load ("England/Loading/loader") as Texture2D;
				dot = Resources.Load ("England/Loading/loading_dot") as Texture2D;

				// Backgrounds are written into the existing GUIStyle objects rather than new ones,
				// so every GUI call that draws with these style references shows the new images.
				betleft.normal.background= Resources.Load("England/Btn_Game/betleft") as Texture2D;
				betleft.active.background= Resources.Load("England/Btn_Game/betleft_d") as Texture2D;

				betright.normal.background= Resources.Load("England/Btn_Game/betright") as Texture2D;
				betright.active.background= Resources.Load("England/Btn_Game/betright_d") as Texture2D;

				buybtn.normal.background= Resources.Load("England/Btn_Game/Buy") as Texture2D;
				buybtn.active.background=Resources.Load("England/Btn_Game/Buy_d") as Texture2D;
		
				gui_style_lobby.normal.background = Resources.Load("England/Btn_Game/Lobby") as Texture2D;
				gui_style_lobby.active.background = Resources.Load("England/Btn_Game/Lobby_d") as Texture2D;
				
				settingbtn.normal.background = Resources.Load("England/Btn_Game/setting") as Texture2D;
				settingbtn.active.background = Resources.Load("England/Btn_Game/setting_d") as Texture2D;
				
				guistylePayT.normal.background = Resources.Load("England/Btn_Game/paytable") as Texture2D;
				guistylePayT.active.background = Resources.Load("England/Btn_Game/paytable_d") as Texture2D;


		// Fixed icons for the three visible boxes of each of the five reels. Box numbers run
		// across reels: reel n holds boxes 3(n-1) to 3(n-1)+2, so Spinner02 holds box3 to box5.
		// The first screen therefore always shows the same layout.
		GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner01/box0").renderer.material.mainTexture = Resources.Load ("England/Icon/1") as Texture2D;
		GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner01/box1").renderer.material.mainTexture = Resources.Load ("England/Icon/5") as Texture2D;
		GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner01/box2").renderer.material.mainTexture = Resources.Load ("England/Icon/8") as Texture2D;


		GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner02/box3").renderer.material.mainTexture = Resources.Load ("England/Icon/3") as Texture2D;
		GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner02/box4").renderer.material.mainTexture = Resources.Load ("England/Icon/1") as Texture2D;
		GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner02/box5").renderer.material.mainTexture = Resources.Load ("England/Icon/2") as Texture2D;

		GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner03/box6").renderer.material.mainTexture = Resources.Load ("England/Icon/10") as Texture2D;
		GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner03/box7").renderer.material.mainTexture = Resources.Load ("England/Icon/0") as Texture2D;
		GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner03/box8").renderer.material.mainTexture = Resources.Load ("England/Icon/5") as Texture2D;

		GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner04/box9").renderer.material.mainTexture = Resources.Load ("England/Icon/12") as Texture2D;
		GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner04/box10").renderer.material.mainTexture = Resources.Load ("England/Icon/5") as Texture2D;
		GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner04/box11").renderer.material.mainTexture = Resources.Load ("England/Icon/9") as Texture2D;
		
		GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner05/box12").renderer.material.mainTexture = Resources.Load ("England/Icon/2") as Texture2D;
		GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner05/box13").renderer.material.mainTexture = Resources.Load ("England/Icon/4") as Texture2D;
		GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner05/box14").renderer.material.mainTexture = Resources.Load ("England/Icon/8") as Texture2D;
			
		// stage text random 0-11 spinning 
			// set 18 items 
		for ( i=1;i<19;i++){
			// Each of the five lines makes its own Random.Range(0,12) call, so the reels do not
			// share a draw. The integer form excludes the upper bound, so icon 12 never appears on
			// a strip. For example, when i = 3 these lines fill Sp_tex_3 under Spinner01 through
			// Spinner05, and each may get a different icon.
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner01/Sp_tex_" + i).renderer.material.mainTexture = Resources.Load ("England/Icon/" + Random.Range(0,12)) as Texture2D;
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner02/Sp_tex_" + i).renderer.material.mainTexture = Resources.Load ("England/Icon/" + Random.Range(0,12)) as Texture2D;
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner03/Sp_tex_" + i).renderer.material.mainTexture = Resources.Load ("England/Icon/" + Random.Range(0,12)) as Texture2D;
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner04/Sp_tex_" + i).renderer.material.mainTexture = Resources.Load ("England/Icon/" + Random.Range(0,12)) as Texture2D;
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner05/Sp_tex_" + i).renderer.material.mainTexture = Resources.Load ("England/Icon/" + Random.Range(0,12)) as Texture2D;
		}
			break;
		
			// Repeats the first case step for step, with the same resource paths and the same
			// scene paths, so both names produce the same backgrounds, buttons and fixed reel
			// faces.
			case "SlotMachine_france":
			Debug.Log("inside LoadSceneTextures  /// switch case  france");
			
			BG = Resources.Load ("England/Background/BG") as Texture2D;
			BG_obj = GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/BG");
			BG_obj.renderer.material.mainTexture = BG;
			
			frame = Resources.Load ("England/Background/frame") as Texture2D;
			Frame_obj = GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Frame");
			Frame_obj.renderer.material.mainTexture = frame;
			
			MainBG = Resources.Load ("England/Background/MainBG") as Texture2D;
			MainBG_obj = GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Board");
			MainBG_obj.renderer.material.mainTexture = MainBG;
			
			maxbet_dim = Resources.Load ("England/Btn_Game/MaxLine") as Texture2D;
			maxbet_hi = Resources.Load ("England/Btn_Game/MaxLine_d") as Texture2D;
			
			paytable_dim = Resources.Load ("England/Btn_Game/paytable") as Texture2D;
			paytable_hi = Resources.Load ("England/Btn_Game/paytable_d") as Texture2D;
			
			load = Resources.Load ("England/Loading/loader") as Texture2D;
			dot = Resources.Load ("England/Loading/loading_dot") as Texture2D;
			
			betleft.normal.background= Resources.Load("England/Btn_Game/betleft") as Texture2D;
			betleft.active.background= Resources.Load("England/Btn_Game/betleft_d") as Texture2D;
			
			betright.normal.background= Resources.Load("England/Btn_Game/betright") as Texture2D;
			betright.active.background= Resources.Load("England/Btn_Game/betright_d") as Texture2D;
			
			buybtn.normal.background= Resources.Load("England/Btn_Game/Buy") as Texture2D;
			buybtn.active.background=Resources.Load("England/Btn_Game/Buy_d") as Texture2D;
			
			gui_style_lobby.normal.background = Resources.Load("England/Btn_Game/Lobby") as Texture2D;
			gui_style_lobby.active.background = Resources.Load("England/Btn_Game/Lobby_d") as Texture2D;
			
			settingbtn.normal.background = Resources.Load("England/Btn_Game/setting") as Texture2D;
			settingbtn.active.background = Resources.Load("England/Btn_Game/setting_d") as Texture2D;
			
			guistylePayT.normal.background = Resources.Load("England/Btn_Game/paytable") as Texture2D;
			guistylePayT.active.background = Resources.Load("England/Btn_Game/paytable_d") as Texture2D;
			
			
			// The same fixed box icons as the first case, so the opening layout is the same for
			// both slot names.
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner01/box0").renderer.material.mainTexture = Resources.Load ("England/Icon/1") as Texture2D;
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner01/box1").renderer.material.mainTexture = Resources.Load ("England/Icon/5") as Texture2D;
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner01/box2").renderer.material.mainTexture = Resources.Load ("England/Icon/8") as Texture2D;
			
			
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner02/box3").renderer.material.mainTexture = Resources.Load ("England/Icon/3") as Texture2D;
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner02/box4").renderer.material.mainTexture = Resources.Load ("England/Icon/1") as Texture2D;
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner02/box5").renderer.material.mainTexture = Resources.Load ("England/Icon/2") as Texture2D;
			
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner03/box6").renderer.material.mainTexture = Resources.Load ("England/Icon/10") as Texture2D;
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner03/box7").renderer.material.mainTexture = Resources.Load ("England/Icon/0") as Texture2D;
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner03/box8").renderer.material.mainTexture = Resources.Load ("England/Icon/5") as Texture2D;
			
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner04/box9").renderer.material.mainTexture = Resources.Load ("England/Icon/12") as Texture2D;
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner04/box10").renderer.material.mainTexture = Resources.Load ("England/Icon/5") as Texture2D;
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner04/box11").renderer.material.mainTexture = Resources.Load ("England/Icon/9") as Texture2D;
			
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner05/box12").renderer.material.mainTexture = Resources.Load ("England/Icon/2") as Texture2D;
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner05/box13").renderer.material.mainTexture = Resources.Load ("England/Icon/4") as Texture2D;
			GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner05/box14").renderer.material.mainTexture = Resources.Load ("England/Icon/8") as Texture2D;
			
			// stage text random 0-11 spinning 
			// set 18 items 
			for ( i=1;i<19;i++){
				// Strip icons are drawn again on every call, so two calls with the same name
				// usually leave different strips.
				GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner01/Sp_tex_" + i).renderer.material.mainTexture = Resources.Load ("England/Icon/" + Random.Range(0,12)) as Texture2D;
				GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner02/Sp_tex_" + i).renderer.material.mainTexture = Resources.Load ("England/Icon/" + Random.Range(0,12)) as Texture2D;
				GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner03/Sp_tex_" + i).renderer.material.mainTexture = Resources.Load ("England/Icon/" + Random.Range(0,12)) as Texture2D;
				GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner04/Sp_tex_" + i).renderer.material.mainTexture = Resources.Load ("England/Icon/" + Random.Range(0,12)) as Texture2D;
				GameObject.Find ("SlotMachine/FBX_SLOT_MACHINE/Spinner05/Sp_tex_" + i).renderer.material.mainTexture = Resources.Load ("England/Icon/" + Random.Range(0,12)) as Texture2D;
			}
			break;
		}
		
	}
	public virtual void Main(){}
}
