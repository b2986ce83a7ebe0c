/*
 * Drives scenes through Program's Open, Tap, Key and Wait with standard output captured, so tests
 * can assert on the lines that ads, URLs and scene builds print. Each test gets a fresh instance
 * whose constructor resets the engine and the static flags that earlier tests leave behind.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs, run through the example's scenes and input as the start command runs them.
/// </summary>
public class SceneTests
{
	StringWriter output = new StringWriter();

	public SceneTests ()
	{
		EngineLoop.Reset();
		mute.mute1 = false;
		BribeviaAdsManager.Instance.IsShowingWebview = false;
		Console.SetOut(output);
	}

	static void Open (string scene)
	{
		Program.Open(scene);
		// Program.Open builds the scene at the end of its frame; this extra frame runs Start on
		// the new behaviours.
		Program.Wait(1f / 30);
	}

	static GUITexture Find (string name)
	{
		// Find gives null for an absent or inactive name, which then throws here.
		return GameObject.Find(name).guiTexture;
	}

	[Fact]
	public void MenuFirstStartSavesDefaultsKeepsSavedValuesAndAsksForTheStartAd ()
	{
		// This score is set before the first Menu start and must survive while the missing keys
		// get defaults.
		PlayerPrefs.SetInt(gameEnum.Score, 50);
		Open("Menu");
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Truck2UnLocked));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Truck5UnLocked));
		Assert.Equal(50, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Contains("ShowAd Start", output.ToString());
	}

	[Theory]
	[InlineData(170, 250, "TruckSelection")]
	[InlineData(350, 100, "settingsnew")]
	[InlineData(500, 100, "Store")]
	public void MenuButtonsLoadTheirScenes (float x, float y, string scene)
	{
		Open("Menu");
		Program.Wait(2.5f);
		Program.Tap(x, y);
		Assert.Equal(scene, Application.loadedLevelName);
		if (scene == "TruckSelection")
		{
			Assert.Equal(scene, Loading.levelName);
			Assert.Contains("Scene Loading", output.ToString());
		}
	}

	[Fact]
	public void MenuServiceButtonsRateUsOnceAndWebviewBlocksTaps ()
	{
		Open("Menu");
		Program.Wait(2.5f);
		// Two taps on the same point; the IndexOf and LastIndexOf check below passes only if the
		// market URL was opened once.
		Program.Tap(700, 670);
		Program.Tap(700, 670);
		Program.Tap(1140, 100);
		Program.Tap(1020, 100);
		string said = output.ToString();
		Assert.Equal(said.IndexOf("OpenURL market://"), said.LastIndexOf("OpenURL market://"));
		Assert.Contains("OpenURL market://", said);
		Assert.Contains("ShowLeaderBoard " + AdIDs.LeaderBoardID, said);
		Assert.Contains("ShowAchievements", said);
		BribeviaAdsManager.Instance.IsShowingWebview = true;
		Program.Tap(170, 250);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MenuLayoutFollowsTheScreenAndSlidesOntoItsTarget ()
	{
		Open("Menu");
		Rect inset = Find("PlayBtn").pixelInset;
		Assert.Equal(170, (int)inset.width);
		Assert.Equal(142, inset.height);
		Program.Wait(2.5f);
		Assert.Equal(0.2f, Find("PlayBtn").transform.position.y);
	}

	[Fact]
	public void LevelFailShowsItsAdAfterTwoSecondsAndRoutesHomeAndRetry ()
	{
		JControlledCar.currentlevel = 4;
		Open("levelfail");
		// This value is changed after the scene started, yet the retry below still loads LEVEL4,
		// the value at start.
		JControlledCar.currentlevel = 7;
		// 1.9 s is 57 frames, just short of the 2 s delay; 0.2 s more adds 6 frames and passes it.
		Program.Wait(1.9f);
		Assert.DoesNotContain("ShowAd LevelFail", output.ToString());
		Program.Wait(0.2f);
		Assert.Contains("ShowAd LevelFail", output.ToString());
		Program.Tap(300, 400);
		Assert.Equal("LEVEL4", Loading.levelName);
		Assert.Equal("LEVEL4", Application.loadedLevelName);
		Open("levelfail");
		Program.Wait(2);
		Program.Tap(480, 400);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MoreGamesAnswersAReleaseOnItOnly ()
	{
		Open("Menu");
		// 10,700 lies outside the more-games rect that Scenes sets up, while 1150,670 lies inside
		// it.
		Program.Tap(10, 700);
		Assert.DoesNotContain("ShowMoreGames", output.ToString());
		Program.Tap(1150, 670);
		Assert.Contains("ShowMoreGames", output.ToString());
	}

	[Fact]
	public void DriveAndBrakeFlagsLastWhileHeldAndNeedTheControlsShown ()
	{
		Open("LEVEL1");
		// Key releases the key without running another frame, so each flag read here comes from
		// the frame in which the key was held.
		Program.Key(KeyCode.UpArrow);
		Assert.True(multitouch.accelG);
		Assert.False(multitouch.deAccelG);
		Program.Key(KeyCode.DownArrow);
		Assert.False(multitouch.accelG);
		Assert.True(multitouch.deAccelG);
		Program.Wait(1f / 30);
		Assert.False(multitouch.deAccelG);
		Touch touch = new Touch();
		touch.position = new Vector2(650, 50);
		Input.touches = new[] { touch };
		Program.Wait(1f / 30);
		// The touch over the drive texture sets nothing until the controls object is activated.
		Assert.False(multitouch.accelG);
		multitouch.controls.SetActive(true);
		Program.Wait(1f / 30);
		Assert.True(multitouch.accelG);
	}

	[Fact]
	public void MuteToggles ()
	{
		Open("LEVEL1");
		mute toggle = GameObject.FindObjectsOfType<mute>()[0];
		// 660,630 lies inside the 64x64 mute rect that Scenes places at 640,612.
		Program.Tap(660, 630);
		Assert.Same(toggle.muteTex, Find("mute").texture);
		Assert.True(mute.mute1);
		Assert.Equal(0, AudioListener.volume);
		Program.Tap(660, 630);
		Assert.Same(toggle.unMuteTex, Find("mute").texture);
		Assert.False(mute.mute1);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void LevelsOpenUpToTheSavedNumberUnlocked ()
	{
		Open("levels");
		Program.Tap(250, 600);
		Assert.Equal("LEVEL1", Application.loadedLevelName);
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		// The scene is reopened so that a fresh levels scene sees the saved count of 3.
		Open("levels");
		Program.Tap(680, 600);
		Assert.Equal("LEVEL3", Application.loadedLevelName);
		Open("levels");
		// With 3 levels unlocked, a tap at 250,470 loads nothing and levels stays open.
		Program.Tap(250, 470);
		Assert.Equal("levels", Application.loadedLevelName);
	}
}
