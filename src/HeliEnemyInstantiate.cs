/*
 * Spawns four enemy prefabs at the position of the scene object named "ins". Once this component
 * starts, the spawns come at 5, 8, 9 and 14 s. HeliScriptInvoke enables it once HeliAI raises
 * shouldInstanteH_enemy.
 */
using UnityEngine;

[System.Serializable]
public class HeliEnemyInstantiate : MonoBehaviour {
	
	
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject enemy4;
	
	GameObject enemyIns1;
	GameObject enemyIns2;
	GameObject enemyIns3;
	GameObject enemyIns4;
	
	
		
	// Use this for initialization
	public virtual void Start () {
	
        Invoke("EnemySeonndInstantiate", 5f);
        Invoke("EnemyThirdInstantiate", 9f);
        Invoke("EnemyForthInstantiate", 14f);
		Invoke("TopEnemyInvoke", 8);
		
		
	}
	
    public virtual void TopEnemyInvoke()
    {

        // The spawn point is looked up by name at each spawn, so moving "ins" between timers
        // changes where later enemies appear.
        enemyIns1 = (GameObject)Instantiate(enemy1, GameObject.Find("ins").transform.position, Quaternion.identity);


    }
    
    public virtual void EnemySeonndInstantiate()
    {
		enemyIns2 = (GameObject)Instantiate(enemy2, GameObject.Find("ins").transform.position, Quaternion.identity);
		
	}
	
    public virtual void EnemyThirdInstantiate()
    {
		
		enemyIns3 = (GameObject)Instantiate (enemy3, GameObject.Find("ins").transform.position, Quaternion.identity);
		
	}
	
    public virtual void EnemyForthInstantiate()
    {
		enemyIns4 = (GameObject)Instantiate (enemy4, GameObject.Find("ins").transform.position, Quaternion.identity);
	}
	
}
