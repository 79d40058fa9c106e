/*
 * Drives a helicopter's arrival timeline through static flags that HeliScriptInvoke polls. From
 * its first start, it flags enemy spawning at 5 s and soldiers jumping out at 11 s. It plays two
 * radio clips at 22 and 24 s and flags departure at 30 s.
 */
using UnityEngine;

[System.Serializable]
public class HeliAI : MonoBehaviour {
	public float verticalDistance;
	public float maxMovementSpeed;
	public AudioClip tooManyEnemiesSound;
	public AudioClip shootShootSound;
	
	[System.NonSerialized]
	public  static bool heliArrival;
	
	[System.NonSerialized]
	public  static bool heliEnemiesJumpOut;
	
	
		
	
	
	// Use this for initialization
	public virtual void Start () {
	
		heliArrival = true;
		
		Invoke("EnemiesJumpOut", 11);
		Invoke ("heliReadyToFly", 30f);
		Invoke("ShouldInstantiateHeliEnemy",5);
		Invoke("TooManyEnmies",22);
		Invoke("ShootEnmies",24);
		
		
		
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		

	}
	
	public virtual void heliReadyToFly ()
	{
		
		heliArrival = false;
		// Setting heliDepart makes HeliScriptInvoke's Update disable this script and enable
		// HeliAIReturn.
		HeliAIReturn.heliDepart = true;
		
		
	}
	
	
	public virtual void EnemiesJumpOut ()
	{
		
		heliEnemiesJumpOut = true;
		
	}
	
	
	public virtual void ShouldInstantiateHeliEnemy ()
	{
		HeliScriptInvoke.shouldInstanteH_enemy = true;
	 	
		
	}
	
	public virtual void TooManyEnmies ()
	{
		audio.PlayOneShot(tooManyEnemiesSound,1);
	}
	
	public virtual void ShootEnmies ()
	{
		audio.PlayOneShot(shootShootSound,1);
	}
}
