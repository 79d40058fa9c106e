/*
 * Covers play inside a level: the gun, its ammunition and reload, the sniper zoom, pausing, the
 * mission-failed and level-completed dialogs, the convoy that loses vehicles as health falls, and
 * dragging the view. The HUD is read back from Host.Drawn records and driven with Hold, Click and
 * FrameInput at fixed screen points, while outcomes are read from GameManager statics, PlayerPrefs
 * and Application.loadedLevel.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// Single throws unless exactly one drawn label ends in /200". Trim then strips the quotes, so
	/// a drawn "\"196/200\"" reads as 196/200.
	/// </summary>
	static string Bullets => Host.Drawn.Single(d => d.content.EndsWith("/200\"")).content.Trim('"');

	[Fact]
	public void FireButtonShootsWhileHeldAndKillsTheEnemyInSightForTenPoints()
	{
		Level(1);
		Frames(2);
		int score = GameManager.score;
		// One second of holding fires four rounds, and the kill of the enemy in sight adds 10 to
		// the score.
		Hold(FireButton, 1);
		Assert.Equal("196/200", Bullets);
		Assert.Equal(score + 10, GameManager.score);
		Assert.True(Count("bloodSplash(Clone)") > 0);
		Assert.Contains(Host.Drawn, d => d.content == "\"08/08\"");
		Assert.Contains(Host.Drawn, d => d.content == "\"250\"");
		Wait(1);
		Assert.Equal(0, Count("enemy3(Clone)"));
	}

	[Fact]
	public void GunReloadsForThreeAndAHalfSecondsEveryTwentyShotsUntilTheAmmunitionRunsOut()
	{
		Level(0);
		// 4.7 s of holding uses up the first 20 rounds. During the next 3.4 s no round is fired
		// while ReloadSound plays, and 0.2 s more fires one. Holding for 75 s empties the
		// ammunition and ends the mission with the deficiency message.
		Hold(FireButton, 4.7f);
		Assert.Equal("180/200", Bullets);
		Hold(FireButton, 3.4f);
		Assert.Equal("180/200", Bullets);
		Assert.Contains("ReloadSound", Host.TakeSounds());
		Hold(FireButton, 0.2f);
		Assert.Equal("179/200", Bullets);
		Hold(FireButton, 75);
		Assert.True(Drew("missionFailed"));
		Assert.True(Drew("\" A M M U N I T I O N  D E F I C I E N C Y ..! \""));
	}

	[Fact]
	public void ZoomAreaTogglesTheSniperScope()
	{
		Level(0);
		// Zooming sets a 10° field of view, draws the scope, lowers sensitivityX to 0.3 and hides
		// gun1. A second click restores a 65° view and the gun.
		Click(ZoomButton);
		Assert.Equal(10, Camera.main.fieldOfView);
		Assert.True(Drew("texsnipperPointer"));
		Assert.Equal(0.3f, MouseLock.sensitivityX);
		Assert.Null(GameObject.Find("gun1"));
		Click(ZoomButton);
		Assert.Equal(65, Camera.main.fieldOfView);
		Assert.False(Drew("texsnipperPointer"));
		Assert.NotNull(GameObject.Find("gun1"));
	}

	[Fact]
	public void PauseStopsTheGameUntilResumeAndEscapeTogglesIt()
	{
		Level(0);
		Click(PauseButton);
		Assert.True(GameManager.isPause);
		Assert.True(Drew("pauseTex"));
		float time = Time.time;
		// Time.time stays frozen over ten frames while paused. (900, 430) is the resume button,
		// and Escape toggles timeScale between 0 and 1.
		Frames(10);
		Assert.Equal(time, Time.time);
		Click(900, 430);
		Assert.False(GameManager.isPause);
		Frames(1);
		Assert.True(Time.time > time);
		Host.Frame(new FrameInput { key = KeyCode.Escape });
		Assert.Equal(0, Time.timeScale);
		Host.Frame(new FrameInput { key = KeyCode.Escape });
		Assert.Equal(1, Time.timeScale);
	}

	/// <summary>
	/// In the pause dialog, x = 640 goes to the splash and x = 300 reloads scene 3. Both reset
	/// health to 1000 and timeScale to 1.
	/// </summary>
	[Theory]
	[InlineData(640, 0)]
	[InlineData(300, 3)]
	public void PauseDialogGoesToTheSplashOrRestartsTheLevel(float x, int scene)
	{
		Level(0);
		GameManager.MAX_HEALTH = 500;
		Click(PauseButton);
		Click(x, 430);
		Assert.Equal(scene, Application.loadedLevel);
		Assert.Equal(1000, GameManager.MAX_HEALTH);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void NoHealthLeftShowsMissionFailedSavesTheBestScoreAndRestarts()
	{
		Level(0);
		GameManager.score = 30;
		// Zero health counts as failure. The best score is saved, and (800, 430) restarts scene 3
		// with the score reset to 0.
		GameManager.MAX_HEALTH = 0;
		Frames(2);
		Assert.True(Drew("missionFailed"));
		Assert.True(Drew("\" Target is not achieved \""));
		Assert.Equal(30, PlayerPrefs.GetInt("bestScore"));
		Click(800, 430);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(0, GameManager.score);
	}

	[Fact]
	public void MissionFailedMenuGoesToTheSplash()
	{
		Level(0);
		GameManager.MAX_HEALTH = -1;
		Wait(2);
		Assert.Equal(0, Time.timeScale);
		Click(400, 430);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("levelno"));
	}

	/// <summary>
	/// With levelno 1, the vehicle at (150, -4, 145) completes the level and pauses the game. With
	/// levelno 2 the same position does nothing.
	/// </summary>
	[Theory]
	[InlineData(1, true)]
	[InlineData(2, false)]
	public void ConvoyAtItsEndPointCompletesLevelOneOnly(int level, bool completed)
	{
		Level(0);
		PlayerPrefs.SetInt("levelno", level);
		GameObject.Find("vehicle").transform.position = new Vector3(150, -4, 145);
		Frames(2);
		Assert.Equal(completed, Drew("levelCompleted"));
		if (completed)
		{
			Assert.Equal(0, Time.timeScale);
			Click(400, 420);
			Assert.Equal(0, Application.loadedLevel);
		}
	}

	/// <summary>
	/// At 900 health one frame starts a smoke. At 740, VehicleOnePoint is replaced by its wreck,
	/// one piece gets a Rigidbody and vehicl_count drops to 7. Setting the static isRocketFire flag
	/// plays the explosion, and its sound follows within 1.1 s.
	/// </summary>
	[Fact]
	public void ConvoyLosesVehiclesAsHealthFallsAndARocketShowsTheExplosion()
	{
		Level(0);
		GameManager.MAX_HEALTH = 900;
		Host.Frame();
		Assert.Equal(1, Count("smoke(Clone)"));
		GameManager.MAX_HEALTH = 740;
		Frames(2);
		Assert.Null(GameObject.Find("VehicleOnePoint"));
		Assert.Equal(1, Count("vdestroy(Clone)"));
		Assert.Equal(7, GameManager.vehicl_count);
		Assert.NotNull(Find<Rigidbody>("VehicleOnePart"));
		Assert.Equal(2, Count("dieEffect(Clone)"));
		LauncherEnemy.isRocketFire = true;
		Host.Frame();
		Assert.True(Find<ParticleSystem>("explosion").isPlaying);
		Host.TakeSounds();
		Wait(1.1f);
		Assert.Contains("explosionSound", Host.TakeSounds());
	}

	/// <summary>
	/// Each row sets a smoke threshold and then a destroy threshold for one vehicle. Smoke must sit
	/// exactly on the vehicle's position, and the destroy step removes just one vehicle (count 7).
	/// VehicleFivePoint and VehicleThreePoint share the v3destroy wreck.
	/// </summary>
	[Theory]
	[InlineData(900, 840, "VehicleTwoPoint", "v2destroy")]
	[InlineData(760, 740, "VehicleOnePoint", "vdestroy")]
	[InlineData(620, 600, "VehicleFivePoint", "v3destroy")]
	[InlineData(450, 380, "VehicleThreePoint", "v3destroy")]
	[InlineData(100, 10, "VehicleFourPoint", "v4destroy")]
	public void EachHealthBandSmokesThenDestroysItsVehicleOnce(float smokeAt, float destroyAt, string vehicle, string wreck)
	{
		Level(0);
		Vector3 at = GameObject.Find(vehicle).transform.position;
		GameManager.MAX_HEALTH = smokeAt;
		Frames(2);
		Assert.Equal(2, Host.ActiveObjects.Count(o => o.name == "smoke(Clone)" && o.transform.position.Equals(at)));
		GameManager.MAX_HEALTH = destroyAt;
		Frames(3);
		Assert.Null(GameObject.Find(vehicle));
		Assert.Equal(1, Count(wreck + "(Clone)"));
		Assert.Equal(7, GameManager.vehicl_count);
	}

	[Theory]
	[InlineData("Container", "metal(Clone)")]
	[InlineData("Sandbags", "dust(Clone)")]
	[InlineData("WoodenTower", "wood(Clone)")]
	[InlineData("Helicopter", "smallexplosion(Clone)")]
	[InlineData("Ground", "prefebTerrain(Clone)")]
	public void AShotShowsTheEffectOfTheTagItHits(string target, string effect)
	{
		Level(0);
		// Ground needs no setup; the test relies on an unaimed shot landing on the terrain.
		if (target != "Ground")
			InLineOfFire(target);
		Hold(FireButton, 0.3f);
		Assert.Equal(1, Count(effect));
	}

	[Fact]
	public void ATowerEnemyHitEndsItsMuzzleFlash()
	{
		Level(0);
		InLineOfFire("Container");
		// The retag and the added Animation turn the container into a target that the tower-enemy
		// hit handling accepts without logging errors.
		GameObject.Find("Container").tag = "TowerEnemy";
		GameObject.Find("Container").AddComponent<Animation>();
		int score = GameManager.score;
		Hold(FireButton, 0.3f);
		Assert.Equal(score + 10, GameManager.score);
		Wait(3.1f);
		Assert.False(Find<Renderer>("muzzleFlash_1").enabled);
		Assert.DoesNotContain(Host.Log, l => l.StartsWith("[error]"));
	}

	[Fact]
	public void DraggingInTheLookAreaTurnsTheViewButNotWhilePaused()
	{
		Level(0);
		Transform player = GameObject.Find("Player").transform;
		Vector3 before = player.eulerAngles;
		// Dragging -10 pitches the view by -15°. A further -100 stops at -20° in total, which
		// shows the pitch is clamped. While paused, dragging does nothing.
		Host.Frame(new FrameInput { drag = new Vector2(0, -10) });
		Assert.Equal(before.x - 15, player.eulerAngles.x, 1);
		Host.Frame(new FrameInput { drag = new Vector2(0, -100) });
		Assert.Equal(before.x - 20, player.eulerAngles.x, 1);
		Click(PauseButton);
		before = player.eulerAngles;
		Host.Frame(new FrameInput { drag = new Vector2(0, 10) });
		Assert.Equal(before, player.eulerAngles);
	}

	/// <summary>
	/// An angle beyond ±360 is shifted by one turn and then clamped to [-20, 20]: -370 becomes -10,
	/// 400 becomes 40 and then 20, and -30 becomes -20.
	/// </summary>
	[Theory]
	[InlineData(-370, -10)]
	[InlineData(400, 20)]
	[InlineData(15, 15)]
	[InlineData(-30, -20)]
	public void ClampAngleWrapsOneTurnThenClamps(float angle, float clamped)
	{
		Assert.Equal(clamped, new MouseLock().ClampAngle(angle, -20, 20));
	}
}
