using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent (typeof (CharacterController))]
public class GameManager : MonoBehaviour
{
public GameObject prefebFireEffect;
public GameObject VehicleOnePoint = null,VehicleTwoPoint = null,VehicleThreePoint = null,VehicleFourPoint = null,VehicleFivePoint = null;
public GameObject vdestroy, v2destroy, v3destroy, v4destroy; 

static public bool firstdest = false,seconddest = false,thirddest = false,fourthdest = false,fifthdest = false;   
	public GameObject armyjeep = null;
	public GameObject truck = null;
	public GameObject prefebTerrain = null;
	public GameObject heliEffectss = null;
	public GameObject metal= null;
	public GameObject smoke = null;
	public GameObject bloodSplash = null;
	public GameObject wood = null;
	public GameObject gunFireFlamePos = null;
	public GameObject gunFireFlame = null;	
	public GameObject Regdoll = null;
	public GameObject LauncherRegdoll = null;
	public GameObject bloodEffect = null;
	public GameObject dust = null;
	public GameObject GunMachine = null;
	GameObject fireEffect = null;
	public AudioSource heliAudio;
	public GameObject explosion;
	public GameObject metalEffect = null;
	public GameObject bloodBG = null;
	public GameObject smokeEffectpartical;
	public GameObject drumobject;
	public GameObject tanks;
	public GameObject tankss;
	public GameObject dieEffect;
	public GameObject smallexplosion;
	public int enemyHelifire_1 = 0;
	static public bool enemyHelifire_2 = false;

	static public  bool gamebtn_1 = false;
	static public  bool gamebtn_2 = false;
	static public  bool gamebtn_3 = false;
	static public  bool gamebtn_4 = false;
	static public  bool gamebtn_4d = false;
	static public  bool gamebtn_5 = false;
	static public  bool gamebtn_6 = false;
	static public  bool gamebtn_7 = false;
	static public  bool gamebtn_8 = false;
	static public  bool gamebtn_9 = false;
	static public  bool gamebtn_10 = false;

	static public bool mission_complete = false;
	static public bool levelsecondcomplete = false;
	float gfirstbtn=0;
	float gsecondbtn=0;
	float gthirdbtn=0;
	float gfourthbtn=0;
	float gfourthbtndeath=0;
	float gfifthbtn=0;
	float gsixbtn=0;
	float gsevenbtn=0;
	float geightbtn=0;
	float gninebtn=0;
	float gtenbtn=0;

public int SpareTotal=0,Enemy5Kills=0,Enemy7Kills=0;

	public System.DateTime date; 
	public string text;
	static public int Enemy6Flag=0,SpareCount=0;

	Vector2 touchDeltaPosition;
	int playerGunBurst = 200;
	int playerGunBurstB;
	int timeReload = 0;
	int DFireTime;
	int countReload = 20;
	public int[] enemyPower;
	
	static public int vehicl_count = 8; 
	 static public float MAX_HEALTH = 1000;
	float INITIAL_HEALTH = 1000;
	public RaycastHit hit;
	static public bool har = false;
	static public bool barealhit = false;
	static public bool barealhit1 = false;
	bool isAds = true;
	bool isadlvl = true;
	int snipperon = 0;
	public bool onebullet = true;
	public bool IsReadyC = true;
	public bool IsReadyD = true;
	public bool IsReadyE = true;
	public bool IsReadyF = true;
	static public bool isSnipper = false;
	static public bool isPause = false;
	bool isReloadSec;
	bool istexFire = true;
	bool isAdsPause = true;
	bool isHealthFirstSoundPlay;
	bool isHealthSecondSoundPlay;
	bool isHealthThirdSoundPlay;
	bool isHealthForthSoundPlay;
	bool isFireButtonTexture;
	public bool isGameOver = true;

	public AudioClip ReloadSound;
		public AudioClip ReloadSound_1;

	public AudioClip FireSound;
		public AudioClip HeliSound;
		public AudioClip playerBurstSound;
		public AudioClip metalSound;
		public AudioClip shellSound;
		public AudioClip heliHitSound;
		public AudioClip woodSound;
		public AudioClip helidestroySound;
		public AudioClip circleBackSound;
		public AudioClip ctAffirmSound;
		public AudioClip allQuietSound;
		public AudioClip anyoneSeeAnythingSound;
		public AudioClip nothingHappeningOverHereSound;
		public AudioClip ctEnemysSound;
		public AudioClip theresTooManyOfThemSound;
		public AudioClip ctInposSound;
		public AudioClip hit1EnemyDownSound;
		public AudioClip hit2GoodShotCommanderSound;
		public AudioClip hit3WellDoneSound;
		public AudioClip hit4NiceshotSound;
		public AudioClip hit4TheActionsHereSound;
		public AudioClip hit5TheyWontGetAwaySound;
		public AudioClip powerThirtydownOhManSound;
		public AudioClip powerDownFityFireassisSound;
		public AudioClip powerDownSeventySound;
		public AudioClip powerDownNintyblowSound;
		public AudioClip buttonclick;
		public AudioClip explosionSound;

	public bool blood1 = false;
	public bool distance_end = true;
	public float attackDistnew = 20;
	public bool FlagOne = true;
	public bool FlagTwo;

	public int blinking = 1;
	public CharacterController character;
	public Renderer muzzleFlash_1;
	float SW;
	float SH;

	public GUISkin guiSkin, mySkin;
	public Texture texsnipperPointer;
	Texture texPause;
	public Texture missionFailed;
	public Texture texFire;		
	public Texture coin,vehicleremainings,bulletsremainings,Distanceremainings,coin1;
	public Texture texSnipper;
	public Texture targetPointer;
	public Texture clockBG, clockFG;
	Texture texResume, texRestart, texMenu;
	public Texture texBG;
	public Texture pauseTex;
	Texture gameoverTex;
	public Texture levelCompleted;
	Texture blood;
	Texture nextbutton;
	Texture nextbutton_hover;
	Texture previousbutton;
	Texture previousbutton_hover;
	Texture ak1;
	Texture ak2;

	
	public Texture bk1;
	public Texture bk2;
	public Texture bk3;
	public GUIText texting;
	public GUIText textings;
	public GUIText textingss;
	public GUIText texting_a;
	public GUIText texting_b;
	public GUIText texting_c;
	public GUIText texting_d;
	public GUIText texting_e;
	public GUIText texting_f;
	public GUIText texting_g;	


	public GameObject gun1 = null;
	public int counter1=1;

	float clockFGMaxWidth;

	float currentHealth;
	bool displayLabel;
	public GUIStyle Style ;
	public GUIStyle Style_a ;
	public GUIStyle Style_b ;
	public GUIStyle Style_c ;
	public GUIStyle Style_d ;

	int btnHealthX;
	int btnHealthY;
	float btnHealthWidth;
	float btnHealthHeight;

	public int WEAPON_GUN=1;
	public int SelWeapon = 1;

	//fire rectangle
	private Rect rectFire ;
	private Rect rectZoom;


static public int score = 0;
	int bestScore;
	static public int enemycounter = 0;
	static public int helicounter = 0;
	static public int jselect=0;
	public Transform heliplayerobj;
	public Transform endpointobj;
	public bool fireRateBool;

	void Start ()
	{
		SW=Screen.width;
		SH =Screen.height;
		mission_complete = false;

		
		dist = 250;
		distance_end = true;


		vehicl_count = 8; 

		firstdest = false;
		seconddest = false;
		thirddest = false;
		fourthdest = false;
		fifthdest = false;
	
		playerGunBurst = 200;
		countReload = 20;
		muzzleFlash_1.enabled = false;
		levelsecondcomplete = false;
		snipperon = 0;
		enemyHelifire_1 = 0;
		enemyHelifire_2 = false;
	
		
		gamebtn_1 = false;
		gamebtn_2 = false;
		gamebtn_3 = false;
		gamebtn_4 = false;
		gamebtn_4d = false;
		gamebtn_5 = false;
		gamebtn_6 = false;
		gamebtn_7 = false;
		gamebtn_8 = false;
		gamebtn_9 = false;
		gamebtn_10 = false;
		
		gfirstbtn = 0;
		gsecondbtn = 0;
		gthirdbtn = 0;
		gfourthbtn = 0;
		gfourthbtndeath = 0;
		gfifthbtn = 0;
		gsixbtn = 0;
		gsevenbtn = 0;
		geightbtn = 0;
		gninebtn = 0;
		gtenbtn = 0;
		
		currentHealth = 100;
		
		MAX_HEALTH = 1000;
		rectFire = new Rect(SW * 0.85f, SH * 0.08f, SW * 0.15f, SW * 0.15f);
		rectZoom = new Rect (SW * 0.85f, SH * 0.38f, SW * 0.15f, SW * 0.15f);
		
		rectFire = new Rect(SW * 0.85f, SH * 0.08f, SW * 0.15f, SW * 0.15f);
		gun1.SetActiveRecursively(true);
		texting.fontSize=(int)(Screen.height * 0.09f);
		MouseLock.sensitivityX= 1.5f;
		MouseLock.sensitivityY= 1.5f;
		soundRestart = false;

		btnHealthWidth = SH * 0.332f;
		btnHealthHeight = SH * 0.043f;
		
		
		btnHealthX = (int)(SH * 0.04f);
		btnHealthY = (int)(SH * 0.04f);
		
		Invoke("muzzle_stop", 0);

		isAdsPause = true;
		isadlvl = true;
		isPause = false;
		
		clockFGMaxWidth = clockFG.width;
		
		guiSkin.customStyles[0].fontSize = (int)(SH *0.032f);
		guiSkin.customStyles[1].fontSize = (int)(SH *0.052f);
		guiSkin.customStyles[2].fontSize = (int)(SW *0.02f);
		
	}
	
	
	public void PlayFirstVoiceSound()
	{
		audio.PlayOneShot (circleBackSound);
	}
	public void PlaySeconVoiceSound()
	{
		audio.PlayOneShot (ctAffirmSound);
	}
	public void PlayThirdVoiceSound()
	{
		audio.PlayOneShot (allQuietSound);
	}
	public void PlayForthVoiceSound()
	{
		audio.PlayOneShot (anyoneSeeAnythingSound);
	}
	public void PlayFithVoiceSound()
	{
		audio.PlayOneShot (nothingHappeningOverHereSound);
	}
	public void PlaySixthVoiceSound ()
	{
		audio.PlayOneShot (ctEnemysSound);
	}

	void Update ()
	{
		fireRate -= Time.deltaTime;
		
		if (Input.touchCount > 0) {
			
			for (int w = 0; w < Input.touches.Length; w++)
				if (rectZoom.Contains(Input.GetTouch(w).position)) {
					if (Input.GetTouch(w).phase == TouchPhase.Ended || Input.GetTouch(w).phase == TouchPhase.Canceled)
						Zoombtns ();
				}
				
		}
		
		
		if (dist > 10)
			dist = Vector3.Distance (vehicle.position, vehicle_endpoint.position);

							float newYPOSITION = 7.934039f;
		Vector3 playerPosition = GameObject.Find("Player").transform.localPosition;
		playerPosition.y = newYPOSITION;
		GameObject.Find("Player").transform.localPosition = playerPosition;
		
		if(LauncherEnemy.isRocketFire)
		{

			explosion.gameObject.SetActive(true);
			explosion.gameObject.particleSystem.Play();
			LauncherEnemy.isRocketFire = false;
			Invoke("Explosion",1f);
		}
		
		
		if (Input.GetKeyDown(KeyCode.Escape)) {
			
			isPause=!isPause;
			if(isPause)
			{
				heliAudio.Pause();
				GetComponent<RadarSystem>().enabled = false;
								
				AdsManager.ShowBanner();
			}
			else if(!isPause)
			{
				GetComponent<RadarSystem>().enabled=true;
				heliAudio.Play();
				gun1.SetActiveRecursively(true);
				Time.timeScale=1;
				
				AdsManager.HideBanner();
			}
		}
		
		
		
		currentHealth = MAX_HEALTH;

		Invoke("texting1",3.5f);

	}
	void texting1(){
		texting.text = string.Empty;
	}
	void Explosion()
	{
		if(PlayerPrefs.GetString("SoundOn")=="True") {
			AudioSource.PlayClipAtPoint(explosionSound, transform.position);
			audio.PlayOneShot(explosionSound,0.05F);
		}
	}
	
	void OnDeath()
	{
				
		bool bu = true;
		if (isAds) {
			AdsManager.ShowAdmobInterstitial();
			AdsManager.ShowBanner();
			isAds = false;
		}
		
		Invoke("stopp", 1);
		chkforgamegui=true;
		MouseLock.sensitivityX= 0;
		MouseLock.sensitivityY= 0;
		GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);
		
		
		if (score > bestScore) {
			bestScore = score;
			PlayerPrefs.SetInt("bestScore", bestScore);
			PlayerPrefs.Save();
		}

		GetComponent<RadarSystem>().enabled = false;
		guiSkin.customStyles[0].fontSize = Screen.width / 15;
		GUI.DrawTexture(new Rect((SW-SW*0.8f)/2, (SH-SW*0.8f*470/900)/2, SW*0.8f, SW*0.8f*470/900), missionFailed);
		
		gun1.SetActiveRecursively(false);	
		
		if (GUI.Button (new Rect ((SW - SW * 0.2f) / 2 + SW * 0.15f, SH * 0.55f, SW * 0.2f, SW * 0.2f * 80 / 240), string.Empty, guiSkin.customStyles [6])) {
			MouseLock.sensitivityX= 1.5f;
			MouseLock.sensitivityY= 1.5f;
			MAX_HEALTH = 1000;
			GetComponent<RadarSystem>().enabled = true;
			gamebtn_4d = true;
			gfourthbtndeath = Time.time + 0.01F;
			chkforgamegui=false;
			isPause=false;
      		Time.timeScale = 1;
			isSnipper = false;
			score = 0;
			soundRestart = true;
			PlayButtonSound();
			helicounter = 0;
			enemyHelifire_1 = 0;
			gun1.SetActiveRecursively(true);
			Application.LoadLevel (Application.loadedLevel);
			
			Invoke("muzzle_stop", 0);
			StartCoroutine(Load());
			AdsManager.HideBanner();
		}
		
		if (GUI.Button (new Rect ((SW - SW * 0.2f) / 2 - SW * 0.15f, SH * 0.55f, SW * 0.2f, SW * 0.2f * 80 / 240), string.Empty, guiSkin.customStyles [9])) {
		
			MAX_HEALTH = 1000;
			MouseLock.sensitivityX= 0;
			MouseLock.sensitivityY= 0;
		
			GetComponent<RadarSystem>().enabled = true;
			gamebtn_5 = true;
			gfifthbtn = Time.time + 0.01F;
			Time.timeScale = 1;
			isPause = false;
			score = 0;
			isSnipper = false;
			PlayButtonSound();
			PlayerPrefs.SetInt("levelno",1);
			Application.LoadLevel(0);
			helicounter = 0;
			enemyHelifire_1 = 0;
			gun1.SetActiveRecursively(true);
			Invoke("muzzle_stop", 0);
			StartCoroutine(Load());
			AdsManager.HideBanner();
		}
		
		
		if(gamebtn_4==bu)
		restartbtnfun();
		if(gamebtn_4d==bu)
		restartbtnfundeath();
		if(gamebtn_5==bu)
		menubtnfun ();
		
		if(playerGunBurst==0)
			GUI.Label(new Rect(SW*0.41f, SH*0.64f, SH*0.25f, SH*0.25f), " A M M U N I T I O N  D E F I C I E N C Y ..! ", Style_c);
		else
			GUI.Label(new Rect(SW*0.372f, SH*0.64f, SH*0.25f, SH*0.25f), " Target is not achieved ", Style_c);
		
		enemycounter=0;
	}
	
	public void stopp()
	{
		Time.timeScale=0;
		
	}

	void OnGUI ()
	{
		bool bu = true;
		if (!isPause&&!chkforgamegui)
			DrawGamePlayGUI ();
		
		if (dist <= 10 && dist > 0) 
			enemycounter = 55;
		
		if ((enemycounter==55) && PlayerPrefs.GetInt("levelno") == 1) {
			enemycounter = 0;
			
			if (isadlvl) {
				AdsManager.ShowAdmobInterstitial();
				AdsManager.ShowBanner();
				isadlvl = false;
			}
			
			Time.timeScale=0;
			isSnipper=false;
			chkforgamegui=true;
			MouseLock.sensitivityX= 0;
			MouseLock.sensitivityY= 0;
			GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);
			gun1.SetActiveRecursively(false);	
			
			
			
			
			GUI.DrawTexture(new Rect((SW-SW*0.8f)/2, (SH-SW*0.8f*470/900)/2, SW*0.8f, SW*0.8f*470/900), levelCompleted);
			
			
			
			GUI.Label(new Rect(SW*0.245f, SH*0.645f, SH*0.25f, SH*0.25f), "More Levels are comming soon ", Style_b);
			
			
			
			
			if(GUI.Button(new Rect((SW - SW * 0.2f) / 2 - SW * 0.15f, SH * 0.53f, SW * 0.2f, SW * 0.2f * 80 / 240), string.Empty, guiSkin.customStyles [9])) {
				
				MouseLock.sensitivityX= 0;
				MouseLock.sensitivityY= 0;
				gamebtn_8 = true;
				GetComponent<RadarSystem>().enabled = true;
				geightbtn = Time.time + 0.01F;
				enemyHelifire_1 = 0;
				dist = 0;
				MAX_HEALTH = 1000;
				Time.timeScale = 1;
				isPause=false;
				isSnipper = false;
				PlayButtonSound();
				enemycounter=0;
				helicounter = 0;
				StartCoroutine(Load());
				PlayerPrefs.SetInt("levelno",1);
				Application.LoadLevel(0);
				gun1.SetActiveRecursively(true);

				Invoke("muzzle_stop", 0);
				AdsManager.HideBanner();
			
			}
			
			
			if(GUI.Button(new Rect((SW - SW * 0.2f) / 2 + SW *0.15f, SH * 0.53f, SW * 0.2f, SW * 0.2f * 80 / 240), string.Empty, guiSkin.customStyles [6])) {
				
				Time.timeScale = 1;
				MouseLock.sensitivityX= 1.5f;
				MouseLock.sensitivityY= 1.5f;
				gamebtn_9 = true;
				enemyHelifire_1 = 0;
				gninebtn = Time.time + 0.01F;
				GetComponent<RadarSystem>().enabled = true;
				gun1.SetActiveRecursively(true);
				Time.timeScale = 1;
				MAX_HEALTH = 1000;
				isSnipper = false;
				score = 0;
				isPause = false;
				PlayButtonSound();
				enemycounter=0;
				helicounter = 0;
				StartCoroutine(Load());
				Application.LoadLevel (Application.loadedLevel);
				AdsManager.HideBanner();
			}
			Invoke("muzzle_stop", 0);
		}
		
		
		
		Style.fontSize = (int)(Screen.height * 0.028f);
		Style_a.fontSize = (int)(Screen.height * 0.037f);
		Style_b.fontSize= (int)(Screen.height*0.06f);
		Style_c.fontSize= (int)(Screen.height*0.06f);
		Style_d.fontSize= (int)(Screen.height*0.065f);	
			
		if(!chkforgamegui&&!isPause) {
		GUI.Button(new Rect (SW - SH*0.237f, SH *0.45f, SH*0.25f, SH*0.25f), texSnipper, guiSkin.customStyles [10]) ;

		//Vehicles Remaining's
		GUI.DrawTexture(new Rect (SW*0.12f, SH*0.029f, SW*0.2f, SW*0.2f*112/432),vehicleremainings);
		GUI.Label(new Rect(SW*0.254f, SH*0.055f, SW * 0.12f, SW * 0.12f), "0" + vehicl_count + "/08",  Style);



		GUI.DrawTexture(new Rect (SW*0.34f, SH*0.029f, SW*0.2f,  SW*0.2f*112/432),Distanceremainings);
		GUI.Label(new Rect(SW*0.468f, SH*0.055f, SW * 0.12f, SW * 0.12f), ""+Mathf.Round(dist * 100) / 100F+"", Style);

		GUI.DrawTexture(new Rect (SW*0.554885f, SH*0.029f, SW*0.2f, SW*0.2f*112/432),bulletsremainings);
		GUI.Label(new Rect(SW*0.68f, SH*0.055f, SW * 0.12f, SW * 0.12f*112/432), ""+ playerGunBurst+"/200", Style);

			GetComponent<RadarSystem>().enabled = true;
		
		}
		
		GUI.skin = guiSkin;

		// Draw an image in the center of the screen.
		if (currentHealth > 0 && !isSnipper&&!chkforgamegui)
			GUI.DrawTexture (new Rect ((SW - targetPointer.width/3) / 2, (SH - targetPointer.height/1.75f) / 2, targetPointer.width/3, targetPointer.height/3), targetPointer);
		if (!isPause&&!chkforgamegui) {
			if(GUI.Button(new Rect(SW - SW*0.985f, SH*0.02f, SH*0.12f, SH* 0.12f), string.Empty, guiSkin.customStyles[8])) {
				isPause = true;
				heliAudio.Pause();
				gun1.SetActiveRecursively(false);
	
				Invoke("muzzle_stop", 0);
				gamebtn_2 = true;
				gsecondbtn = Time.time + 0.1F;
				
				if (isAdsPause) {
					AdsManager.ShowBanner();
					isAdsPause = false;
				}
				AdsManager.ShowBanner();
			}
		}
		
		if (isPause && currentHealth > 0&&!chkforgamegui) {
			audio.Stop();
			DrawPauseDialog ();
		}
		
		if(currentHealth<=0)
			OnDeath();
		
		if(playerGunBurst<=0)
			OnDeath();
		
		
		if(gamebtn_2==bu)
		pausebtnfun();
		if(gamebtn_6==bu)
		nextbtnfun();
		if(gamebtn_7==bu)
		backbtnfun();
		if (MAX_HEALTH <= 920 && MAX_HEALTH >= 850) 
		{
			
			GameObject smokeInstance4 = (GameObject)Instantiate(smoke,VehicleTwoPoint.transform.position,VehicleTwoPoint.transform.rotation);
			Destroy (smokeInstance4, 3);
		}
		if (MAX_HEALTH <= 850 && MAX_HEALTH >= 830 && !seconddest) 
		{
			
			print("destroyyyyyyy");
			GameObject dieEffectInstance = (GameObject)Instantiate(dieEffect,VehicleTwoPoint.transform.position,VehicleTwoPoint.transform.rotation);
			GameObject v2OBJ2 = (GameObject)Instantiate(v2destroy,VehicleTwoPoint.transform.position,VehicleTwoPoint.transform.rotation);
			Destroy (dieEffectInstance, 1.2f);
			Destroy(VehicleTwoPoint,0);
			vehicl_count--;
			AudioSource.PlayClipAtPoint(explosionSound, transform.position);
			Destroy(v2OBJ2,25);
			seconddest = true;
			
		}
		
		
		
		if (MAX_HEALTH <= 790 && MAX_HEALTH >= 750) 
		{
			
			GameObject smokeInstance1 = (GameObject)Instantiate(smoke,VehicleOnePoint.transform.position,VehicleOnePoint.transform.rotation);
			Destroy (smokeInstance1, 3);
		}
		if (MAX_HEALTH <= 750 && MAX_HEALTH >= 720 && !firstdest) 
		{
			GameObject dieEffectInstance1 = (GameObject)Instantiate(dieEffect,VehicleOnePoint.transform.position,VehicleOnePoint.transform.rotation);
			GameObject vOBJ11 = (GameObject)Instantiate(vdestroy,VehicleOnePoint.transform.position,VehicleOnePoint.transform.rotation);
			Destroy (dieEffectInstance1, 1.2f);
			Destroy(VehicleOnePoint,0);
			vehicl_count--;
			AudioSource.PlayClipAtPoint(explosionSound, transform.position);
			Destroy(vOBJ11,25);
			firstdest = true;
		}
		
		if (MAX_HEALTH <= 650 && MAX_HEALTH >= 610) 
		{
			
			GameObject smokeInstance4 = (GameObject)Instantiate(smoke,VehicleFivePoint.transform.position,VehicleFivePoint.transform.rotation);
			Destroy (smokeInstance4, 3);
		}
		if (MAX_HEALTH <= 610 && MAX_HEALTH >= 590 && !fifthdest) 
		{
			GameObject dieEffectInstance = (GameObject)Instantiate(dieEffect,VehicleFivePoint.transform.position,VehicleFivePoint.transform.rotation);
			GameObject vOBJ1 = (GameObject)Instantiate(v3destroy,VehicleFivePoint.transform.position,VehicleFivePoint.transform.rotation);
			Destroy (dieEffectInstance, 1.4f);
			Destroy(VehicleFivePoint,0);
			vehicl_count--;
			AudioSource.PlayClipAtPoint(explosionSound, transform.position);
			Destroy(vOBJ1,25);
			fifthdest = true;
		}
		
		
		
		if (MAX_HEALTH <= 520 && MAX_HEALTH >= 400) 
		{
			
			GameObject smokeInstance3 = (GameObject)Instantiate(smoke,VehicleThreePoint.transform.position,VehicleThreePoint.transform.rotation);
			Destroy (smokeInstance3, 3);
		}
		if (MAX_HEALTH <= 400 && MAX_HEALTH >= 370 && !thirddest) 
		{
			GameObject dieEffectInstance = (GameObject)Instantiate(dieEffect,VehicleThreePoint.transform.position,VehicleThreePoint.transform.rotation);
			GameObject vOBJ1 = (GameObject)Instantiate(v3destroy,VehicleThreePoint.transform.position,VehicleThreePoint.transform.rotation);
			Destroy (dieEffectInstance, 1.4f);
			Destroy(VehicleThreePoint,0);
			vehicl_count--;
			AudioSource.PlayClipAtPoint(explosionSound, transform.position);
			Destroy(vOBJ1,25);
			thirddest = true;
		}
		
		if (MAX_HEALTH <= 150 && MAX_HEALTH >= 25) 
		{
			
			GameObject smokeInstance2 = (GameObject)Instantiate(smoke,VehicleFourPoint.transform.position,VehicleFourPoint.transform.rotation);
			Destroy (smokeInstance2, 3);
		}
		if (MAX_HEALTH <= 25 && MAX_HEALTH >= 0 && !fourthdest) 
		{
			GameObject dieEffectInstance = (GameObject)Instantiate(dieEffect,VehicleFourPoint.transform.position,VehicleFourPoint.transform.rotation);
			GameObject vOBJ2 = (GameObject)Instantiate(v4destroy,VehicleFourPoint.transform.position,VehicleFourPoint.transform.rotation);
			Destroy (dieEffectInstance, 1.4f);
			Destroy(VehicleFourPoint,0);
			AudioSource.PlayClipAtPoint(explosionSound, transform.position);
			Destroy(vOBJ2,25);
			fourthdest = true;
			vehicl_count--;
		}
		
		if (isSnipper)
			gun1.SetActive (false);
		else if (!isPause && !chkforgamegui)
			gun1.SetActive (true);
			
	}

	public void muzzle_start() {
		if (!isSnipper)
			muzzleFlash_1.enabled = true;
	}

	public void muzzle_stop() {
		muzzleFlash_1.enabled = false;
	}

	public void DrawPauseDialog() {
		bool bu = true;
		Time.timeScale=0;
	GetComponent<RadarSystem>().enabled = false;
		GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);
		GUI.DrawTexture(new Rect((SW-SW*0.8f)/2, (SH-SW*0.8f*470/900)/2, SW*0.8f, SW*0.8f*470/900), pauseTex);
guiSkin.customStyles[0].fontSize = Screen.width / 15;
		
		
		if (GUI.Button(new Rect((SW - SW * 0.2f) / 2 + SW * 0.25f, SH * 0.55f, SW * 0.2f, SW * 0.2f * 80 / 240), string.Empty, guiSkin.customStyles [7])) {
			GetComponent<RadarSystem>().enabled = true;
	MouseLock.sensitivityX= 0;
			MouseLock.sensitivityY= 0;

			heliAudio.Play();
			isPause = false;
			
			gamebtn_1 = true;
			gfirstbtn = Time.time + 0.05F;
			
			Time.timeScale = 1;
			PlayButtonSound();
			gun1.SetActiveRecursively(true);

			AdsManager.HideBanner();

		}
		
		if (GUI.Button(new Rect((SW - SW * 0.2f) / 2, SH * 0.55f, SW * 0.2f, SW * 0.2f * 80 / 240), string.Empty, guiSkin.customStyles[9])) {
			MouseLock.sensitivityX= 0;
			MouseLock.sensitivityY= 0;
			gamebtn_8 = true;
			GetComponent<RadarSystem>().enabled = true;
			geightbtn = Time.time + 0.01F;
			enemyHelifire_1 = 0;
			MAX_HEALTH = 1000;
			Time.timeScale = 1;
			isPause=false;
			isSnipper = false;
			PlayButtonSound();
			enemycounter=0;
			helicounter = 0;
			StartCoroutine(Load());
			PlayerPrefs.SetInt("levelno",1);
			Application.LoadLevel(0);
			gun1.SetActiveRecursively(true);
			
			Invoke("muzzle_stop", 0);
			AdsManager.HideBanner();
		}
		
		if (GUI.Button(new Rect((SW - SW * 0.2f) / 2 - SW * 0.25f, SH * 0.55f, SW * 0.2f, SW * 0.2f * 80 / 240), string.Empty, guiSkin.customStyles [6])) {
			MouseLock.sensitivityX= 1.5f;
			MouseLock.sensitivityY= 1.5f;
			gamebtn_9 = true;
			enemyHelifire_1 = 0;
			gninebtn = Time.time + 0.01F;
			GetComponent<RadarSystem>().enabled = true;
			gun1.SetActiveRecursively(true);
			Time.timeScale = 1;
			MAX_HEALTH = 1000;
			isSnipper = false;
			score = 0;
			isPause = false;
			PlayButtonSound();
			enemycounter=0;
			helicounter = 0;
			StartCoroutine(Load());
			Application.LoadLevel (Application.loadedLevel);
			AdsManager.HideBanner();
		}
		
		if(gamebtn_1==bu)
    	resumebtnfun();
		if(gamebtn_8==bu)
		menupausebtnfun();
		if(gamebtn_9==bu)
		restartpausebtnfun();
		Invoke("muzzle_stop", 0);
		
	}
	
	
	public void PlayButtonSound()
	{
		if(PlayerPrefs.GetString("SoundOn")=="True") {
			AudioListener.volume = 1;
			audio.PlayOneShot(buttonclick,1.0F);
		}
	}

	public void DrawGamePlayGUI ()
	{
		bool bu = true;
		if (isSnipper&&!chkforgamegui) {
			camera.fieldOfView = 10;
			GUI.DrawTexture(new Rect((SW-SW*1.3f)/2, (SH-SW*1.3f*720/1280)/2, SW*1.3f, SW*1.3f*720/1280), texsnipperPointer);
			MouseLock.sensitivityX= 0.3f;
			MouseLock.sensitivityY= 0.3f;
		}
		
		else {
			MouseLock.sensitivityX= 1.5f;
			MouseLock.sensitivityY= 1.5f;
			camera.fieldOfView = 65;
		}		
		
		float w;
		
		if (MAX_HEALTH == INITIAL_HEALTH) 
		w = currentHealth / 1020 * (SH * 0.2699187f);
		
		else {
			currentHealth = MAX_HEALTH;
			w = currentHealth / 1020 * (SH * 0.332f/1.23f);
		}
		
		if (isPause == false) {
			if (currentHealth > 0) {
				GUI.DrawTexture(new Rect (SW - SH*0.237f, SH *0.7f, SH*0.216f, SH*0.216f), texFire) ;
				//This code for SIMULATOR(Mouse Down)
				if (Application.platform == RuntimePlatform.WindowsEditor){
					if(rectFire.Contains(Input.mousePosition))
					if (Input.GetMouseButton(0)) {
						
						GUI.DrawTexture(new Rect (SW - SH*0.242f, SH *0.695f, SH*0.226f, SH*0.226f), texFire) ;
						BulletFire();
					}
				}
				
				//This code for ANDROID(Tap)
				else if (Input.touchCount > 0)
					
					for (int x = 0; x < Input.touches.Length; x++) {
					
					if (rectFire.Contains(Input.GetTouch(x).position)) {
						
						
						GUI.DrawTexture(new Rect (SW - SH*0.242f, SH *0.695f, SH*0.226f, SH*0.226f), texFire) ;
						BulletFire();
						break;
					}
				}
				
				if (gamebtn_10 == bu)
					texSnipperbtnfun();
			}
		}
	}

	public float fireRate = 0.2f;
	public void BulletFire()
	{
		if (!(fireRate > 0)) {
			
			fireRate = 0.2f;
			playerGunBurst--;
			GunMachine.animation.Play("Single Fire");
			AudioSource.PlayClipAtPoint(FireSound, transform.position);
			audio.PlayOneShot(FireSound,1.0f);
			if(!isSnipper){
				Invoke("muzzle_start",0);
				Invoke("muzzle_stop",.08f);
			}
			
			OnColliderHit ();
			if (!(Time.time <= timeReload)) {
				
				if (playerGunBurst % 20 == 0 && playerGunBurst > 0 && countReload > 0)
				{
					
					Invoke("ReloadWeapon",0.2f);
					Invoke("reloadsound_1",2f);
					fireRate = 3.5f;
				}
			}
		}
	}

	public void ReloadWeapon() {
		reloadsound();
		reloadsound_1();
		GunMachine.animation.Play("Take 0013");
		timeReload = (int)(Time.time + 5);
		countReload--;		
	}
	 public void reloadsound()
	{AudioSource.PlayClipAtPoint(ReloadSound, transform.position);}
	public void reloadsound_1()
	{AudioSource.PlayClipAtPoint(ReloadSound_1, transform.position);}

	public void stopAnimation() {
		GunMachine.animation.Stop("Take 0011");
	}

	public void startAnimation() {
		GunMachine.animation.Play("Take 0011");
	}

	public void Zoombtns() {
		isSnipper = !isSnipper;
	}

	public int health = 500;
	public Headbobber script;
	public bool isDeathAds;
	public int heliEnemyHealth = 0;
	bool isEffectStart;
	public GameObject smokeEffect;
	public GameObject heiSmokeEffect;
	public bool chkforgamegui = false;
	static public bool chkGameOver =false;
	static public bool em;


	public Transform vehicle;
	public Transform vehicle_endpoint;
	public int SpareValue = 0;	

	public float FireRate = 10;
	public float timer = 0;

	public bool soundRestart = false;
	public float dist = 250;
	public Rigidbody GOPos;
	public bool useGravity;

	public void OnColliderHit () {


			 
		Ray ray = Camera.main.ViewportPointToRay (new Vector3 (0.5f, 0.52f, 0));
		
		if (Physics.Raycast (ray, out hit)) {
			if (hit.collider.tag == "EnemyHeli") {
				
				metalEffect = (GameObject)Instantiate(metal, hit.point, transform.rotation);
				if(PlayerPrefs.GetString("SoundOn")=="True")
					AudioSource.PlayClipAtPoint(metalSound, transform.position);
				if (!isSnipper)
					muzzleFlash_1.enabled = true;
				Invoke("muzzle_stop",0.15f);
				GameObject smokeInstance = (GameObject)Instantiate(smokeEffectpartical, hit.point, transform.rotation);	
				
				
				if(enemyHelifire_1 < 60)
				{
					enemyHelifire_1 ++;
					tanks = (GameObject)Instantiate(smallexplosion, hit.point, transform.rotation);
					
					
					
					
					Destroy(metalEffect, 1f);	
					Destroy(tanks, 2f);
					if(enemyHelifire_1 >= 10 && PlayerPrefs.GetInt("levelno_4") == 5)
					{
						tankss = (GameObject)Instantiate(dieEffect, hit.point, transform.rotation);
						Destroy(tankss, 1.4f);
						if(!enemyHelifire_2)
							helicounter ++;
						Destroy(smokeInstance,8f);
						
						enemyHelifire_2 = true;
						enemyHelifire_1 = 0;
					}
					if(enemyHelifire_1 >= 50 && PlayerPrefs.GetInt("levelno_4") == 6)
					{
						tankss = (GameObject)Instantiate(dieEffect, hit.point, transform.rotation);
						Destroy(tankss, 1.4f);
						if(!enemyHelifire_2)
							helicounter ++;
						Destroy(smokeInstance,8f);
						
						enemyHelifire_2 = true;
						enemyHelifire_1 = 0;
					}
					
					
					
					if (!isSnipper)
						muzzleFlash_1.enabled = true;
					Invoke("muzzle_stop",0.15f);
				}
				
				
				
				chkforgamegui=false;
				
				Destroy (smokeInstance, 8.0f);	
			} else if (hit.collider.tag == "Enemy1") {
				if (!isSnipper)
					muzzleFlash_1.enabled = true;
				Invoke("muzzle_stop",0.15f);
				hitEnemy1 ();
				
			} else if (hit.collider.tag == "Enemy2") {
				if (!isSnipper)
					muzzleFlash_1.enabled = true;
				Invoke("muzzle_stop",0.15f);
				hitEnemy2 ();
				
			} else if (hit.collider.tag == "Enemy3") {
				if (!isSnipper)
					muzzleFlash_1.enabled = true;
				Invoke("muzzle_stop",0.15f);
				hitEnemy3 ();
			} else if (hit.collider.tag == "Enemy4") {
				if (!isSnipper)
					muzzleFlash_1.enabled = true;
				Invoke("muzzle_stop",0.15f);
				hitEnemy4 ();
			}
			else if (hit.collider.tag == "Enemy5") {
				if (!isSnipper)
					muzzleFlash_1.enabled = true;
				Invoke("muzzle_stop",0.15f);
				hitEnemy5 ();
				
			} else if (hit.collider.tag == "Enemy6") {
				if (!isSnipper)
					muzzleFlash_1.enabled = true;
				hitEnemy6 ();
				
			} else if (hit.collider.tag == "Enemy7") {
				if (!isSnipper)
					muzzleFlash_1.enabled = true;
				Invoke("muzzle_stop",0.15f);
				hitEnemy7 ();
			} else if (hit.collider.tag == "Enemy8") {
				if (!isSnipper)
					muzzleFlash_1.enabled = true;
				Invoke("muzzle_stop",0.15f);
				hitEnemy8 ();
			} else if (hit.collider.tag == "Enemy9") {
				if (!isSnipper)
					muzzleFlash_1.enabled = true;
				Invoke("muzzle_stop",0.15f);
				hitEnemy9 ();
			}
			 else if (hit.collider.tag == "TowerEnemy") {
				 muzzleFlash_1.enabled = true;
				Invoke("muzzle_stop", 3);
				 hitTowerEnemy();
			}
			 else if (hit.collider.tag == "HeliEnmies") {
				muzzleFlash_1.enabled = true;
				Invoke("muzzle_stop",0.15f);
				HitHeliEnemy();
				
				bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
				Destroy (bloodEffect, 1);
				
				
				
			}else if (hit.collider.tag == "Container") {
				if (!isSnipper)
					muzzleFlash_1.enabled = true;
				Invoke("muzzle_stop",0.15f);
				metalEffect = (GameObject)Instantiate(metal, hit.point, transform.rotation);
				Destroy (metalEffect, 1);
				if(PlayerPrefs.GetString("SoundOn")=="True")		
					AudioSource.PlayClipAtPoint(metalSound, transform.position);
			}else if (hit.collider.tag == "HeliEffct") {
				if (!isSnipper)
					muzzleFlash_1.enabled = true;
				Invoke("muzzle_stop",0.15f);
				if(!isEffectStart){
					isEffectStart = true;
					Invoke("SmokeEffct",2);
				}
				GameObject smokeInstance = (GameObject)Instantiate(heiSmokeEffect, hit.point, transform.rotation);
				Destroy (smokeInstance, 1);
				if(PlayerPrefs.GetString("SoundOn")=="True")	
					AudioSource.PlayClipAtPoint(metalSound, transform.position);
			}
			 else if(hit.collider.tag == "Sandbags"){
				if (!isSnipper)
					muzzleFlash_1.enabled = true;
				Invoke("muzzle_stop",0.15f);
				GameObject effectInstance = (GameObject)Instantiate(dust, hit.point, transform.rotation);
				Destroy (effectInstance, 1);
				
			}
			else if (hit.collider.tag == "HeliPad") {
				if (!isSnipper)
					muzzleFlash_1.enabled = true;
				Invoke("muzzle_stop",0.15f);
				GameObject effectInstance = (GameObject)Instantiate(prefebTerrain, hit.point, transform.rotation);
				Destroy (effectInstance, 1);
				
				
			} else if (hit.collider.tag == "Terrain") {
				if (!isSnipper)
					muzzleFlash_1.enabled = true;
				Invoke("muzzle_stop",0.15f);
				GameObject effectInstance = (GameObject)Instantiate(prefebTerrain, hit.point, transform.rotation);
				Destroy (effectInstance, 1);
			} else if (hit.collider.tag == "helieffectss") {
				if (!isSnipper)
					muzzleFlash_1.enabled = true;
				Invoke("muzzle_stop",0.15f);
				GameObject effectInstance = (GameObject)Instantiate(heliEffectss, hit.point, transform.rotation);
				Destroy (effectInstance, 1);
			} else if (hit.collider.tag == "WoodenTower") {
				if (!isSnipper)
					muzzleFlash_1.enabled = true;
				Invoke("muzzle_stop",0.15f);
				GameObject effectInstance = (GameObject)Instantiate(wood, hit.point, transform.rotation);
				Destroy (effectInstance, 1);
				if(PlayerPrefs.GetString("SoundOn")=="True")		
					AudioSource.PlayClipAtPoint(woodSound, transform.position);
			}
			else
				Invoke("muzzle_stop",.17f);
			
		}
		
	}
public void hitEnemy1 () {
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		Destroy(fireEffect, 0.25f);
		
		
		hit.collider.gameObject.animation["MRG_Fire_squat"].layer = 1;
		hit.collider.gameObject.animation.Play("MRG_Fire_squat");
		
		int randomHit = UnityEngine.Random.Range(0, 3);
		
		score+=10;
		
		
	Destroy (armyjeep,4.5f);
		enemycounter++;
		
		GameObject effectReg = (GameObject)Instantiate(LauncherRegdoll, hit.point, hit.transform.rotation);	
		
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		Destroy (bloodEffect, 1);
		
		
		
		Destroy(hit.collider.gameObject);
		Destroy(effectReg.gameObject, 4);
		
	}

	public void hitEnemy2 () {
		Debug.DrawRay(transform.position, hit.point, Color.green);
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		Destroy(fireEffect,0.25f);
		int randomHit = UnityEngine.Random.Range(0, 3);
		
		score+=10;
		
		enemycounter++;
		
		GameObject effectReg = (GameObject)Instantiate(Regdoll, hit.point, hit.transform.rotation);
		
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		Destroy (bloodEffect, 1);
		
		Destroy(hit.collider.gameObject, 0.1f);
		Destroy (effectReg.gameObject, 4);

	}

	public void hitEnemy3 () {
		Debug.DrawRay(transform.position, hit.point, Color.green);
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		Destroy(fireEffect,0.25f);

		if(!hit.collider.gameObject.animation.IsPlaying("Daying_on_back")){
		int randomHit = UnityEngine.Random.Range(0, 3);
		score+=10;
		enemycounter++;
			
		}
		hit.collider.gameObject.animation["Daying_on_back"].layer = 4;
		
		hit.collider.gameObject.animation.Play("Daying_on_back");
		
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		
		Destroy (bloodEffect, 1);
		Destroy(hit.collider.gameObject, 0.8f);
		
	}

	public void hitEnemy4 () {
		Debug.DrawRay(transform.position, hit.point, Color.green);
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		Destroy(fireEffect,0.25f);
		
		if(!hit.collider.gameObject.animation.IsPlaying("Daying_on_back")){
			int randomHit = UnityEngine.Random.Range(0, 3);
		score+=10;
		
		enemycounter++;
		}
		
		hit.collider.gameObject.animation["Daying_on_back"].layer = 4;
		
		hit.collider.gameObject.animation.Play("Daying_on_back");
		
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		
		Destroy (bloodEffect, 1);
		
		Destroy(hit.collider.gameObject, 0.8f);
		Destroy(truck,4.5f);
	}
	public void hitEnemy5 () {
		Debug.DrawRay(transform.position, hit.point, Color.green);
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		Destroy(fireEffect,0.25f);
		
				if(!hit.collider.gameObject.animation.IsPlaying("Daying_on_back")){
					int randomHit = UnityEngine.Random.Range(0, 3);
		score+=10;
		Enemy5Kills++;
		}
		
		enemycounter++;
		hit.collider.gameObject.animation["Daying_on_back"].layer = 4;
		
		hit.collider.gameObject.animation.Play("Daying_on_back");
		
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		
		Destroy (bloodEffect, 1);

		Destroy(hit.collider, 0);
		Destroy(hit.collider.gameObject, 1);
		
		
	}
	public void hitEnemy6 () {
		Debug.DrawRay(transform.position, hit.point, Color.green);
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		Destroy(fireEffect,0.25f);
		
		if(!hit.collider.gameObject.animation.IsPlaying("Daying_on_back")){
			int randomHit = UnityEngine.Random.Range(0, 3);
		score+=10;
		
		Enemy6Flag = 1;
		}
		
		enemycounter++;
		hit.collider.gameObject.animation["Daying_on_back"].layer = 4;
		
		hit.collider.gameObject.animation.Play("Daying_on_back");
		
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		
		Destroy (bloodEffect, 1);

		Destroy(hit.collider, 0f);
		Destroy(hit.collider.gameObject, 1.2f);

	}
	public void hitEnemy7 () {
		Debug.DrawRay(transform.position, hit.point, Color.green);
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		Destroy(fireEffect,0.25f);
		
		if(!hit.collider.gameObject.animation.IsPlaying("Daying_on_back")){
			int randomHit = UnityEngine.Random.Range(0, 3);
		score+=10;
		
		enemycounter++;
		Enemy7Kills++;
		}
		hit.collider.gameObject.animation["Daying_on_back"].layer = 4;
		
		hit.collider.gameObject.animation.Play("Daying_on_back");
		
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		
		Destroy (bloodEffect, 1);
		Destroy(hit.collider, 0);
		Destroy(hit.collider.gameObject, 1.2f);

	}
	public void hitEnemy8 () {
		Debug.DrawRay(transform.position, hit.point, Color.green);
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		Destroy(fireEffect,0.25f);
		
		if(!hit.collider.gameObject.animation.IsPlaying("Daying_on_back")){
			int randomHit = UnityEngine.Random.Range(0, 3);
		score+=10;
		
		enemycounter++;
		}
		hit.collider.gameObject.animation["Daying_on_back"].layer = 4;
		
		hit.collider.gameObject.animation.Play("Daying_on_back");
		
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		
		Destroy (bloodEffect, 1);
		Destroy(hit.collider.gameObject, 0.8f);
		
	}
	public void hitEnemy9 () {
		Debug.DrawRay(transform.position, hit.point, Color.green);
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		Destroy(fireEffect,0.25f);
		
		if(!hit.collider.gameObject.animation.IsPlaying("Daying_on_back")){
			int randomHit = UnityEngine.Random.Range(0, 3);
		score+=10;
		
		enemycounter++;
		}
		hit.collider.gameObject.animation["Daying_on_back"].layer = 4;
		
		hit.collider.gameObject.animation.Play("Daying_on_back");
		
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		
		Destroy (bloodEffect, 1);
		Destroy(hit.collider.gameObject, 0.8f);

	}
	
	public void hitTowerEnemy () {
		Debug.DrawRay(transform.position, hit.point, Color.green);
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		Destroy(fireEffect,0.25f);
		
		if(!hit.collider.gameObject.animation.IsPlaying("Daying_on_back")){
			int randomHit = UnityEngine.Random.Range(0, 3);
		score+=10;
		enemycounter++;
		}
		hit.collider.gameObject.animation["Daying_on_back"].layer = 4;
		
		hit.collider.gameObject.animation.Play("Daying_on_back");
		
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		
		Destroy (bloodEffect, 1);
		Destroy(hit.collider.gameObject, 1f);
		
	}
	
	public void HitHeliEnemy () {
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		
		Destroy(fireEffect,0.25f);
		heliEnemyHealth++;
		
		if(heliEnemyHealth == 5){
			
			if(!hit.collider.animation.IsPlaying("Daying_squat"))
		{
			Destroy(bloodEffect, 1);
	
				score+=10;
				
				enemycounter++;
		
			}
		hit.collider.gameObject.animation["Daying_squat"].speed = 0.7f;
		hit.collider.gameObject.animation["Daying_squat"].layer = 3;
		hit.collider.gameObject.animation.Play("Daying_squat");
			
		
		Destroy(hit.collider.gameObject, 1.5f);
		heliEnemyHealth = 0;
		}
	
	}
	public void SmokeEffct()
	{
		smokeEffect.SetActive(true);
	}
	
	//This function will Start the game loading screen
	IEnumerator Load ()
	{ 
		 #if UNITY_ANDROID
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		#elif UNITY_WP8
		Handheld.SetActivityIndicatorStyle(iOSActivityIndicatorStyle.Gray);
		Handheld.StartActivityIndicator ();
		#elif UNITY_IOS
		Handheld.SetActivityIndicatorStyle(iOSActivityIndicatorStyle.Gray);
		Handheld.StartActivityIndicator ();
		
		#endif


		yield return new WaitForSeconds (0);
	}
	void  onModuleFailedEvent()
	{
		loadDisplayAd();
	}	
	public static void loadDisplayAd()
	{
	}
	public void resumebtnfun(){
		GUI.Button(new Rect((SW - SW * 0.2f) / 2 + SW * 0.25f-0.005f*((SW - SW * 0.2f)/2 + SW * 0.25f), SH * 0.55f-0.005f*(SH * 0.55f), SW * 0.25f, SW * 0.25f * 80 / 240), string.Empty, guiSkin.customStyles[7]);
		if(Time.time > gfirstbtn)
			gamebtn_1 = false;	
	}
	
	public void restartbtnfun(){
		GUI.Button(new Rect((SW - SW * 0.2f) / 2 - SW * 0.15f-0.005f*((SW - SW * 0.2f) / 2 - SW * 0.15f), SH * 0.545f, SW * 0.25f, SW * 0.25f * 80 / 240), string.Empty, guiSkin.customStyles [6]);
		// restart
		if(Time.time > gfourthbtn)
			gamebtn_4 = false;	
	}
	public void restartbtnfundeath(){
		GUI.Button(new Rect((SW - SW * 0.2f) / 2 + SW * 0.15f-0.005f*((SW - SW * 0.2f) / 2 + SW * 0.15f), SH * 0.545f, SW * 0.25f, SW * 0.25f * 80 / 240), string.Empty, guiSkin.customStyles [6]);
		// restart
		if(Time.time > gfourthbtndeath)
			gamebtn_4d = false;	
	}
	public void pausebtnfun(){
		GUI.Button(new Rect (SW - SW*0.985f-0.008f*(SW - SW*0.985f), SH*0.015f, SH*0.13f, SH* 0.13f), string.Empty, guiSkin.customStyles[8]);
		//pause button
		if(Time.time > gsecondbtn)
			gamebtn_2 = false;
	}
	public void menubtnfun(){
		GUI.Button(new Rect((SW - SW * 0.2f) / 2 - SW * 0.15f-0.005f*((SW - SW * 0.2f) / 2 - SW * 0.15f), SH * 0.545f, SW * 0.25f, SW * 0.25f * 80 / 240), string.Empty, guiSkin.customStyles [9]);
		//menu 
		if(Time.time > gfifthbtn)
			gamebtn_5 = false;
	}
	
	public void nextbtnfun(){
		GUI.Button(new Rect(SW * 0.575f, SH * 0.465f, SH * 0.24f, SH * 0.24f), string.Empty, guiSkin.customStyles [12]);
		if(Time.time > gsixbtn)
			gamebtn_6 = false;	
	}
	public void backbtnfun(){
		GUI.Button(new Rect(SW * 0.265f, SH * 0.465f, SH * 0.24f, SH * 0.23f), string.Empty, guiSkin.customStyles [13]);
		if(Time.time > gsevenbtn)
			gamebtn_7 = false;
	}
	
	public void menupausebtnfun(){
		GUI.Button(new Rect(SW * 0.445f, SH * 0.545f, SW * 0.12f, SW * 0.12f), string.Empty, guiSkin.customStyles [9]);
		if(Time.time > geightbtn)
			gamebtn_8 = false;
	}
	public void restartpausebtnfun(){
		GUI.Button(new Rect(SW * 0.61f, SH * 0.545f, SW * 0.12f, SW * 0.12f), string.Empty, guiSkin.customStyles [6]);
		if(Time.time > gninebtn)
			gamebtn_9 = false;
	}
	public void texSnipperbtnfun(){
		GUI.Button(new Rect (SW - SH*0.237f-0.005f*(SW - SH*0.237f), SH *0.445f, SH*0.226f, SH*0.226f), texSnipper, guiSkin.customStyles [10]) ;
		if(Time.time > gtenbtn)
			gamebtn_10 = false;
	}
}
