/*
 * Checks the scenes outside play by their build index: 0 the splash, 1 the main menu, 2 the level
 * select, 6 settings and 7 help, with 3 to 5 being levels. Buttons are pressed by clicking fixed
 * points on the 1280×720 layout. Results are read from Application.loadedLevel, PlayerPrefs and
 * the prefs file on disk, plus host log lines tagged [ads], [url] and [share], and
 * Host.QuitRequested.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void SplashFillsTheScreenFollowsTheSoundFlagAndOpensTheMenuAfterFiveSeconds()
	{
		PlayerPrefs.SetString("SoundOn", "False");
		Host.LoadScene(0);
		// The splash stays up at 4.9 s and gives way to the menu by 5.1 s.
		Wait(4.9f);
		Assert.Contains(Host.Drawn, d => d.content == "splash" && d.rect.Equals(new Rect(0, 0, 1280, 720)));
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0, Application.loadedLevel);
		Wait(0.2f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MainMenuPlayHidesTheBannerAndOpensTheLevelSelect()
	{
		Host.LoadScene(1);
		Host.Frame();
		Assert.True(Drew("title"));
		Assert.True(AdsManager.isBannerShown);
		Click(100, 350);
		Assert.False(AdsManager.isBannerShown);
		Assert.Equal(2, Application.loadedLevel);
		// Remembers the log length so that only entries written after returning to the menu are
		// checked: exactly one banner request.
		int seen = Host.Log.Count;
		Click(100, 70);
		Host.Frame();
		Assert.Equal(new[] { "[ads] ShowBanner" }, Host.Log.Skip(seen).Where(l => l.StartsWith("[ads]")));
	}

	[Fact]
	public void MainMenuOpensTheStoreSharesTheLinkTogglesSoundAndAsksBeforeQuitting()
	{
		Host.LoadScene(1);
		Host.Frame();
		// Store, share and sound buttons sit in the right column. Escape opens the quit dialog,
		// where (800, 480) cancels and (400, 480) quits.
		Click(1100, 410);
		Assert.True(Logged("[url] https://play.google.com/store/apps/developer?id="));
		Click(1100, 330);
		Assert.Contains(Host.Log, l => l.StartsWith("[share] ") && l.Contains(" https://play.google.com/store/apps/details?id="));
		Click(1100, 480);
		Host.Frame();
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(0, AudioListener.volume);
		Host.Frame(new FrameInput { key = KeyCode.Escape });
		Assert.True(Drew("texQuit"));
		Click(800, 480);
		Host.Frame();
		Assert.False(Drew("texQuit"));
		Assert.False(Host.QuitRequested);
		Host.Frame(new FrameInput { key = KeyCode.Escape });
		Click(400, 480);
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void SettingsMenuSavesEachToggleAtOnceAndTheMenuMusicFollows()
	{
		Host.LoadScene(6);
		Host.Frame();
		// Each toggle is written to the prefs file at once, without leaving the menu. Turning
		// music off removes MenuAudio by the next frame.
		Click(1000, 320);
		Click(600, 300);
		Host.Frame();
		Assert.Contains("\"MusicOn\":\"False\"", File.ReadAllText(PrefsFile));
		Assert.Null(GameObject.Find("MenuAudio"));
		Click(600, 380);
		Assert.Contains("\"SoundOn\":\"False\"", File.ReadAllText(PrefsFile));
		Click(640, 460);
		Host.Frame();
		Assert.True(Drew("Setting_Btn"));
		Assert.False(Drew("Setting_Bg"));
	}

	[Theory]
	[InlineData(1, 100, 350)]
	[InlineData(6, 1000, 210)]
	[InlineData(7, 1000, 210)]
	public void EachMenusPlayOpensTheLevelSelect(int scene, float x, float y)
	{
		// Play sits at a different point in each menu but always opens scene 2.
		Host.LoadScene(scene);
		Host.Frame();
		Click(x, y);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void HelpMenuShowsHelpUntilATapTogglesTheFlagsAndQuitsOnYes()
	{
		Host.LoadScene(7);
		Host.Frame();
		// Any tap closes the help image. (940, 300) and (1060, 300) switch off music and sound,
		// and (50, 620) opens the quit dialog.
		Click(1000, 390);
		Host.Frame();
		Assert.True(Drew("helptex"));
		Click(50, 50);
		Host.Frame();
		Assert.False(Drew("helptex"));
		Click(940, 300);
		Click(1060, 300);
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Host.Frame();
		Assert.Null(GameObject.Find("MenuAudio"));
		Click(50, 620);
		Click(800, 450);
		Host.Frame();
		Assert.False(Drew("texQuit"));
		Click(50, 620);
		Click(400, 450);
		Assert.True(Host.QuitRequested);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(6)]
	[InlineData(7)]
	public void MenusRewriteAnyFlagButFalseAsTrue(int scene)
	{
		// Every value except "False" is rewritten as "True" when a menu loads, while "False" is
		// kept.
		PlayerPrefs.SetString("MusicOn", "on");
		PlayerPrefs.SetString("SoundOn", "False");
		Host.LoadScene(scene);
		Host.Frame();
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
	}

	[Fact]
	public void LevelSelectSavesLevelOneForTheSpawnerAndOpensIt()
	{
		Host.LoadScene(2);
		Host.Frame();
		Click(200, 250);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("levelno"));
		Assert.Equal(1, PlayerPrefs.GetInt("chkforgunselection"));
	}

	[Theory]
	[InlineData("levelno_2", 2, 500, 4)]
	[InlineData("levelno_3", 3, 780, 5)]
	[InlineData("levelno_4", 4, 1050, 5)]
	public void LevelSelectOpensALockedLevelOnlyWhenItsKeyHoldsItsNumber(string key, int number, float x, int scene)
	{
		// A key holding number + 1 leaves the level locked and its button drawn in style7. Only
		// the exact number opens it. Levels 3 and 4 share scene 5.
		PlayerPrefs.SetInt(key, number + 1);
		Host.LoadScene(2);
		Host.Frame();
		Click(x, 250);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Contains(Host.Drawn, d => d.rect.Contains(new Vector2(x, 250)) && d.style == "style7");
		PlayerPrefs.SetInt(key, number);
		Click(x, 250);
		Assert.Equal(scene, Application.loadedLevel);
		Assert.Equal(number, PlayerPrefs.GetInt("chkforgunselection"));
	}

	/// <summary>
	/// The click sound plays only when SoundOn is exactly "True".
	/// </summary>
	[Theory]
	[InlineData("True", 1)]
	[InlineData("", 0)]
	public void LevelSelectClicksOnlyWithSoundOnTrue(string soundOn, int clicks)
	{
		PlayerPrefs.SetString("SoundOn", soundOn);
		Host.LoadScene(2);
		Host.Frame();
		Click(200, 250);
		Assert.Equal(clicks, Host.TakeSounds().FindAll(s => s == "buttonClick").Count);
	}

	[Fact]
	public void LevelSelectGoesBackToTheMenuByItsButtonOrEscape()
	{
		Host.LoadScene(2);
		Host.Frame();
		Click(100, 70);
		Assert.Equal(1, Application.loadedLevel);
		Host.LoadScene(2);
		Host.Frame(new FrameInput { key = KeyCode.Escape });
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void OpeningViewDrawsTheTitleCirclesTheFirstCameraThenSwitchesToTheMainOne()
	{
		Host.LoadScene(1);
		Host.Frame();
		Assert.True(Drew("starttexture"));
		var first = GameObject.Find("First Camera").transform;
		// The first camera keeps its distance to the target (to the nearest unit) while moving
		// more than 10 units in 2 s. By 8.2 s the main camera has replaced it.
		Vector3 target = Find<camrarotatenewgame>("First Camera").target.position, start = first.position;
		Wait(2);
		Assert.True(Vector3.Distance(start, first.position) > 10);
		Assert.Equal(Vector3.Distance(start, target), Vector3.Distance(first.position, target), 0);
		Wait(6.2f);
		Assert.NotNull(GameObject.Find("Main Camera"));
		Assert.Null(GameObject.Find("First Camera"));
	}

	[Fact]
	public void MenuBackdropEnemiesAimAndFireOnlyAtShortRange()
	{
		Host.LoadScene(1);
		var launcher = GameObject.Find("Launcher_enemy").transform;
		// At 30 units the launcher does not fire. At 8 units it turns to 180° and fires once,
		// costing 20 health. Back at 30 there is no further loss in 4 s.
		launcher.position = new Vector3(0, 0, 30);
		Wait(1);
		Assert.Equal(0, Count("Rocket(Clone)"));
		Assert.Equal(270, GameObject.Find("RifleMenuEnemy").transform.eulerAngles.y, 1);
		launcher.position = new Vector3(0, 0, 8);
		Wait(0.5f);
		Assert.Equal(1, Count("Rocket(Clone)"));
		Assert.Equal(180, launcher.eulerAngles.y, 1);
		Assert.Equal(980, GameManager.MAX_HEALTH);
		launcher.position = new Vector3(0, 0, 30);
		Wait(4);
		Assert.Equal(980, GameManager.MAX_HEALTH);
	}
}
