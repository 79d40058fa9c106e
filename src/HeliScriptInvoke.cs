/*
 * Sequences a helicopter scene. Start schedules timed calls, and Update polls static flags each
 * frame to enable other components. Arrival enables HeliAI, whose own timers raise those flags.
 * Jump-out or departure enables the four soldier scripts, and departure also swaps HeliAI for
 * HeliAIReturn. shouldInstanteH_enemy enables the spawner. Because the flags are polled, the
 * enabling repeats every frame once a flag is true.
 */
using UnityEngine;

[System.Serializable]
public class HeliScriptInvoke : MonoBehaviour {
	
	public HeliAI ArrivingScript;
	public HeliAIReturn DepartingScript;
	
	public HeliSoldierAI heliSittingEnemyScriptOn;
	public HeliSoldierAI heliStandingEnemy2ScriptOn;
	public HeliSoldierAI heliStandingEnemy1ScriptOn;
	public HeliSoldierAI heliStandingEnemy3ScriptOn;
	
	
	public AudioClip needBackupSound;
	public AudioClip areaCleardSound;
	
	
	/// <summary>
	/// Raised by HeliAI five seconds after it starts and read by both invoke scripts.
	/// </summary>
	[System.NonSerialized]
	public static bool shouldInstanteH_enemy;
	 
	 public HeliEnemyInstantiate heliEnemyInstantiation;
	 
	 public AudioClip enemyHeliAudio;
	 	
	// Use this for initialization
	public virtual void Start () {
		
		// The helicopter timeline: audio at 5 s, stopped at 20, arrival at 45, radio calls at 46
		// and 47.
		Invoke ("HeliflyToArrive",45);
		Invoke("StartHeliAudio", 5);
		
		Invoke("BackupSound", 46);
		Invoke("CleardSound", 47);
		// At 20 s this cancels any pending StartHeliAudio and stops the source, cutting off the
		// clip started at 5 s.
		Invoke("StopHeliAudio",20);
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
	  
	  if(HeliAIReturn.heliDepart)
		{
			
			
			ArrivingScript.enabled = false;
			DepartingScript.enabled = true;
			
			
			heliSittingEnemyScriptOn.enabled = true;
			heliStandingEnemy2ScriptOn.enabled = true;
			heliStandingEnemy1ScriptOn.enabled = true;
			heliStandingEnemy3ScriptOn.enabled = true;
			
			
		}
	  
	  if(HeliAI.heliEnemiesJumpOut)
		{
			heliSittingEnemyScriptOn.enabled = true;
			heliStandingEnemy2ScriptOn.enabled = true;
			heliStandingEnemy1ScriptOn.enabled = true;
			heliStandingEnemy3ScriptOn.enabled = true;
		}
		
		
		if(shouldInstanteH_enemy)
	 	{
			heliEnemyInstantiation.enabled = true;
	 	}
		
		
	} 
	
	public virtual void  HeliflyToArrive ()
	{
		ArrivingScript.enabled = true;
	}
	
	public virtual void StartHeliAudio ()
	{
		if(PlayerPrefs.GetString("SoundOn")=="True")
			audio.PlayOneShot(enemyHeliAudio,2);
	}
	
	public virtual void  BackupSound ()
	{
		if(PlayerPrefs.GetString("SoundOn")=="True")
			audio.PlayOneShot(needBackupSound,1);
	}
	
	public virtual void  CleardSound ()
	{
		if(PlayerPrefs.GetString("SoundOn")=="True")
			audio.PlayOneShot(areaCleardSound,1);
	}
	
	public virtual void  StopHeliAudio ()
	{
		CancelInvoke("StartHeliAudio");
		audio.Stop();
	}
}
