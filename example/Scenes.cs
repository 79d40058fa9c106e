// The game's scenes, built on the engine stand-in as the editor's scene files would lay them out: the
// objects that the scripts dereference or look up by name or tag, their public fields wired, blank
// placeholder art made by name. Prefabs are objects kept out of the scene's loop.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Every builder makes its objects with new GameObject, which enters them into the current scene at
/// once. The static prefabs list is the only state shared between calls: Prefab fills it and only
/// Level's closing lines empty it. Any builder that calls Prefab must end with the same flush, or
/// its prefabs stay in the list until a later Level passes them on.
/// </summary>
public static class Scenes
{
	/// <summary>Where the level puts the player: due south of the third enemy's spawn point.</summary>
	public static readonly Vector3 PlayerStart = new Vector3(120.2674f, 7.934039f, -83.38338f);

	/// <summary>
	/// Keys are scene indices: 0 splash, 1 main menu, 2 level select, 3 to 5 the levels, 6
	/// settings, 7 help. Level builds the same layout for 3, 4 and 5 and tells them apart only
	/// through Application.loadedLevel.
	/// </summary>
	public static void Register()
	{
		Host.RegisterScene(0, Splash);
		Host.RegisterScene(1, MainMenu0);
		Host.RegisterScene(2, LevelSelect);
		Host.RegisterScene(3, Level);
		Host.RegisterScene(4, Level);
		Host.RegisterScene(5, Level);
		Host.RegisterScene(6, SettingsMenu);
		Host.RegisterScene(7, HelpMenu);
	}

	/// <summary>
	/// The parent is set before localPosition, so x, y and z are offsets in the parent's space,
	/// scaled and turned with it. With no parent, parent?.transform gives null and the object sits
	/// at the root with these as world coordinates.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, string tag = "Untagged")
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.parent = parent?.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// Returns the same object so calls can nest, as in Box(Obj(...), ...). The scale also
	/// multiplies the offsets of children added later, because a child's position is read through
	/// the parent's lossyScale.
	/// </summary>
	static GameObject Box(GameObject g, float sx, float sy, float sz)
	{
		g.transform.localScale = new Vector3(sx, sy, sz);
		g.AddComponent<BoxCollider>();
		return g;
	}

	/// <summary>
	/// Gravity is off on every body made here; mass is 1 when left out.
	/// </summary>
	static Rigidbody Body(GameObject g, float mass = 1)
	{
		var r = g.AddComponent<Rigidbody>();
		r.useGravity = false;
		r.mass = mass;
		return r;
	}

	/// <summary>
	/// These are blank assets that carry only their name, so each field can be told apart by the
	/// name it was wired with. The textures are all 64 by 64.
	/// </summary>
	static Texture Tex(string name) => new Texture2D(64, 64) { name = name };
	static AudioClip Clip(string name) => new AudioClip(name);
	static AnimationClip Anim(string name) => new AnimationClip { name = name };
	static readonly List<GameObject> prefabs = new List<GameObject>();

	/// <summary>A prefab, taken out of the scene once the builder has given it its parts.</summary>
	static GameObject Prefab(string name)
	{
		// Several prefabs may share a name (each gunner makes its own "muzzelFlash"), so they are
		// kept apart by reference, not by name.
		var prefab = new GameObject(name);
		prefabs.Add(prefab);
		return prefab;
	}

	/// <summary>The object "Menu" with a menu script, its skin and click sound, and the source the click plays from.</summary>
	static T Menu<T>() where T : MonoBehaviour
	{
		var menu = Obj("Menu");
		menu.AddComponent<AudioSource>();
		// The fields are set through dynamic, so a menu type without mySkin or buttonClick still
		// compiles but throws a RuntimeBinderException when the scene is built.
		dynamic script = menu.AddComponent<T>();
		script.mySkin = Skin();
		script.buttonClick = Clip("buttonClick");
		return script;
	}

	/// <summary>
	/// A separate root named "MenuAudio" with its own AudioSource, handed only to the settings and
	/// help menus.
	/// </summary>
	static GameObject MenuAudio()
	{
		var music = Obj("MenuAudio");
		music.AddComponent<AudioSource>();
		return music;
	}

	/// <summary>
	/// Enumerable.Range(0, 14) gives fourteen custom styles named style0 to style13. Each call
	/// makes a new skin, so no two scripts share one.
	/// </summary>
	static GUISkin Skin() => new GUISkin { customStyles = Enumerable.Range(0, 14).Select(i => new GUIStyle { name = "style" + i }).ToArray() };

	public static void Splash()
	{
		Obj("Splash").AddComponent<SplashScreen>().splashTexture = Tex("splash");
	}

	public static void MainMenu0()
	{
		var menu = Menu<Menu0>();
		menu.title = Tex("title");
		menu.texBG = Tex("texBG");
		menu.texQuit = Tex("texQuit");

		var mainCamera = Obj("Main Camera", 0, 2, -12);
		mainCamera.AddComponent<Camera>();
		// Both cameras go to ActivateMainCamera. This one is deactivated before the scene runs, so
		// at load only First Camera is live.
		mainCamera.SetActive(false);
		var firstCamera = Obj("First Camera", 0, 6, -25);
		firstCamera.AddComponent<Camera>();
		// Backdrop is made inline only to give camrarotatenewgame a target at the origin.
		firstCamera.AddComponent<camrarotatenewgame>().target = Obj("Backdrop").transform;
		var opening = Obj("Opening").AddComponent<ActivateMainCamera>();
		opening.MCamera = mainCamera;
		opening.FirstCamera = firstCamera;
		opening.starttexture = Tex("starttexture");

		// The player sits at the origin, so the menu enemy below starts 20 units away along x and
		// the launcher 8 along z.
		var player = Obj("Player", 0, 0, 0, null, "Player");
		Obj("First Person Controls", 0, 0, 0, player);

		var rifle = Obj("RifleMenuEnemy", 20, 0, 0);
		rifle.AddComponent<Animation>();
		rifle.AddComponent<AudioSource>();
		Body(rifle);
		var rifleAI = rifle.AddComponent<Rifle_GroundEnemy_menu>();
		// The chained assignment points both player and target at the player's transform; model is
		// the enemy's own.
		rifleAI.player = rifleAI.target = player.transform;
		rifleAI.model = rifle.transform;
		rifleAI.moveAnim = Anim("Run");
		rifleAI.attackAnim = Anim("Fire_standing");
		rifleAI.dieAnim = Anim("Daying_on_back");
		rifleAI.zombieFootStep = Clip("footstep");

		RocketLauncher<LauncherEnemy_menu>(0, 0, 8, "Untagged");
	}

	/// <summary>"Launcher_enemy", which fires its own "Rocket" child from rocketPostion.</summary>
	static void RocketLauncher<T>(float x, float y, float z, string tag) where T : MonoBehaviour
	{
		// No rocketObject is assigned here, unlike enemy7's launcher in Level. The "Rocket" child
		// sits 1 above the launcher, level with rocketPostion but 1 behind it.
		var launcher = Obj("Launcher_enemy", x, y, z, null, tag);
		launcher.AddComponent<Animation>();
		launcher.AddComponent<AudioSource>();
		Body(launcher);
		Obj("Rocket", 0, 1, 0, launcher);
		Launcher<T>(launcher);
	}

	/// <summary>A launcher script on the enemy that fires from its rocketPostion child.</summary>
	static T Launcher<T>(GameObject enemy) where T : MonoBehaviour
	{
		// T must have fields named model, attackAnim and rocketPostion, because they are bound at
		// run time through dynamic. The script returned is the one on the enemy.
		dynamic launcherAI = enemy.AddComponent<T>();
		launcherAI.model = enemy.transform;
		launcherAI.attackAnim = Anim("Launcher_fire");
		launcherAI.rocketPostion = Obj("rocketPostion", 0, 1, 1, enemy);
		return launcherAI;
	}

	public static void LevelSelect()
	{
		Menu<Menu>();
	}

	public static void SettingsMenu()
	{
		Menu<MainMenu>().MenuAudio = MenuAudio();
	}

	public static void HelpMenu()
	{
		var menu = Menu<HelpAndQuitMenu>();
		menu.okTex = Tex("okTex");
		menu.helptex = Tex("helptex");
		menu.MenuAudio = MenuAudio();
	}

	/// <summary>Levels 1, 2 and 4 (scenes 3, 4 and 5) share one layout; level 2's helicopter runs the
	/// quick timeline of HeliScriptInvoke1.</summary>
	public static void Level()
	{
		Box(Obj("Ground", 100, -6.2f, -40, null, "Terrain"), 600, 1, 600);
		// E1 must exist and be active before the first HeliSoldier call, which reads
		// GameObject.Find("E1").transform. Find returns null otherwise, and that line then throws
		// a NullReferenceException.
		Obj("E1", 300, 0, 300);

		// The player, with the camera that shoots from the screen's centre.
		var player = Box(Obj("Player", PlayerStart.x, PlayerStart.y, PlayerStart.z, null, "MainCamera"), 1, 2, 1);
		// The facing target lies 30 units north (z -53.38338 against -83.38338) and 12.019405
		// below the start. The player therefore looks along +z, pitched down by atan(12.02 / 30),
		// about 21.8 degrees.
		player.transform.rotation = Quaternion.LookRotation(new Vector3(120.2674f, -4.085366f, -53.38338f) - PlayerStart);
		player.AddComponent<Camera>();
		player.AddComponent<AudioSource>();
		player.AddComponent<RadarSystem>();
		player.AddComponent<PlayerProperties>();
		player.AddComponent<MouseLock>();
		// The "Player" tag sits on this child, while the parent carries "MainCamera". Its scale of
		// 3, 1.5, 3 under the parent's 1, 2, 1 gives a lossy scale of 3, 3, 3.
		Box(Obj("Capsule", 0, 0, 0, player, "Player"), 3, 1.5f, 3);
		Obj("First Person Controls", 0, 0, 0, player);
		// Offsets under the player are scaled by its 1, 2, 1. The gun's local y of 2 therefore
		// puts it 4 above the player's origin before rotation, while muzzleFlash_1's z of 1 puts
		// it 1 ahead of the gun.
		var gun = Obj("gun1", 0.4f, 2, 0.5f, player);
		gun.AddComponent<Headbobber>();
		var gunMachine = Obj("GunMachine", 0, 0, 0, gun);
		gunMachine.AddComponent<Animation>();
		var muzzle = Obj("muzzleFlash_1", 0, 0, 1, gun);

		var gm = player.AddComponent<GameManager>();
		gm.gun1 = gun;
		gm.GunMachine = gunMachine;
		gm.muzzleFlash_1 = muzzle.AddComponent<Renderer>();
		// texting is a root object of its own; GameManager keeps only its GUIText.
		gm.texting = Obj("texting").AddComponent<GUIText>();
		gm.guiSkin = Skin();
		gm.Style = new GUIStyle { name = "Style" };
		gm.Style_a = new GUIStyle { name = "Style_a" };
		gm.Style_b = new GUIStyle { name = "Style_b" };
		gm.Style_c = new GUIStyle { name = "Style_c" };
		gm.Style_d = new GUIStyle { name = "Style_d" };
		// Each name must match a public GameManager field exactly, since GetField(string) returns
		// null for any other name. SetValue on that null throws a NullReferenceException, so
		// renaming a field breaks this list at run time, not at compile time. Each asset is named
		// after its field.
		foreach (string texture in new[] { "clockFG", "texsnipperPointer", "missionFailed", "texFire", "vehicleremainings", "bulletsremainings", "Distanceremainings",
			"texSnipper", "targetPointer", "texBG", "pauseTex", "levelCompleted" })
			typeof(GameManager).GetField(texture).SetValue(gm, Tex(texture));
		foreach (string clip in new[] { "FireSound", "ReloadSound", "ReloadSound_1", "metalSound", "woodSound", "buttonclick", "explosionSound" })
			typeof(GameManager).GetField(clip).SetValue(gm, Clip(clip));
		// The effects are made with Prefab, so they leave the scene with the closing flush.
		foreach (string effect in new[] { "prefebFireEffect", "prefebTerrain", "heliEffectss", "metal", "smoke", "bloodSplash", "wood", "Regdoll",
			"LauncherRegdoll", "dust", "smokeEffectpartical", "dieEffect", "smallexplosion", "heiSmokeEffect", "vdestroy", "v2destroy", "v3destroy", "v4destroy" })
			typeof(GameManager).GetField(effect).SetValue(gm, Prefab(effect));
		// explosion follows the player as a child and starts inactive. smokeEffect is a root at
		// (120, 25, -40) and also starts inactive.
		gm.explosion = Obj("explosion", 0, 0, 0, player);
		gm.explosion.AddComponent<ParticleSystem>();
		gm.explosion.SetActive(false);
		gm.smokeEffect = Obj("smokeEffect", 120, 25, -40);
		gm.smokeEffect.SetActive(false);

		// The convoy drives from its start to its end point, 250 apart.
		var vehicle = Obj("vehicle", 150, -4, -100);
		gm.vehicle = vehicle.transform;
		gm.vehicle_endpoint = Obj("vehicle_endpoint", 150, -4, 150).transform;
		// The five points trail the vehicle's origin every 10 units along its z, from 0 to -40.
		// The three tyres below sit at the first three of these offsets, each with its own rotator
		// type.
		gm.VehicleOnePoint = Obj("VehicleOnePoint", 0, 0, 0, vehicle);
		gm.VehicleTwoPoint = Obj("VehicleTwoPoint", 0, 0, -10, vehicle);
		gm.VehicleThreePoint = Obj("VehicleThreePoint", 0, 0, -20, vehicle);
		gm.VehicleFourPoint = Obj("VehicleFourPoint", 0, 0, -30, vehicle);
		gm.VehicleFivePoint = Obj("VehicleFivePoint", 0, 0, -40, vehicle);
		var blast = Obj("VehicleOneBlast", 0, 0, 2, vehicle).AddComponent<explode>();
		blast.TargetPart = Obj("VehicleOnePart", 0, 1.5f, 2, vehicle);
		// This reads the dieEffect prefab set by the reflection loop above; placed before that
		// loop, it would copy null.
		blast.dieEffect = gm.dieEffect;
		Obj("tyre", 1, -0.5f, 0, vehicle).AddComponent<tyrotate>();
		Obj("tyre1", 1, -0.5f, -10, vehicle).AddComponent<tyrotate1>();
		Obj("tyre2", 1, -0.5f, -20, vehicle).AddComponent<tyrotate2>();

		// The ground enemies, spawned at their points by the level's set.
		var spawner = Obj("EnemyInstantiate").AddComponent<EnemyInstantiate>();
		spawner.enmPos2 = Obj("enmPos2", 140, -4.1f, -60).transform;
		spawner.enmPos3 = Obj("enmPos3", 120.2674f, -4.1f, -31.38f).transform;
		// Gunner's last two arguments become attackDist1 and attackDist2: 40 and 60 for enemy1's
		// EnemyAI2, and 10 and 40 for enemy3's EnemyAI3.
		spawner.enemy1 = Gunner<EnemyAI2>("enemy1", "Enemy1", player, 40, 60);
		spawner.enemy2 = RifleSoldier("enemy2", "Enemy2", player, true);
		spawner.enemy3 = Gunner<EnemyAI3>("enemy3", "Enemy3", player, 10, 40);
		// enemy4 and enemy5 carry scripts with their own field sets (RifleEnmey, StairSoldierAI),
		// so they are wired inline rather than through Gunner or RifleSoldier. enemy4's rifleman
		// gets attackDist 18.
		spawner.enemy4 = Enemy("enemy4", "Enemy4");
		var rifleman = spawner.enemy4.AddComponent<RifleEnmey>();
		(rifleman.model, rifleman.attackDist) = (spawner.enemy4.transform, 18);
		(rifleman.muzzelFlash, rifleman.muzzelFlashPosition) = (Prefab("muzzelFlash"), Obj("muzzelFlashPosition", 0, 0.3f, 0.6f, spawner.enemy4));
		(rifleman.idleAnim, rifleman.attackAnim, rifleman.dieAnim) = (Anim("Idle"), Anim("Fire_standing"), Anim("Daying_on_back"));
		// patrolScript and AIscript are both components on enemy4 itself, and enemy is that same
		// object's transform.
		var patrol = spawner.enemy4.AddComponent<EnemyScriptActiveDeactive>();
		(patrol.patrolScript, patrol.AIscript) = (spawner.enemy4.AddComponent<PatrolBehavior>(), rifleman);
		(patrol.player, patrol.enemy) = (player.transform, spawner.enemy4.transform);
		spawner.enemy5 = Enemy("enemy5", "Enemy5");
		var stair = spawner.enemy5.AddComponent<StairSoldierAI>();
		(stair.player, stair.model) = (player.transform, spawner.enemy5.transform);
		(stair.moveAnim, stair.attackAnim, stair.idleAnim) = (Anim("Run"), Anim("Fire_standing"), Anim("Idle"));
		spawner.enemy6 = RifleSoldier("enemy6", "Enemy6", player, true);
		spawner.enemy7 = Enemy("enemy7", "Enemy7");
		// Launcher returns its script through dynamic, so rocketObject is also bound at run time.
		var launcherAI = Launcher<LauncherEnemy>(spawner.enemy7);
		launcherAI.rocketObject = Prefab("Rocket");
		// The rocket prefab gets a 0.5 by 0.4 by 0.3 box, RocketCollision and a body without
		// gravity. As a prefab, it leaves the scene with the closing flush.
		Box(launcherAI.rocketObject, 0.5f, 0.4f, 0.3f).AddComponent<RocketCollision>();
		Body(launcherAI.rocketObject);

		// The launcher of its own rocket stands just out of its range of the player.
		RocketLauncher<LauncherEnemy1>(-50, -4.1f, -100, "Enemy7");

		// The helicopter drop: arrival, departure and the spawner are off until the timeline turns them on.
		var heli = Box(Obj("Helicopter", 110, 12, -60, null, "EnemyHeli"), 6, 3, 10);
		// The helicopter's AudioSource is also GameManager's heliAudio, so both play from the one
		// source.
		gm.heliAudio = heli.AddComponent<AudioSource>();
		var arriving = heli.AddComponent<HeliAI>();
		(arriving.tooManyEnemiesSound, arriving.shootShootSound, arriving.enabled) = (Clip("tooManyEnemies"), Clip("shootShoot"), false);
		var departing = heli.AddComponent<HeliAIReturn>();
		departing.enabled = false;
		var heliSpawner = heli.AddComponent<HeliEnemyInstantiate>();
		heliSpawner.enabled = false;
		// ins stands at the player's height, about 8 west and 8 north of PlayerStart (112 against
		// 120.27, and -75 against -83.38).
		Obj("ins", 112, 7.934039f, -75);
		// The spawner's four soldiers are prefabs placed at x 0, z 0 with HeliSoldierAI on. The
		// four in-scene soldiers set on the timeline below have it off.
		heliSpawner.enemy1 = HeliSoldier("heliEnemy1", 0, 0, player, true);
		heliSpawner.enemy2 = HeliSoldier("heliEnemy2", 0, 0, player, true);
		heliSpawner.enemy3 = HeliSoldier("heliEnemy3", 0, 0, player, true);
		heliSpawner.enemy4 = HeliSoldier("heliEnemy4", 0, 0, player, true);
		// Scene 4 gets HeliScriptInvoke1, while scenes 3 and 5 get HeliScriptInvoke. The result is
		// dynamic because these are separate types, so every field set below must exist under the
		// same name on both.
		dynamic timeline = Application.loadedLevel == 4 ? heli.AddComponent<HeliScriptInvoke1>() : heli.AddComponent<HeliScriptInvoke>();
		timeline.ArrivingScript = arriving;
		timeline.DepartingScript = departing;
		timeline.heliEnemyInstantiation = heliSpawner;
		// These four stand 2 apart along x at z -72, at the player's height. GetComponent hands
		// over the HeliSoldierAI each one received in HeliSoldier.
		timeline.heliSittingEnemyScriptOn = HeliSoldier("HeliSoldier1", 108, -72, player, false).GetComponent<HeliSoldierAI>();
		timeline.heliStandingEnemy1ScriptOn = HeliSoldier("HeliSoldier2", 110, -72, player, false).GetComponent<HeliSoldierAI>();
		timeline.heliStandingEnemy2ScriptOn = HeliSoldier("HeliSoldier3", 112, -72, player, false).GetComponent<HeliSoldierAI>();
		timeline.heliStandingEnemy3ScriptOn = HeliSoldier("HeliSoldier4", 114, -72, player, false).GetComponent<HeliSoldierAI>();
		(timeline.needBackupSound, timeline.areaCleardSound, timeline.enemyHeliAudio) = (Clip("needBackup"), Clip("areaCleard"), Clip("enemyHeli"));
		// Child offsets are scaled by the helicopter's 6, 3, 10. topfan therefore ends up 6 above
		// its origin, and backFan 3 above and 60 behind.
		heli.AddComponent<HeliMainWing>().topfan = Obj("topfan", 0, 2, 0, heli);
		heli.AddComponent<HeliBackWingSpin>().backFan = Obj("backFan", 0, 1, -6, heli);

		// What the shots, the shell and the minitank bullet act on, apart from the rest.
		Box(Obj("Container", 160, 7.934039f, -83.38f, null, "Container"), 4, 4, 8);
		Box(Obj("Sandbags", 80, 7.934039f, -83.38f, null, "Sandbags"), 4, 2, 4);
		Box(Obj("WoodenTower", 120.2674f, 7.934039f, -120, null, "WoodenTower"), 4, 8, 4);
		var drums = new GameObject[3];
		string[] targets = { "Drum1", "Drum2", "Drum3", "TankBody", "Building", "StaticEnemyRifle", "Concrete", "Plane" };
		// The eight targets line up at x 300, 20 apart, from z -100 to 40 (index 7 is at -100 + 7
		// * 20). Each is tagged with its own name.
		for (int i = 0; i < targets.Length; i++)
		{
			var target = Box(Obj(targets[i], 300, 0, -100 + i * 20, null, targets[i]), 4, 4, 4);
			// Only the first three, the drums, are kept, for the shell's drums1 to drums3.
			if (i < 3)
				drums[i] = target;
		}
		// shell and minitank_bullet hang 30 above the target row, at z 0 and 20.
		var shell = Box(Obj("shell", 300, 30, 0), 0.5f, 0.5f, 1);
		Body(shell);
		shell.AddComponent<AudioSource>();
		// aw is the shell's own transform. The explosionSound given below reuses the clip the
		// reflection loop set on GameManager, so that loop must run first.
		var shot = shell.AddComponent<bullet>();
		shot.aw = shell.transform;
		(shot.prefebTankExplosion, shot.prefabTankFire, shot.prefabWallExplosion, shot.prefabWallFire) =
			(Prefab("TankExplosion"), Prefab("TankFire"), Prefab("WallExplosion"), Prefab("WallFire"));
		(shot.drums1, shot.drums2, shot.drums3, shot.explosionSound) = (drums[0], drums[1], drums[2], gm.explosionSound);
		var minitankBullet = Box(Obj("minitank_bullet", 300, 30, 20), 0.3f, 0.3f, 0.6f);
		Body(minitankBullet);
		// playerObject is the PlayerProperties added to the player earlier. Without that line,
		// GetComponent would return null here.
		minitankBullet.AddComponent<MIniTanksBulletCollision>().playerObject = player.GetComponent<PlayerProperties>();

		// Props.
		Obj("Fan", 90, 10, -30).AddComponent<FanRotator>();
		var propHeli = Obj("ParkedHeli", 70, -3, -90);
		// HeliWing and HeliWing1 sit on the same object, each with its own child as topfan: the
		// main fan 2 above, and the tail fan 1 above and 5 behind.
		propHeli.AddComponent<HeliWing>().topfan = Obj("topfan", 0, 2, 0, propHeli);
		propHeli.AddComponent<HeliWing1>().topfan = Obj("tailfan", 0, 1, -5, propHeli);
		var circling = Obj("CirclingHeli", 100, 40, 0);
		circling.AddComponent<AudioSource>().clip = Clip("heliLoop");
		// HeliRotation's position is 40 south of the helicopter's start (z -40 against 0), at the
		// same height.
		circling.AddComponent<HeliRotation>().position = new Vector3(100, 40, -40);
		var ball = Obj("BlinkingBall", 130, 0, -90);
		ball.AddComponent<Renderer>();
		// Each ball's script gets its own object as ball, which carries the Renderer added just
		// before.
		ball.AddComponent<Blinking>().ball = ball;
		var ball1 = Obj("BlinkingBall1", 132, 0, -90);
		ball1.AddComponent<Renderer>();
		ball1.AddComponent<Blinking1>().ball = ball1;
		// This runs last, so every Prefab call in Level and its helpers has already filled the
		// list. Clearing it stops a later Level, for scenes 3 to 5, from passing the same objects
		// again.
		prefabs.ForEach(p => Host.Prefab(p));
		prefabs.Clear();
	}

	static GameObject Enemy(string name, string tag)
	{
		// Every enemy built here is a prefab: a 2 by 3 by 2 box with the given tag, Animation,
		// AudioSource and a body without gravity.
		var enemy = Box(Prefab(name), 2, 3, 2);
		enemy.tag = tag;
		enemy.AddComponent<Animation>();
		enemy.AddComponent<AudioSource>();
		Body(enemy);
		return enemy;
	}

	/// <summary>An enemy that walks to the player and shoots (EnemyAI2 or EnemyAI3), with its script's attack distances.</summary>
	static GameObject Gunner<T>(string name, string tag, GameObject player, float attackDist1, float attackDist2) where T : MonoBehaviour
	{
		var enemy = Enemy(name, tag);
		dynamic ai = enemy.AddComponent<T>();
		ai.player = player.transform;
		// The chained assignment sets model first and then target to the same value, so both are
		// the enemy's transform.
		ai.target = ai.model = enemy.transform;
		// Each gunner gets its own muzzelFlash and metaleffect prefabs, which are flushed with the
		// rest at Level's end.
		ai.muzzelFlash = Prefab("muzzelFlash");
		ai.muzzelFlashPosition = Obj("muzzelFlashPosition", 0, 0.3f, 0.6f, enemy);
		ai.metaleffect = Prefab("metaleffect");
		ai.moveAnim = Anim("Run");
		ai.attackAnim = Anim("Fire_standing");
		ai.attackDist1 = attackDist1;
		ai.attackDist2 = attackDist2;
		return enemy;
	}

	/// <summary>A rifle enemy; the one in a helicopter soldier waits for the soldier to hand over.</summary>
	static GameObject RifleSoldier(string name, string tag, GameObject player, bool enabled, GameObject soldier = null)
	{
		// When a soldier is passed in, as HeliSoldier does, that object gets the rifle script
		// alongside its own, and name and tag go unused. Otherwise a new Enemy prefab is made.
		soldier = soldier ?? Enemy(name, tag);
		var rifle = soldier.AddComponent<Rifle_GroundEnemy>();
		(rifle.player, rifle.target, rifle.model, rifle.enabled) = (player.transform, player.transform, soldier.transform, enabled);
		(rifle.muzzelFlash, rifle.muzzelFlashPosition) = (Prefab("muzzelFlash"), Obj("muzzelFlashPosition", 0, 0.3f, 0.6f, soldier));
		(rifle.moveAnim, rifle.attackAnim, rifle.dieAnim, rifle.zombieFootStep) = (Anim("Run"), Anim("Fire_standing"), Anim("Daying_on_back"), Clip("footstep"));
		return soldier;
	}

	/// <summary>A soldier of the helicopter drop, at the player's height; a prefab when it is the
	/// spawner's, else waiting in the scene with its script off.</summary>
	static GameObject HeliSoldier(string name, float x, float z, GameObject player, bool prefab)
	{
		// prefab decides both the kind of object (a list-held prefab or a plain scene object) and,
		// below, whether HeliSoldierAI starts enabled.
		var soldier = Box(prefab ? Prefab(name) : Obj(name), 1, 2, 1);
		// The position is set on a root object, so x and z are world coordinates and y is always
		// PlayerStart's height.
		soldier.transform.position = new Vector3(x, 7.934039f, z);
		soldier.tag = "HeliEnmies";
		soldier.AddComponent<Animation>();
		soldier.AddComponent<AudioSource>();
		Body(soldier);
		// player2 is E1's transform, looked up by name when the soldier is built.
		var ai = soldier.AddComponent<HeliSoldierAI>();
		(ai.player, ai.player2, ai.model, ai.enabled) = (player.transform, GameObject.Find("E1").transform, soldier.transform, prefab);
		ai.attackDist = 1.5f;
		(ai.moveAnim, ai.attackAnim, ai.idleAnim, ai.runAnim) = (Anim("Run"), Anim("Fire_standing"), Anim("Idle"), Anim("Run"));
		(ai.flame, ai.posGo) = (Prefab("flame"), Obj("posGo", 0, 0.3f, 0.6f, soldier).transform);
		// The rifle script joins the same soldier disabled, with its own muzzelFlash prefab and a
		// muzzelFlashPosition child at posGo's offset. AIScriptInvoke holds it.
		ai.AIScriptInvoke = RifleSoldier(name, "HeliEnmies", player, false, soldier).GetComponent<Rifle_GroundEnemy>();
		return soldier;
	}
}
