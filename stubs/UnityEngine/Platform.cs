// A plain stand-in for the Unity engine (time, input, screen, application, saved preferences, the log
// and the device), written from Unity's documented behaviour.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public enum KeyCode { None, Escape, UpArrow, DownArrow, RightArrow, LeftArrow }

	/// <summary>Input coordinates start bottom left; the host hands in each frame's input.</summary>
	public static class Input
	{
		internal static Touch[] frameTouches = new Touch[0];
		internal static Vector2 frameDrag;
		internal static KeyCode frameKey;

		public static Touch[] touches => frameTouches;
		public static int touchCount => frameTouches.Length;
		public static Touch GetTouch(int index) => frameTouches[index];
		public static Vector3 mousePosition => frameTouches.Length > 0 ? (Vector3)frameTouches[0].position : Vector3.zero;
		public static bool GetMouseButton(int button) => button == 0 && frameTouches.Length > 0;
		public static bool GetKeyDown(KeyCode key) => key == frameKey;
		public static float GetAxis(string axisName) => axisName switch
		{
			"Mouse X" => frameDrag.x,
			"Mouse Y" => frameDrag.y,
			"Horizontal" => Key(KeyCode.RightArrow) - Key(KeyCode.LeftArrow),
			"Vertical" => Key(KeyCode.UpArrow) - Key(KeyCode.DownArrow),
			_ => 0,
		};
		static float Key(KeyCode key) => frameKey == key ? 1 : 0;
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
	}

	public enum RuntimePlatform { WindowsEditor = 7, Android = 11 }

	public static class Application
	{
		internal static int? levelToLoad;

		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static int loadedLevel { get; internal set; }

		/// <summary>At the end of the frame the scene is destroyed and the host builds scene n.</summary>
		public static void LoadLevel(int index) => levelToLoad = index;

		public static void Quit()
		{
			Host.QuitRequested = true;
			Debug.Log("[quit]");
		}

		public static void OpenURL(string url) => Debug.Log("[url] " + url);
	}

	/// <summary>Kept in a plain text file: the PLAYERPREFS_FILE setting, by default ~/.playerprefs.json.
	/// A missing key reads 0 or "".</summary>
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static string loadedFrom;
		static Store store;

		static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") is string p && p != ""
			? p : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".playerprefs.json");

		static Store Current
		{
			get
			{
				if (loadedFrom != FilePath)
				{
					loadedFrom = FilePath;
					store = File.Exists(loadedFrom) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(loadedFrom)) : new Store();
				}
				return store;
			}
		}

		public static int GetInt(string key) => Current.ints.TryGetValue(key, out int v) ? v : 0;
		public static string GetString(string key) => Current.strings.TryGetValue(key, out string v) ? v : "";

		public static void SetInt(string key, int value)
		{
			Current.strings.Remove(key);
			Current.ints[key] = value;
		}

		public static void SetString(string key, string value)
		{
			Current.ints.Remove(key);
			Current.strings[key] = value;
		}

		public static void Save()
		{
			Store s = Current;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(loadedFrom)));
			File.WriteAllText(loadedFrom, JsonSerializer.Serialize(s));
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Host.Print(message?.ToString() ?? "Null");
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0 }

	/// <summary>The device's activity indicator: there is no device, so it does nothing.</summary>
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { }
	}

	public class AndroidJavaClass { }

	public class AndroidJavaObject { }
}

namespace UnityScript.Lang
{
	/// <summary>The UnityScript runtime namespace that two scripts import; they call nothing of it.</summary>
	public static class Extensions { }
}
