/*
 * Spawns enemies for the mode stored in `PlayerPrefs` under "chkforgunselection", where values 1
 * to 4 select one of four blocks in `Update`. Each block first schedules `CheckInstantiateEnemy`,
 * which sets that mode's enable flag. After that, the block refills seven slots, `enemyIns1` to
 * `enemyIns7`, each frame whenever a slot is empty and its counter allows. Slots 2 and 7 spawn
 * through delayed `Invoke` calls, `RifleEnemyInstantiate2` and `LanucherEnemyInstantiate`, which
 * clear the mode's shared guard flag when they run.
 */
using UnityEngine;

public class EnemyInstantiate : MonoBehaviour {

	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject enemy4;
	public GameObject enemy5;
	public GameObject enemy6;
	public GameObject enemy7;
	public Transform enmPos2;
	public Transform enmPos3;
	
	/// <summary>
	/// Fixed world-space spawn points for slots 1, 3, 4, 5 and 6; slots 2 and 7 spawn at `enmPos2`
	/// and `enmPos3`.
	/// </summary>
	private Vector3 position1 = new Vector3(133.3785f, -4.117751f, -30.32262f);
	private Vector3 position3 = new Vector3(120.2674f, -4.085366f, -53.38338f);
	private Vector3 position4 = new Vector3(109.0947f, -4.117751f, -30.7433f);
	private Vector3 position5 = new Vector3(66.17226f, -4.079116f, -44.67638f);
	private Vector3 position6 = new Vector3(65.65038f, -4.117751f, -48.07297f);
	
	
	/// <summary>
	/// The counters start at 1 and are raised on each spawn, so a limit test of `&lt;= N` allows N
	/// spawns for that slot. Being public, their Inspector values replace these initial ones.
	/// </summary>
	public int enemy1count =1 ;
	public int enemy2count = 1;
	public int enemy3count = 1;
	public int enemy4count = 1;
	public int enemy5count = 1;
	public int enemy6count = 1;
	public int enemy7count = 1;
	
		/// <summary>
		/// Counters for mode 2; mode 3 uses the `countthree` set and mode 4 the `counttwo` set.
		/// </summary>
		public int enemy1countone =1 ;
	public int enemy2countone = 1;
	public int enemy3countone = 1;
	public int enemy4countone = 1;
	public int enemy5countone = 1;
	public int enemy6countone = 1;
	public int enemy7countone = 1;
	
		public int enemy1counttwo =1 ;
	public int enemy2counttwo = 1;
	public int enemy3counttwo = 1;
	public int enemy4counttwo = 1;
	public int enemy5counttwo = 1;
	public int enemy6counttwo = 1;
	public int enemy7counttwo = 1;
	
		public int enemy1countthree =1 ;
	public int enemy2countthree = 1;
	public int enemy3countthree = 1;
	public int enemy4countthree = 1;
	public int enemy5countthree = 1;
	public int enemy6countthree = 1;
	public int enemy7countthree = 1;

	
	/// <summary>
	/// Set once mode 1's enable call is scheduled, so the `Invoke` is not repeated every frame.
	/// </summary>
	private bool startposition;
	private bool enemyinstantiate;
	/// <summary>
	/// Blocks slot 2 and slot 7 from scheduling while either delayed spawn is pending. Because slot
	/// 2 is tested first, a frame that schedules the rifle enemy makes the launcher wait until the
	/// rifle spawn clears this flag.
	/// </summary>
	private bool isSoliderInstantiate;
	
	/// <summary>
	/// Hold the live instance for each slot. A destroyed object compares equal to null, which frees
	/// the slot for the next spawn.
	/// </summary>
	private GameObject enemyIns1;
	private GameObject enemyIns2;
	private GameObject enemyIns3;
	private GameObject enemyIns4;
	private GameObject enemyIns5;
	private GameObject enemyIns6;
	private GameObject enemyIns7;
	
	
	 private bool startposition1;
	private bool enemyinstantiate1;
	private bool isSoliderInstantiate1;
	
	
	 private bool startposition2;
	private bool enemyinstantiate2;
	private bool isSoliderInstantiate2;
	
	
	 private bool startposition3;
	private bool enemyinstantiate3;
	private bool isSoliderInstantiate3;
 
	public virtual void  Start (){
	
	}
	
	public virtual void  Update (){
	//level1 instantiate
	if (!startposition)
		{
		if(PlayerPrefs.GetInt("chkforgunselection")==1)
  			{
			// A zero-delay `Invoke` does not run inside this call, so the spawn block below starts
			// on a later pass of `Update`, after `CheckInstantiateEnemy` has set
			// `enemyinstantiate`.
			Invoke("CheckInstantiateEnemy", 0);
			
			startposition=true;
			}
			}
			
			
			if((enemyinstantiate)&&(PlayerPrefs.GetInt("chkforgunselection")==1))
				{
				// Slot 1 refills whenever its enemy is gone: with the counter at 1 it spawns, at 2
				// it spawns again, and at 3 the `<= 2` test stops it, giving two enemies in total.
				if(enemyIns1 ==null )
					{
					
					if(enemy1count<=2)
						{
							enemyIns1=(GameObject)Instantiate(enemy1, position1, Quaternion.identity);
							enemy1count++;
						}
						}
				if(enemyIns2 ==null)
					{
				if(enemy2count<=1 && (!isSoliderInstantiate))
					{
					// The counter is raised when the spawn is scheduled, not when it happens, and
					// `enemyIns2` stays null during the 6 s wait; the guard flag keeps this from
					// scheduling again.
					Invoke("RifleEnemyInstantiate2", 6);
					isSoliderInstantiate=true;
							enemy2count++;
					}
						}
				
				if(enemyIns3 ==null )
					{
					
					if(enemy3count<=1)
						{
							enemyIns3=(GameObject)Instantiate(enemy3, position3, Quaternion.identity);
							enemy3count++;
						}
						}
				if(enemyIns4 ==null )
					{
					
					if(enemy4count<=1)
						{
							enemyIns4=(GameObject)Instantiate(enemy4, position4, Quaternion.identity);
							enemy4count++;
						}
						}
				
				if(enemyIns5 ==null )
					{
					
					if(enemy5count<=1)
						{
							enemyIns5=(GameObject)Instantiate(enemy5, position5, Quaternion.identity);
							enemy5count++;
						}
						}
				
				if(enemyIns6 ==null )
					{
					
					if(enemy6count<=1)
						{
							enemyIns6=(GameObject)Instantiate(enemy6, position6, Quaternion.identity);
							enemy6count++;
						}
						}
				if(enemyIns7 ==null )
					{
					
					// Up to four launcher enemies in mode 1, each scheduled 4 s ahead and only
					// after the previous one is gone.
					if(enemy7count<=4 && (!isSoliderInstantiate))
						{
							Invoke("LanucherEnemyInstantiate", 4);
							enemy7count++;
							isSoliderInstantiate=true;

						}
						}
			
			
				}
			
			
			//level2 instantiate
			
			if (!startposition1)
		{
		if(PlayerPrefs.GetInt("chkforgunselection")==2)
  			{
			Invoke("CheckInstantiateEnemy", 0);
			
			startposition1=true;
			}
			}
			
			
			if((enemyinstantiate1)&&(PlayerPrefs.GetInt("chkforgunselection")==2))
				{
				if(enemyIns1 ==null )
					{
					
					if(enemy1countone<=2)
						{
							enemyIns1=(GameObject)Instantiate(enemy1, position1, Quaternion.identity);
							enemy1countone++;
						}
						}
				if(enemyIns2 ==null)
					{
				if(enemy2countone<=1 && !isSoliderInstantiate1)
					{
						Invoke("RifleEnemyInstantiate2", 6);
						isSoliderInstantiate1=true;
							enemy2countone++;
					}
						}
				
				if(enemyIns3 ==null )
					{
					
					// Mode 2 differs from mode 1 in allowing two slot-3 enemies and eight launcher
					// enemies.
					if(enemy3countone<=2 )
						{
							enemyIns3=(GameObject)Instantiate(enemy3, position3, Quaternion.identity);
							enemy3countone++;
						}
						}
				if(enemyIns4 ==null )
					{
					
					if(enemy4countone<=1)
						{
							enemyIns4=(GameObject)Instantiate(enemy4, position4, Quaternion.identity);
							enemy4countone++;
						}
						}
				
				if(enemyIns5 ==null )
					{
					
					if(enemy5countone<=1)
						{
							enemyIns5=(GameObject)Instantiate(enemy5, position5, Quaternion.identity);
							enemy5countone++;
						}
						}
				
				if(enemyIns6 ==null )
					{
					
					if(enemy6countone<=1)
						{
							enemyIns6=(GameObject)Instantiate(enemy6, position6, Quaternion.identity);
							enemy6countone++;
						}
						}
				if(enemyIns7 ==null )
					{
					
					// `isSoliderInstantiate1` plays the same shared-guard role for mode 2 as
					// `isSoliderInstantiate` does for mode 1.
					if(enemy7countone<=8 && !isSoliderInstantiate1)
						{
							Invoke("LanucherEnemyInstantiate", 4);
							enemy7countone++;
							isSoliderInstantiate1=true;

						}
						}
			
			
				}
			
			
//level3 instantiate
			
			if (!startposition2)
		{
		if(PlayerPrefs.GetInt("chkforgunselection")==3)
  			{
			Invoke("CheckInstantiateEnemy", 0);
			
			startposition2=true;
			}
			}
			
			
			if((enemyinstantiate2)&&(PlayerPrefs.GetInt("chkforgunselection")==3))
				{
				if(enemyIns1 ==null )
					{
					
					if(enemy1countthree<=2)
						{
							enemyIns1=(GameObject)Instantiate(enemy1, position1, Quaternion.identity);
							enemy1countthree++;
						}
						}
				if(enemyIns2 ==null)
					{
				// Mode 3 raises most limits: two rifle enemies, up to three for slots 3 and 5, and
				// seven launchers.
				if(enemy2countthree<=2 && (!isSoliderInstantiate2))
					{
						Invoke("RifleEnemyInstantiate2", 6);
						isSoliderInstantiate2=true;
							enemy2countthree++;
					}
						}
				
				if(enemyIns3 ==null )
					{
					
					if(enemy3countthree<=3 )
						{
							enemyIns3=(GameObject)Instantiate(enemy3, position3, Quaternion.identity);
							enemy3countthree++;
						}
						}
				if(enemyIns4 ==null )
					{
					
					if(enemy4countthree<=2)
						{
							enemyIns4=(GameObject)Instantiate(enemy4, position4, Quaternion.identity);
							enemy4countthree++;
						}
						}
				
				if(enemyIns5 ==null )
					{
					
					if(enemy5countthree<=3)
						{
							enemyIns5=(GameObject)Instantiate(enemy5, position5, Quaternion.identity);
							enemy5countthree++;
						}
						}
				
				if(enemyIns6 ==null )
					{
					
					if(enemy6countthree<=2)
						{
							enemyIns6=(GameObject)Instantiate(enemy6, position6, Quaternion.identity);
							enemy6countthree++;
						}
						}
				if(enemyIns7 ==null )
					{
					
					if(enemy7countthree<=7 && (!isSoliderInstantiate2))
						{
							Invoke("LanucherEnemyInstantiate", 4);
							enemy7countthree++;
							isSoliderInstantiate2=true;

						}
						}
			
			
				}
				
				
							//tutorial
			
			if (!startposition3)
		{
		if(PlayerPrefs.GetInt("chkforgunselection")==4)
  			{
			Invoke("CheckInstantiateEnemy", 0);
			
			startposition3=true;
			}
			}
			
			
			if((enemyinstantiate3)&&(PlayerPrefs.GetInt("chkforgunselection")==4))
				{
				if(enemyIns1 ==null )
					{
					
					// Mode 4 allows five slot-1 enemies, four for each of slots 2 to 6, and eleven
					// launchers.
					if(enemy1counttwo<=5)
						{
							enemyIns1=(GameObject)Instantiate(enemy1, position1, Quaternion.identity);
							enemy1counttwo++;
						}
						}
				if(enemyIns2 ==null)
					{
				if(enemy2counttwo<=4 && (!isSoliderInstantiate3))
					{
						Invoke("RifleEnemyInstantiate2", 6);
						isSoliderInstantiate3=true;
							enemy2counttwo++;
							
					}
						}
				
				if(enemyIns3 ==null )
					{
					
					if(enemy3counttwo<=4 )
						{
							enemyIns3=(GameObject)Instantiate(enemy3, position3, Quaternion.identity);
							enemy3counttwo++;
						}
						}
				if(enemyIns4 ==null )
					{
					
					if(enemy4counttwo<=4)
						{
							enemyIns4=(GameObject)Instantiate(enemy4, position4, Quaternion.identity);
							enemy4counttwo++;
						}
						}
				
				if(enemyIns5 ==null )
					{
					
					if(enemy5counttwo<=4)
						{
							enemyIns5=(GameObject)Instantiate(enemy5, position5, Quaternion.identity);
							enemy5counttwo++;
						}
						}
				
				if(enemyIns6 ==null )
					{
					
					if(enemy6counttwo<=4)
						{
							enemyIns6=(GameObject)Instantiate(enemy6, position6, Quaternion.identity);
							enemy6counttwo++;
						}
						}
				if(enemyIns7 ==null )
					{
					
					if(enemy7counttwo<=11 && (!isSoliderInstantiate3))
						{
							Invoke("LanucherEnemyInstantiate", 4);
							enemy7counttwo++;
							isSoliderInstantiate3=true;
							
						}
						}
			
			
				}
//end tutorial
	}
	
	
	/// <summary>
	/// The mode is read again when this runs, so only the flag for the current value is set; any
	/// other value sets nothing.
	/// </summary>
	public virtual void  CheckInstantiateEnemy (){
		if((PlayerPrefs.GetInt("chkforgunselection")==1))
  			{
  			enemyinstantiate=true;
  			}
  			else if((PlayerPrefs.GetInt("chkforgunselection")==2))
  			{
  				enemyinstantiate1=true;
  			}
  			else if((PlayerPrefs.GetInt("chkforgunselection")==3))
  			{
  				enemyinstantiate2=true;
  			}
  			else if((PlayerPrefs.GetInt("chkforgunselection")==4))
  			{
  				enemyinstantiate3=true;
  			}
	
		}
		
	
	public virtual void  LanucherEnemyInstantiate (){
		
							// This writes into slot 7 whatever the slot holds, then clears the
							// guard flag chosen by the mode read at spawn time.
							enemyIns7=(GameObject)Instantiate(enemy7, enmPos3.position, Quaternion.identity);
							
							if((PlayerPrefs.GetInt("chkforgunselection")==1))
  			{
  				isSoliderInstantiate=false;
  			}
  			else if((PlayerPrefs.GetInt("chkforgunselection")==2))
  			{
  				isSoliderInstantiate1=false;
  			}
  			else if((PlayerPrefs.GetInt("chkforgunselection")==3))
  			{
  				isSoliderInstantiate2=false;
  			}
  			else if((PlayerPrefs.GetInt("chkforgunselection")==4))
  			{
  				isSoliderInstantiate3=false;
  			}
	}
	
	 public virtual void  RifleEnemyInstantiate2 (){
	 	
							// Spawns the slot-2 enemy 6 s after scheduling and then releases the
							// same guard that slot 7 waits on.
							enemyIns2=(GameObject)Instantiate(enemy2, enmPos2.position, Quaternion.identity);
							
							
							if((PlayerPrefs.GetInt("chkforgunselection")==1))
  			{
  				isSoliderInstantiate=false;
  			}
  			else if((PlayerPrefs.GetInt("chkforgunselection")==2))
  			{
  				isSoliderInstantiate1=false;
  			}
  			else if((PlayerPrefs.GetInt("chkforgunselection")==3))
  			{
  				isSoliderInstantiate2=false;
  			}
  			else if((PlayerPrefs.GetInt("chkforgunselection")==4))
  			{
  				isSoliderInstantiate3=false;
  			}
	}
	
	public virtual void  Main (){}
}
