/*
 * Variant of HeliScriptInvoke that enables HeliAI after only 0.2 s and schedules nothing else. Its
 * Update polls the same static flags to enable the soldier scripts, swap to HeliAIReturn on
 * departure and enable the spawner.
 */
using UnityEngine;

[System.Serializable]
public class HeliScriptInvoke1 : MonoBehaviour {
	
	public HeliAI ArrivingScript;
	public HeliAIReturn DepartingScript;
	
	public HeliSoldierAI heliSittingEnemyScriptOn;
	public HeliSoldierAI heliStandingEnemy2ScriptOn;
	public HeliSoldierAI heliStandingEnemy1ScriptOn;
	public HeliSoldierAI heliStandingEnemy3ScriptOn;
	
	
	public AudioClip needBackupSound;
	public AudioClip areaCleardSound;
	
	
	[System.NonSerialized]
	public static bool shouldInstanteH_enemy;
	 
	 public HeliEnemyInstantiate heliEnemyInstantiation;
	 
	 public AudioClip enemyHeliAudio;
	 	
	// Use this for initialization
	public virtual void Start () {
		
		Invoke ("HeliflyToArrive",.2f);
		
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
		
		
		// Reads HeliScriptInvoke's static flag rather than its own, since HeliAI raises only that
		// one.
		if(HeliScriptInvoke.shouldInstanteH_enemy)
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
		
		if (PlayerPrefs.GetString ("SoundOn") == "True")
		{
		}
		
	}
	
	/// <summary>
	/// These clips play without checking the SoundOn preference, and Start schedules neither of
	/// them.
	/// </summary>
	public virtual void  BackupSound ()
	{
		audio.PlayOneShot(needBackupSound,1);
	}
	
	public virtual void  CleardSound ()
	{
		audio.PlayOneShot(areaCleardSound,1);
	}
	
	public virtual void  StopHeliAudio ()
	{
		// Only cancels a pending StartHeliAudio; the audio source keeps playing.
		CancelInvoke("StartHeliAudio");
	}
}
