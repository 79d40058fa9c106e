/*
 * Draws a main menu with immediate-mode GUI: a title, a start button that loads scene 2, a store
 * link, a share button and a sound toggle, plus a quit confirmation panel opened by Escape. Sound
 * and music choices are kept in PlayerPrefs as the strings "True" or "False". Update re-reads
 * "SoundOn" every frame to set the global listener volume. An interstitial ad appears only on the
 * first Start in a process, while a banner is shown on every Start and hidden when play begins.
 */
using UnityEngine;
using System.Collections;
using System;
[Serializable]
public class Menu0 : MonoBehaviour{	
	Texture2D mainMenuBtnBG;
	Texture missionBtn,helpBtn,helpText,startBtn,instructionBG;
	public Texture musicOnText,musicOffText;
	Texture texShare,texApp;
	public Texture texSoundOn;
	public Texture texSoundOff;
	Texture texTitle;
	public Texture texBG;
	public Texture title,texQuit;
	Texture texTryMe;
	Texture logo;
	public AudioClip buttonClick;
	public static int CheckState=1;
	public static bool HeliSound;
	bool isQuit=false;
	/// <summary>
	/// Static, so it stays false across scene reloads and limits the interstitial to one showing
	/// per process.
	/// </summary>
	private static bool isMenuAds=true;
	public GUISkin mySkin;
	/// <summary>
	/// Screen size is read once at Start, so later resolution or orientation changes do not move
	/// the layout.
	/// </summary>
	float SW;
	float SH;
	Rect rectTryMe;
	bool istexTryMe=true;
	public GameObject MenuAudio;
	public static AndroidJavaClass pluginClass;
    public static AndroidJavaObject jObject;
	public void Start(){
		SW = Screen.width;
		SH = Screen.height;
		// Square of side 25.6% of screen height at the bottom-left; a 720-pixel-high screen gives
		// about 184 pixels, placed at y ≈ 536.
		rectTryMe = new Rect(0, Screen.height-(Screen.height*.256f), Screen.height*.256f, Screen.height*.256f);
		
			if(PlayerPrefs.GetString("SoundOn") == "False" )
				AudioListener.volume = 0;
			else
			AudioListener.volume = 1;
	
		// Rewrites the key so only an explicit "False" stays off; a missing key, read as "",
		// becomes "True".
		if(PlayerPrefs.GetString("MusicOn")=="False"){
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();
	
		}
		else
		{
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
		}
		if(PlayerPrefs.GetString("SoundOn")=="False"){
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}
		if(isMenuAds==true){
			AdsManager.ShowAdmobInterstitial();
			isMenuAds=false;
		}
		AdsManager.ShowBanner();
	}
	public void Update(){
		// Escape only sets the flag, and OnGUI then swaps the menu buttons for the quit panel.
		if(Input.GetKeyDown(KeyCode.Escape)){
			isQuit=true;
		}
		if(PlayerPrefs.GetString("SoundOn") == "False" )
			AudioListener.volume = 0;
		else
			AudioListener.volume = 1;
		if(PlayerPrefs.GetString("SoundOn")=="False")
			HeliSound = false;
	}
	public void OnGUI(){
		GUI.skin=mySkin;
		// 70% of screen width, centred, with height kept at the 604:196 aspect ratio.
		GUI.DrawTexture(new Rect((SW-(SW*.7f))/2,SH*.0251f,SW*.7f,SW*.7f*196/604),title);
		if(!isQuit){
		// Height is 40% of screen height scaled by 80/240, so a 720-pixel-high screen gives 96
		// pixels, vertically centred.
		if(GUI.Button(new Rect(SW*.02f,(SH-(SH*.4f*80/240))/2,SW*.25f,(Screen.height)*.4f*80/240),"",mySkin.customStyles[1])){
			AdsManager.HideBanner();
			if(PlayerPrefs.GetString("SoundOn") == "False")
				AudioListener.volume=0;
			else
				AudioListener.volume=1;
			StartCoroutine(Load());
			Application.LoadLevel (2);
			if(PlayerPrefs.GetString("SoundOn") == "True" )
				audio.PlayOneShot(buttonClick,1f);
		}	 
		if(GUI.Button(new Rect(((SW/4)-(Screen.height*.25f))/2+(SW/1.27f),(SH-(Screen.height*.25f*80/240))/2+SH*.08f,Screen.height*.25f,Screen.height*.25f*80/240),"",mySkin.customStyles[2])){
			Application.OpenURL("https://play.google.com/store/apps/developer?id=TelriVex");
					if(PlayerPrefs.GetString("SoundOn") == "True" )
				audio.PlayOneShot(buttonClick,1f);
			
		}
		if(GUI.Button(new Rect(((SW/4)-(Screen.height*.25f))/2+(SW/1.27f),(SH-(Screen.height*.25f*80/240))/2-SH*.02f,Screen.height*.25f,Screen.height*.25f*80/240),"",mySkin.customStyles[12])){
				if(PlayerPrefs.GetString("SoundOn") == "True" )
				audio.PlayOneShot(buttonClick,1f);
			SocialNetworks.ShareURL("Deadly Helicopter Conflict","https://play.google.com/store/apps/details?id=com.telrivex.deadly.helicopter.conflict");
		}
		if(PlayerPrefs.GetString("SoundOn") == "True"){
			// The key decides which style is drawn, so a click flips the stored value and the
			// other button appears next frame.
			if(GUI.Button(new Rect(((SW/4)-(Screen.height*.25f))/2+(SW/1.27f),(SH-(Screen.height*.25f*80/240))/2+SH*.18f,Screen.height*.25f,Screen.height*.25f*80/240),"",mySkin.customStyles[5])){
				PlayerPrefs.SetString("SoundOn","False");
				HeliSound = false;
				PlayerPrefs.Save();
			}
		}
		else
		if(GUI.Button(new Rect(((SW/4)-(Screen.height*.25f))/2+(SW/1.27f),(SH-(Screen.height*.25f*80/240))/2+SH*.18f,Screen.height*.25f,Screen.height*.25f*80/240),"",mySkin.customStyles[6])){
			audio.PlayOneShot(buttonClick,1f);
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}
		}
		else{
			GUI.DrawTexture(new Rect(0,0,SW,SH),texBG);
			// The quit panel keeps a 900:470 aspect ratio and is centred both ways.
			GUI.DrawTexture(new Rect((SW-(SW*.7f))/2,(SH-(SW*.7f*470/900))/2,SW*.7f,SW*.7f*470/900),texQuit);
			if(GUI.Button(new Rect((SW-(SH*.3f))/2-SW*.15f,SH*.63f,SH*.3f,SH*.3f*80/240),"",mySkin.customStyles[3]))
					Application.Quit();
			if(GUI.Button(new Rect((SW-(SH*.3f))/2+SW*.15f,SH*.63f,SH*.3f,SH*.3f*80/240),"",mySkin.customStyles[4]))
				isQuit=false;
		}
	}
	public void LoadMyResources(){
	}
	public IEnumerator Load(){
		// The zero-second wait ends the coroutine after one yield, leaving the indicator running.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);	}
	public void Main(){}
}
