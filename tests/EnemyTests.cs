/*
 * Drives the game's enemy behaviour through the GameTest host and checks the outcome by counting
 * "(Clone)" objects, reading player health in GameManager.MAX_HEALTH and draining played sounds
 * with Host.TakeSounds. Each test loads a scene with Level and then advances simulated time with
 * Frames or Wait before asserting, so each timing window pins down a delay in the game scripts.
 * Several tests move, destroy or retag scene objects between waits to force a range or collision
 * case. Static flags on the helicopter scripts persist across scene loads, so the helicopter tests
 * reset them before calling Level.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
	/// <summary>
	/// Looked up again on every access, so it always returns the spawner in the scene that is
	/// currently loaded.
	/// </summary>
	static EnemyInstantiate Spawner => Find<EnemyInstantiate>("EnemyInstantiate");

	[Fact]
	public void LevelOneSpawnsEachKindAtItsPointAndTheRifleAndLauncherLater()
	{
		Level(1);
		// Two frames let the spawner's start-up spawning run before anything is counted.
		Frames(2);
		foreach (string kind in new[] { "enemy1", "enemy3", "enemy4", "enemy5", "enemy6" })
			Assert.Equal(1, Count(kind + "(Clone)"));
		// Exact vector equality, so moving this spawn point in the scene fails the test.
		Assert.Equal(new Vector3(109.0947f, -4.117751f, -30.7433f), GameObject.Find("enemy4(Clone)").transform.position);
		Assert.Equal(0, Count("enemy2(Clone)"));
		// The rifle enemy (enemy2) must appear within 6 s, and the launcher (enemy7) must appear
		// about 4.1 s after that, at enmPos3.
		Wait(6);
		Assert.Equal(1, Count("enemy2(Clone)"));
		Assert.Equal(0, Count("enemy7(Clone)"));
		Wait(4.1f);
		Assert.Equal(Spawner.enmPos3.position, GameObject.Find("enemy7(Clone)").transform.position);
	}

	/// <summary>
	/// refills is how many times a killed enemy is replaced. The loop kills refills + 1 times, so
	/// the final kill leaves none. For example, set 3 with enemy5 and refills 2: the first two
	/// kills are replaced and the third is not. For set 1 with enemy3, the first kill is never
	/// replaced.
	/// </summary>
	[Theory]
	[InlineData(1, "enemy1", 1)]
	[InlineData(1, "enemy3", 0)]
	[InlineData(2, "enemy3", 1)]
	[InlineData(3, "enemy5", 2)]
	[InlineData(4, "enemy1", 4)]
	public void AKilledEnemyIsRefilledUpToItsLevelsLimit(int set, string kind, int refills)
	{
		Level(set);
		Frames(2);
		for (int kill = 0; kill <= refills; kill++)
		{
			Assert.Equal(1, Count(kind + "(Clone)"));
			Object.Destroy(GameObject.Find(kind + "(Clone)"));
			// Destroy takes effect at the end of the frame, so one frame is needed for the removal
			// and one for the spawner to react.
			Frames(2);
		}
		Assert.Equal(0, Count(kind + "(Clone)"));
	}

	/// <summary>
	/// The launcher is present by 10.3 s. After it is killed it is still absent at 3.8 s and back
	/// by 4.2 s, which confines the respawn delay to that window.
	/// </summary>
	[Fact]
	public void AKilledLauncherIsReplacedFourSecondsLater()
	{
		Level(1);
		Wait(10.3f);
		Object.Destroy(GameObject.Find("enemy7(Clone)"));
		Wait(3.8f);
		Assert.Equal(0, Count("enemy7(Clone)"));
		Wait(0.4f);
		Assert.Equal(1, Count("enemy7(Clone)"));
	}

	[Fact]
	public void RifleEnemyTurnsToThePlayerAndShootsUntilPaused()
	{
		Level(0);
		// Level 0 has no spawner enemies, so the rifle enemy is spawned directly.
		Spawner.RifleEnemyInstantiate2();
		Frames(2);
		float health = GameManager.MAX_HEALTH;
		Wait(1);
		// Health falls by 0.8 per second of firing. The check uses three decimals because health
		// is a float.
		Assert.Equal(health - 0.8f, GameManager.MAX_HEALTH, 3);
		Transform rifle = GameObject.Find("enemy2(Clone)").transform;
		Vector3 toPlayer = Scenes.PlayerStart - rifle.position;
		// Only yaw is compared: the direction is flattened to the ground plane and checked to
		// within one degree.
		Assert.Equal(Quaternion.LookRotation(new Vector3(toPlayer.x, 0, toPlayer.z)).eulerAngles.y, rifle.eulerAngles.y, 1);
		Click(PauseButton);
		health = GameManager.MAX_HEALTH;
		Wait(2);
		Assert.Equal(health, GameManager.MAX_HEALTH);
	}

	/// <summary>
	/// Placed 30 units ahead, the enemy costs 6 health in one second; at 3 per shot that is two
	/// shots. At 50 units there is no damage, but muzzle flashes still spawn, so the enemy keeps
	/// firing and misses.
	/// </summary>
	[Fact]
	public void EnemyInRangeTakesThreeAShotAndOutOfItShootsWide()
	{
		Level(0);
		var enemy = (GameObject)Object.Instantiate(Spawner.enemy1, Scenes.PlayerStart + new Vector3(0, -12, 30), Quaternion.identity);
		Frames(2);
		float health = GameManager.MAX_HEALTH;
		Wait(1);
		Assert.Equal(health - 6, GameManager.MAX_HEALTH);
		enemy.transform.position = Scenes.PlayerStart + new Vector3(0, -12, 50);
		health = GameManager.MAX_HEALTH;
		Wait(1);
		Assert.Equal(health, GameManager.MAX_HEALTH);
		Assert.True(Count("muzzelFlash(Clone)") > 0);
	}

	[Fact]
	public void StairSoldierClimbsTowardThePlayerAndStopsWhilePaused()
	{
		Level(3);
		Frames(2);
		Transform soldier = GameObject.Find("enemy5(Clone)").transform;
		float y = soldier.position.y;
		Wait(1);
		// The soldier climbs about 0.8 units of height per second, compared to one decimal.
		Assert.Equal(y + 0.8f, soldier.position.y, 1);
		Click(PauseButton);
		y = soldier.position.y;
		Wait(1);
		Assert.Equal(y, soldier.position.y);
		Assert.False(soldier.GetComponent<Animation>().IsPlaying("Run"));
	}

	/// <summary>
	/// enemy4 switches between its PatrolBehavior and RifleEnmey components by distance. While one
	/// of the two named death animations plays, it switches to the attack component even when far
	/// away. One Host.Frame is enough for each switch.
	/// </summary>
	[Fact]
	public void PatrollingEnemyAttacksNearThePlayerOrDyingAndPatrolsOtherwise()
	{
		Level(0);
		var enemy = (GameObject)Object.Instantiate(Spawner.enemy4, Scenes.PlayerStart + new Vector3(0, -12, 40), Quaternion.identity);
		var patrol = enemy.GetComponent<PatrolBehavior>();
		var attack = enemy.GetComponent<RifleEnmey>();
		Frames(2);
		Assert.True(patrol.enabled);
		Assert.False(attack.enabled);
		enemy.transform.position = Scenes.PlayerStart + new Vector3(0, -12, 10);
		float health = GameManager.MAX_HEALTH;
		Frames(2);
		Assert.False(patrol.enabled);
		Assert.True(attack.enabled);
		// 1.6 s at 10 units costs exactly 10 health.
		Wait(1.6f);
		Assert.Equal(health - 10, GameManager.MAX_HEALTH);
		// At 14 units the attack component stays enabled, yet no further health is lost over 3 s.
		enemy.transform.position = Scenes.PlayerStart + new Vector3(0, -12, 14);
		Wait(3);
		Assert.True(attack.enabled);
		Assert.Equal(health - 10, GameManager.MAX_HEALTH);
		enemy.transform.position = Scenes.PlayerStart + new Vector3(0, -12, 40);
		Host.Frame();
		Assert.True(patrol.enabled);
		enemy.GetComponent<Animation>().Play("Daying_on_back");
		Host.Frame();
		Assert.True(attack.enabled);
		enemy.GetComponent<Animation>().Stop();
		Host.Frame();
		Assert.True(patrol.enabled);
		enemy.GetComponent<Animation>().Play("MG_Die_on_belt");
		Host.Frame();
		Assert.True(attack.enabled);
	}

	/// <summary>
	/// Health starts at 1000. At this position the first rocket is out within 0.4 s and has already
	/// cost 20 (980). The rocket is hidden by 1.8 s, and the next shot by 4.4 s brings health to
	/// 960. Out of range at the second position, there is no further loss in 4 s.
	/// </summary>
	[Fact]
	public void LauncherInRangeFiresARocketEveryFourSecondsForTwentyHealthAndHidesIt()
	{
		Level(0);
		GameObject.Find("Launcher_enemy").transform.position = new Vector3(60, -4.1f, -120);
		Wait(0.4f);
		Assert.Equal(1, Count("Rocket(Clone)"));
		Assert.Equal(980, GameManager.MAX_HEALTH);
		Wait(1.4f);
		Assert.Equal(0, Count("Rocket(Clone)"));
		Wait(2.6f);
		Assert.Equal(960, GameManager.MAX_HEALTH);
		GameObject.Find("Launcher_enemy").transform.position = new Vector3(-50, -4.1f, -100);
		Wait(4);
		Assert.Equal(960, GameManager.MAX_HEALTH);
	}

	[Fact]
	public void ALaunchedRocketFliesIntoThePlayerAndIsHidden()
	{
		Level(0);
		Spawner.LanucherEnemyInstantiate();
		Wait(0.4f);
		Assert.Equal(1, Count("Rocket(Clone)"));
		Assert.Equal(980, GameManager.MAX_HEALTH);
		// The explosion particle system starts playing when the rocket is launched.
		Assert.True(Find<ParticleSystem>("explosion").isPlaying);
		Wait(1);
		Assert.Equal(0, Count("Rocket(Clone)"));
	}

	[Theory]
	[InlineData("WoodenTower", 0)]
	[InlineData("Sandbags", 1)]
	public void ARocketIsHiddenByAWoodenTowerButNotByOtherThings(string target, int flying)
	{
		Level(0);
		Spawner.LanucherEnemyInstantiate();
		Wait(0.4f);
		GameObject rocket = GameObject.Find("Rocket(Clone)");
		// Puts the target where the rocket will be next frame (velocity × frame time), so the
		// collision happens in that frame.
		GameObject.Find(target).transform.position = rocket.transform.position + rocket.GetComponent<Rigidbody>().velocity * Host.FrameTime;
		Frames(1);
		Assert.Equal(flying, Count("Rocket(Clone)"));
	}

	/// <summary>
	/// Two rockets are made from the launcher prefab's rocketObject. Only the one spawned on the
	/// player is deactivated, so a hit affects just the colliding rocket.
	/// </summary>
	[Fact]
	public void ARocketThatHitsThePlayerHidesItselfAndNotAnotherRocket()
	{
		Level(0);
		GameObject rocket = Spawner.enemy7.GetComponent<LauncherEnemy>().rocketObject;
		var flying = (GameObject)Object.Instantiate(rocket, Scenes.PlayerStart + new Vector3(0, 50, 0), Quaternion.identity);
		var hitting = (GameObject)Object.Instantiate(rocket, Scenes.PlayerStart, Quaternion.identity);
		Frames(1);
		Assert.True(flying.activeSelf);
		Assert.False(hitting.activeSelf);
	}

	[Fact]
	public void HelicopterDropsFourSoldiersWhoWalkToThePlayerAndHandOverToTheirRifles()
	{
		// These static flags survive scene loads and would otherwise carry a previous run's
		// helicopter state.
		HeliAI.heliEnemiesJumpOut = HeliAIReturn.heliDepart = HeliScriptInvoke.shouldInstanteH_enemy = false;
		Level(0);
		GameObject heli = GameObject.Find("Helicopter");
		// Timeline from level start: enemyHeli sound by 5.1 s, HeliAI by 45.1 s,
		// HeliEnemyInstantiate by 50.2 s, the second soldier at the "ins" point by 55.3 s, and
		// HeliSoldierAI enabled one second later.
		Wait(5.1f);
		Assert.Contains("enemyHeli", Host.TakeSounds());
		Wait(40);
		Assert.True(heli.GetComponent<HeliAI>().enabled);
		Wait(5.1f);
		Assert.True(heli.GetComponent<HeliEnemyInstantiate>().enabled);
		Wait(5.1f);
		Assert.True(Vector3.Distance(GameObject.Find("ins").transform.position, GameObject.Find("heliEnemy2(Clone)").transform.position) < 0.5f);
		Assert.False(Find<HeliSoldierAI>("HeliSoldier1").enabled);
		Wait(1);
		Assert.True(Find<HeliSoldierAI>("HeliSoldier1").enabled);
		Wait(9);
		foreach (string soldier in new[] { "heliEnemy1(Clone)", "heliEnemy2(Clone)", "heliEnemy3(Clone)", "heliEnemy4(Clone)" })
			Assert.NotNull(GameObject.Find(soldier));
		// By about 80 s the helicopter has switched from HeliAI to HeliAIReturn and played
		// needBackup. The first soldier stands within 1.6 units of the player with
		// Rifle_GroundEnemy enabled.
		Wait(15);
		Assert.False(heli.GetComponent<HeliAI>().enabled);
		Assert.True(heli.GetComponent<HeliAIReturn>().enabled);
		Assert.Contains("needBackup", Host.TakeSounds());
		GameObject walker = GameObject.Find("HeliSoldier1");
		Assert.True(Vector3.Distance(walker.transform.position, Scenes.PlayerStart) <= 1.6f);
		Assert.True(walker.GetComponent<Rifle_GroundEnemy>().enabled);
	}

	[Fact]
	public void HelicopterAndRadioStaySilentWithSoundOff()
	{
		HeliAI.heliEnemiesJumpOut = HeliAIReturn.heliDepart = HeliScriptInvoke.shouldInstanteH_enemy = false;
		Level(0);
		// The sound flag is set after the level loads, so these checks cover scripts that read it
		// while running.
		PlayerPrefs.SetString("SoundOn", "False");
		Wait(47.1f);
		Assert.Empty(Host.TakeSounds().FindAll(s => s == "enemyHeli" || s == "needBackup" || s == "areaCleard"));
	}

	[Fact]
	public void AHelicopterSoldierAtThePlayerShootsOncePerAttackNotEveryFrame()
	{
		Level(0);
		GameObject soldier = GameObject.Find("HeliSoldier1");
		// 1.55 units is inside the 1.6 stopping distance seen above. Losing exactly 0.4 in half a
		// second means one shot per attack, not one shot per frame.
		soldier.transform.position = Scenes.PlayerStart + new Vector3(1.55f, 0, 0);
		GameObject.Find("E1").transform.position = soldier.transform.position;
		soldier.GetComponent<HeliSoldierAI>().enabled = true;
		Wait(0.5f);
		Assert.Equal(1000 - 0.4f, GameManager.MAX_HEALTH, 3);
	}

	[Fact]
	public void LevelTwosQuickHelicopterSpawnsItsSoldiersToo()
	{
		HeliAI.heliEnemiesJumpOut = HeliAIReturn.heliDepart = HeliScriptInvoke.shouldInstanteH_enemy = false;
		// With the extra argument 4, the helicopter drops its soldiers within 10.5 s instead of
		// the longer timeline above.
		Level(0, 4);
		Wait(10.5f);
		Assert.NotNull(GameObject.Find("heliEnemy2(Clone)"));
	}

	[Fact]
	public void AShellIntoAContainerHidesBothWithItsExplosionAndTheMinitankBulletHurtsThePlayer()
	{
		Level(0);
		GameObject container = GameObject.Find("Container"), shell = GameObject.Find("shell");
		shell.transform.position = container.transform.position;
		// Drains earlier sounds so the next TakeSounds sees only this collision.
		Host.TakeSounds();
		Host.Frame();
		Assert.False(container.activeSelf);
		Assert.False(shell.activeSelf);
		Assert.Equal(1, Count("WallExplosion(Clone)"));
		Assert.Contains("explosionSound", Host.TakeSounds());
		PlayerProperties.playerHealth = 100;
		// GameObject.Find finds only active objects, so the null check below means the bullet was
		// destroyed or deactivated. Its hit 1.2 units from the player costs 7 health.
		GameObject.Find("minitank_bullet").transform.position = Scenes.PlayerStart + new Vector3(1.2f, 0, 0);
		Frames(2);
		Assert.Equal(93, PlayerProperties.playerHealth);
		Assert.Null(GameObject.Find("minitank_bullet"));
	}

	/// <summary>
	/// Every shell is deactivated. The target's tag decides whether the target is removed and which
	/// effect spawns: Drum2 is removed with WallFire, TankBody and Building stay with TankFire,
	/// StaticEnemyRifle is removed with TankExplosion, and Plane stays with TankExplosion.
	/// </summary>
	[Theory]
	[InlineData("Drum2", false, "WallFire(Clone)")]
	[InlineData("TankBody", true, "TankFire(Clone)")]
	[InlineData("Building", true, "TankFire(Clone)")]
	[InlineData("StaticEnemyRifle", false, "TankExplosion(Clone)")]
	[InlineData("Plane", true, "TankExplosion(Clone)")]
	public void AShellActsByTheTagItHits(string target, bool targetStays, string effect)
	{
		Level(0);
		GameObject shell = GameObject.Find("shell");
		shell.transform.position = GameObject.Find(target).transform.position;
		Frames(2);
		Assert.False(shell.activeSelf);
		Assert.Equal(targetStays, GameObject.Find(target) != null);
		Assert.Equal(1, Count(effect));
	}

	[Fact]
	public void MinitankBulletIsGoneOnAnyHitButHurtsOnlyThePlayer()
	{
		Level(0);
		PlayerProperties.playerHealth = 100;
		GameObject.Find("minitank_bullet").transform.position = GameObject.Find("Sandbags").transform.position;
		Frames(2);
		Assert.Null(GameObject.Find("minitank_bullet"));
		Assert.Equal(100, PlayerProperties.playerHealth);
	}

	[Fact]
	public void RotorsFansTyresAndBallsMoveAndTheHeadBobsOnlyWithMovementInput()
	{
		// Set before Level so the rotor scripts read it when they start.
		PlayerPrefs.SetInt("rotate", 1);
		Level(0);
		Transform[] turning = { Find<HeliMainWing>("Helicopter").topfan.transform, Find<HeliBackWingSpin>("Helicopter").backFan.transform,
			Find<HeliWing>("ParkedHeli").topfan.transform, Find<HeliWing1>("ParkedHeli").topfan.transform, GameObject.Find("tyre").transform,
			GameObject.Find("tyre1").transform, GameObject.Find("tyre2").transform, GameObject.Find("CirclingHeli").transform };
		Quaternion[] before = System.Array.ConvertAll(turning, t => t.rotation);
		Vector3 fan = GameObject.Find("Fan").transform.position;
		float gun = GameObject.Find("gun1").transform.localPosition.y;
		Wait(0.3f);
		for (int i = 0; i < turning.Length; i++)
			Assert.NotEqual(before[i], turning[i].rotation);
		Assert.NotEqual(fan, GameObject.Find("Fan").transform.position);
		// Without movement input, the gun's bob height stays where it was.
		Assert.Equal(gun, GameObject.Find("gun1").transform.localPosition.y);
		// Three frames of UpArrow are enough to move the gun's bob and to play heliLoop.
		Frames(3, new FrameInput { key = KeyCode.UpArrow });
		Assert.NotEqual(gun, GameObject.Find("gun1").transform.localPosition.y);
		Assert.Contains("heliLoop", Host.TakeSounds());
		Wait(0.4f);
		Assert.Equal(0, GameObject.Find("BlinkingBall").transform.position.y);
		Assert.Equal(Color.green, Find<Renderer>("BlinkingBall").material.color);
		Assert.Equal(Color.red, Find<Renderer>("BlinkingBall1").material.color);
	}

	/// <summary>
	/// Rotate values other than 1 leave the parked rotor still. After CirclingHeli is stopped,
	/// heliLoop is heard again only when SoundOn is "True". The earlier TakeSounds call drains
	/// sounds from the level start.
	/// </summary>
	[Theory]
	[InlineData(2, "False")]
	[InlineData(0, "True")]
	public void ParkedRotorStaysStillUnlessRotateIsOneAndTheCirclingLoopRestartsOnlyWithSound(int rotate, string soundOn)
	{
		PlayerPrefs.SetInt("rotate", rotate);
		Level(0);
		Transform rotor = Find<HeliWing>("ParkedHeli").topfan.transform;
		Quaternion before = rotor.rotation;
		Find<AudioSource>("CirclingHeli").Stop();
		PlayerPrefs.SetString("SoundOn", soundOn);
		Host.TakeSounds();
		Wait(0.3f);
		Assert.Equal(before, rotor.rotation);
		Assert.Equal(soundOn == "True", Host.TakeSounds().Contains("heliLoop"));
	}
}
