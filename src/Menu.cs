using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu : MonoBehaviour
{
	
	 private Texture2D mainMenuBtnBG;
	 private Texture missionBtn;
	 private Texture helpBtn;
	 private Texture helpText;
	 private Texture startBtn;
	 private Texture instructionBG;
	 private Texture backText;
	 private Texture musicOnText;
	 private Texture musicOffText;
	 private Texture texShare, texApp, texSoundOn, texSoundOff, texTitle, texBG, texQuit;
	 private Texture texTryMe;
   	  public Texture texMenu;
   	 public AudioClip buttonClick;
	 public AudioClip HeliSound;
	 /// <summary>
	 /// Set once by Escape in Update; after that OnGUI stops drawing buttons and takes the else
	 /// branch on every GUI pass.
	 /// </summary>
	 bool isQuit = false;
	 public GUISkin mySkin;
	 
	 private float SW, SH;
	
	 Rect rectTryMe;
	 bool istexTryMe = true;
	
	
	public GameObject MenuAudio;
	
	
	 [System.NonSerialized]public  static AndroidJavaClass pluginClass;
	
	 [System.NonSerialized]public  static AndroidJavaObject jObject;
	
	 void Start() {
		 SW = Screen.width;
	     SH = Screen.height;
		 // Square of side 0.256 of screen height, pinned to the bottom-left corner: at 720 px high
		 // it is 184.32 px wide, with y = 720 - 184.32 = 535.68.
		 rectTryMe = new Rect (0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
		
		// Only the exact string "False" mutes; GetString returns an empty string for a missing
		// key, so a fresh install gets volume 1.
		if(PlayerPrefs.GetString("SoundOn")=="False")
		{
			print ("off");
			AudioListener.volume=0;
		 	
		}
		else{
		   	AudioListener.volume=1;
			print ("onnn");
		}
		
		LoadMyResources();
		
		}	
	 
	  void Update() {
		
			// The isQuit check makes a held or repeated Escape start Load only once.
			if(!isQuit && Input.GetKeyDown(KeyCode.Escape)) {
			isQuit = true;
			StartCoroutine(Load());
		}
	}
	
	 void OnGUI ()
	{
		GUI.skin = mySkin;
		if(!isQuit) {
			
			
			// Both offsets and the size come from screen width, so the button keeps a 240:80
			// shape: at 1280 px wide it is 192 by 64 px at (43.52, 43.52).
			if (GUI.Button( new Rect (Screen.width * 0.034f, Screen.width * 0.034f, Screen.width * 0.15f, Screen.width * 0.15f * 80/240),string.Empty, mySkin.customStyles[13])) 
			{
				StartCoroutine(Load());
				Application.LoadLevel(1);
 			}
			
				
			// Level buttons are squares of 0.12 of screen width (153.6 px at 1280 wide), in
			// columns at 0.13, 0.34, 0.55 and 0.76 of width and rows at 0.28 and 0.57 of height.
			if (GUI.Button( new Rect (Screen.width * 0.13f, Screen.height * 0.28f, Screen.width * 0.12f, Screen.width * 0.12f),string.Empty, mySkin.customStyles[8])) 
			{
				// Only this first button writes "levelno"; buttons two to four write
				// "chkforgunselection", and button two also writes "levelno_2".
				PlayerPrefs.SetInt("levelno",1);
				PlayerPrefs.SetInt("chkforgunselection",1);
				Application.LoadLevel(3);
				if(PlayerPrefs.GetString("SoundOn")=="True")
            	audio.PlayOneShot(buttonClick,1);
				
				StartCoroutine(Load());
 			}
			// GetInt returns 0 for a missing key, so level 2 stays locked until "levelno_2" has
			// been stored as 2.
			if(PlayerPrefs.GetInt("levelno_2")==2)
			{
			if (GUI.Button( new Rect (Screen.width * 0.34f, Screen.height * 0.28f, Screen.width * 0.12f, Screen.width * 0.12f),string.Empty, mySkin.customStyles[9])) 
			{
				PlayerPrefs.SetInt("levelno_2",2);
				PlayerPrefs.SetInt("chkforgunselection",2);
				if(PlayerPrefs.GetString("SoundOn")=="True")
            	audio.PlayOneShot(buttonClick,1);
				StartCoroutine(Load());
  				Application.LoadLevel(4);
				 
 			}
			}
			else
			{
				// Locked slots draw with customStyles[7], and their click bodies are empty.
				if (GUI.Button( new Rect (Screen.width * 0.34f, Screen.height * 0.28f, Screen.width * 0.12f, Screen.width * 0.12f),string.Empty, mySkin.customStyles[7])) 
			{
			}
			}
			
			if(PlayerPrefs.GetInt("levelno_3")==3)
			{
			if (GUI.Button( new Rect (Screen.width * 0.55f, Screen.height * 0.28f, Screen.width * 0.12f, Screen.width * 0.12f),string.Empty, mySkin.customStyles[10])) 
			{
				if(PlayerPrefs.GetString("SoundOn")=="True")
            	audio.PlayOneShot(buttonClick,1);
				StartCoroutine(Load());
				PlayerPrefs.SetInt("chkforgunselection",3);
  				Application.LoadLevel(5);
				 
 			}
			}
			else
			{
				if (GUI.Button( new Rect (Screen.width * 0.55f, Screen.height * 0.28f, Screen.width * 0.12f, Screen.width * 0.12f),string.Empty, mySkin.customStyles[7])) 
			{
			}
			}
			
			if(PlayerPrefs.GetInt("levelno_4")==4)
			{
			// Levels 3 and 4 both load scene 5; only the stored "chkforgunselection" value (3 or
			// 4) tells them apart.
			if (GUI.Button( new Rect (Screen.width * 0.76f, Screen.height * 0.28f, Screen.width * 0.12f, Screen.width * 0.12f),string.Empty, mySkin.customStyles[11])) 
			{
				if(PlayerPrefs.GetString("SoundOn")=="True")
            	audio.PlayOneShot(buttonClick,1);
				StartCoroutine(Load());
				PlayerPrefs.SetInt("chkforgunselection",4);
  				Application.LoadLevel(5);
				 
 			}
			}
			else
			{
				if (GUI.Button( new Rect (Screen.width * 0.76f, Screen.height * 0.28f, Screen.width * 0.12f, Screen.width * 0.12f),string.Empty, mySkin.customStyles[7])) 
			{
			}
			}
			// The whole second row always uses the locked style and does nothing when clicked.
			if (GUI.Button( new Rect (Screen.width * 0.13f, Screen.height * 0.57f, Screen.width * 0.12f, Screen.width * 0.12f),string.Empty, mySkin.customStyles[7])) 
			{
			}
			
			if (GUI.Button( new Rect (Screen.width * 0.34f, Screen.height * 0.57f, Screen.width * 0.12f, Screen.width * 0.12f),string.Empty, mySkin.customStyles[7])) 
			{
			}
			
			if (GUI.Button( new Rect (Screen.width * 0.55f, Screen.height * 0.57f, Screen.width * 0.12f, Screen.width * 0.12f),string.Empty, mySkin.customStyles[7])) 
			{
			}
			if (GUI.Button( new Rect (Screen.width * 0.76f, Screen.height * 0.57f, Screen.width * 0.12f, Screen.width * 0.12f),string.Empty, mySkin.customStyles[7])) 
			{
			}
		}
		else {
			// Runs on every GUI pass once isQuit is set, so Load and LoadLevel(1) are called
			// repeatedly until the scene changes.
			StartCoroutine(Load());
				Application.LoadLevel(1);
		}
	}
	
	
	 
	
	  void LoadMyResources() {
		
		}
	
   	 public  IEnumerator Load() {
		// Large indicator style is set before StartActivityIndicator shows the spinner.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		
		// Yields once and ends; nothing in this coroutine stops the indicator.
		yield return new WaitForSeconds(0f);
	}

	 void Main() {
		
	}
}
