/*
 * Switches an enemy between patrol and combat, keeping `patrolScript` or `AIscript` enabled, never
 * both, after each frame.
 */
using UnityEngine;

public class EnemyScriptActiveDeactive : MonoBehaviour {

	public PatrolBehavior patrolScript;
	public StaticEnemyAI AIscript;
	
	public Transform player;
	public Transform enemy;
	public virtual void  Start (){
		patrolScript.enabled = true;
		AIscript.enabled = false;
	}
	
	public virtual void  Update (){
		// Any of the four death clips playing also keeps the AI script on, so a dying enemy does
		// not return to patrolling.
		if(Vector3.Distance(enemy.position,player.position)<StaticEnemyAI.enemyActivationDistance ||
		animation.IsPlaying("Daying_on_belt") || animation.IsPlaying("Daying_on_back") ||
		animation.IsPlaying("MG_Die_on_belt") || animation.IsPlaying("MG_Die_on_back")
		)
			{
				patrolScript.enabled = false;
				AIscript.enabled = true;
			}
	else
		{
			patrolScript.enabled = true;
				AIscript.enabled = false;
		
		}
	}
	public virtual void  Main (){}
}
