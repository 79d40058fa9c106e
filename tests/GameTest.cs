using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the stand-in afresh, with its own PlayerPrefs file and the example's scenes.</summary>
public abstract class GameTest : IDisposable
{
	protected static readonly Vector2 FireButton = new Vector2(1180, 580), ZoomButton = new Vector2(1180, 350), PauseButton = new Vector2(60, 60);
	protected readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
		Host.Reset();
		Scenes.Register();
		// As the program starts: GameManager keeps the pause and the health in statics that only its buttons reset.
		GameManager.isPause = false;
		GameManager.MAX_HEALTH = 1000;
	}

	/// <summary>No script of the scene threw on the way.</summary>
	public void Dispose()
	{
		File.Delete(PrefsFile);
		Assert.DoesNotContain(Host.Log, l => l.StartsWith("[exception]"));
	}

	/// <summary>A level as the level select opens it: level 1's key, the spawner's set (0 spawns no one),
	/// and no kills counted from an earlier level (GameManager keeps them in a static).</summary>
	protected static GameManager Level(int set, int scene = 3)
	{
		GameManager.enemycounter = 0;
		PlayerPrefs.SetInt("levelno", 1);
		PlayerPrefs.SetInt("chkforgunselection", set);
		PlayerPrefs.SetString("SoundOn", "True");
		Host.LoadScene(scene);
		Host.Frame();
		return Find<GameManager>("Player");
	}

	protected static void Frames(int count, FrameInput input = null)
	{
		for (int i = 0; i < count; i++)
			Host.Frame(input);
	}

	protected static void Wait(float seconds, FrameInput input = null) => Frames((int)Math.Round(seconds / Host.FrameTime), input);
	protected static void Click(Vector2 at) => Host.Frame(new FrameInput { click = at });
	protected static void Click(float x, float y) => Click(new Vector2(x, y));
	protected static void Hold(Vector2 at, float seconds) => Wait(seconds, new FrameInput { hold = at });
	protected static T Find<T>(string name) where T : Component => GameObject.Find(name)?.GetComponent<T>();
	protected static bool Drew(string content) => Host.Drawn.Any(d => d.content == content);
	protected static bool Logged(string start) => Host.Log.Any(l => l.StartsWith(start));
	protected static int Count(string name) => Host.ActiveObjects.Count(o => o.name == name);

	/// <summary>Puts the object right in front of the player's view, where the next shot goes.</summary>
	protected static void InLineOfFire(string name, float distance = 8)
	{
		Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.52f, 0));
		GameObject.Find(name).transform.position = ray.origin + ray.direction * distance;
	}
}
