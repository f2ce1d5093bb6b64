/*
 * Runs whole-game flows across components and scenes: notifications, finishing and restarting
 * levels, stars and their saving, and the endless chunk generators. It also covers level select,
 * main menu windows, the no-ads purchase and the ads service. Facts build objects directly, or
 * through Level, which opens the level scene, or through Menu, which assembles a main menu. Scene
 * loads are observed through SceneManager and the active scene's name, and saved values through
 * PlayerPrefs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameTests : EngineTest
{
	/// <summary>
	/// Counts how often the notification manager reaches it through OnPing.
	/// </summary>
	class Listener : MonoBehaviour
	{
		public int calls;

		public void OnPing(Component sender) { calls++; }
	}

	static string Active() { return SceneManager.GetActiveScene().name; }

	/// <summary>
	/// The main menu's scene, with level 2 needing two stars.
	/// </summary>
	static MainMenu Menu()
	{
		new GameObject("GameManager").AddComponent<GameManager>();
		new GameObject("StarManager").AddComponent<StarManager>();
		var go = new GameObject("MainMenu");
		var menu = go.AddComponent<MainMenu>();
		// Five windows are created with only the first shown. Window 2 holds settings and window 4
		// customization in the facts below.
		for (int i = 0; i < 5; i++)
		{
			menu.windows.Add(new GameObject("Window" + i));
			menu.windows[i].SetActive(i == 0);
		}
		menu.currentWindow = menu.windows[0];
		menu.levels.Add(new LevelData { LevelLoadName = "Level1" });
		// Level 2 asks for two stars, so its button and its load depend on the stars each fact
		// sets.
		menu.levels.Add(new LevelData { LevelLoadName = "Level2", starsRequire = 2 });
		menu.levelController = go.AddComponent<ButtonsController>();
		menu.levelController.menu = menu;
		menu.levelController.buttons.Add(go.AddComponent<Button>());
		menu.levelController.buttons.Add(go.AddComponent<Button>());
		menu.camera_controller = go.AddComponent<CameraMenuController>();
		// The second camera point lies 10 along x and is turned 90 about y, giving the menu camera
		// somewhere to move.
		menu.camera_controller.positions = new[] { new camera_pointData(), new camera_pointData { pos = new Vector3(10, 0, 0), rot = new Vector3(0, 90, 0) } };
		menu.camera_controller.currentPoint = menu.camera_controller.positions[0];
		menu.camera_controller.speed = 1;
		menu.settingsController = go.AddComponent<SettingsController>();
		menu.settingsController.buyADS = go.AddComponent<Button>();
		menu.store = go.AddComponent<Purchaser>();
		Engine.Frame();
		return menu;
	}

	[Fact]
	public void Notifications_ReachListeners_UntilRemovedOrCleared_DestroyedOnesDroppedAtASceneLoad()
	{
		var manager = new GameObject("NotificationsManager").AddComponent<NotificationsManager>();
		Assert.Same(manager, NotificationsManager.Instance);
		var a = new GameObject("A").AddComponent<Listener>();
		var b = new GameObject("B").AddComponent<Listener>();
		manager.AddListener(a, "OnPing");
		manager.AddListener(b, "OnPing");
		// Both listeners get the first post. b is removed before the second, so a ends with 2
		// calls and b with 1.
		manager.PostNotification(a, "OnPing");
		manager.RemoveListener(b, "OnPing");
		manager.PostNotification(a, "OnPing");
		Assert.Equal((2, 1), (a.calls, b.calls));

		// a and b belong to the old scene. After the load the manager is still alive, and posting
		// no longer fails on the destroyed listeners.
		SceneManager.LoadSceneAsync("Next");
		Engine.Frame();
		Assert.True(manager);
		manager.PostNotification(manager, "OnPing");
		var c = new GameObject("C").AddComponent<Listener>();
		manager.AddListener(c, "OnPing");
		// After ClearListeners a post reaches nobody, not even a listener added just before.
		manager.ClearListeners();
		manager.PostNotification(c, "OnPing");
		Assert.Equal(0, c.calls);

		// With no manager in the scene, the first use makes one that keeps its listeners.
		Object.DestroyImmediate(manager.gameObject);
		// Instance makes a new manager when none exists, and a listener added through it is
		// reached.
		NotificationsManager.Instance.AddListener(c, "OnPing");
		NotificationsManager.Instance.PostNotification(c, "OnPing");
		Assert.Equal(1, c.calls);
	}

	[Fact]
	public void LevelFinish_ShowsTheWindow_ThreeSecondsLaterTheMenuWithOneStarMore()
	{
		var level = Level();
		level.Finish();
		Assert.True(level.finishWindow.activeSelf);
		// 140 frames fall short of the three seconds, so the level stays. By 160 frames the main
		// menu has loaded and one star is saved.
		Frames(140);
		Assert.Equal(LevelScene.Name, Active());
		Frames(20);
		Assert.Equal("MainMenu", Active());
		Assert.Equal(1, PlayerPrefs.GetInt("JF_Stars"));
	}

	[Fact]
	public void LevelFinish_WaitStallsWhileTimeStops_AndActsOnlyOnce()
	{
		var level = Level();
		level.Finish();
		// With the time scale at 0 the wait does not advance, so 300 frames change nothing.
		Time.timeScale = 0;
		Frames(300);
		Assert.Equal(LevelScene.Name, Active());
		Time.timeScale = 1;
		// A second Finish during the wait starts nothing new: after 160 frames the saved stars are
		// still 1.
		level.Finish();
		Frames(160);
		Assert.Equal(1, PlayerPrefs.GetInt("JF_Stars"));
	}

	[Fact]
	public void Stars_PickupCountsOnceAndGoes_SavedStarsLoadBack()
	{
		var level = Level();
		var star = new GameObject("Star").AddComponent<StarPickup>();
		Send(star, "OnTriggerEnter", level.pawn.GetComponent<Collider>());
		// The second trigger from the pawn is not counted again, and the star is gone after a
		// frame.
		Send(star, "OnTriggerEnter", level.pawn.GetComponent<Collider>());
		Engine.Frame();
		Assert.False(star);
		Assert.Equal(1, LevelManager.instance.starsCollected);

		// AddStars saves the new total, and the star manager reads 2 back after the restart.
		StarManager.instance.AddStars(2);
		Assert.Equal(2, PlayerPrefs.GetInt("JF_Stars"));
		LevelManager.instance.RestartLevel();
		Engine.Frame();
		Assert.Equal(2, StarManager.instance.stars);
	}

	[Fact]
	public void SceneFlow_LoadRestartMenu_AndSceneZero()
	{
		var loads = new List<string>();
		// Each load is logged as scene name plus build index: -1 for the levels, 0 for the main
		// menu.
		SceneManager.sceneLoaded += scene => loads.Add(scene.name + scene.buildIndex);
		var game = new GameObject("GameManager").AddComponent<GameManager>();
		game.LoadLevel("Level2");
		Engine.Frame();
		game.RestartLevel();
		Engine.Frame();
		new GameObject("LevelManager").AddComponent<LevelManager>().ReturnToMenu();
		Engine.Frame();
		SceneManager.LoadSceneAsync("Level2");
		Engine.Frame();
		// LevelRestart loads scene 0, the main menu, not Level2 again, as the last entry shows.
		new GameObject("Restart").AddComponent<LevelRestart>().RestartLevel();
		Engine.Frame();
		Assert.Equal(new[] { "Level2-1", "Level2-1", "MainMenu0", "Level2-1", "MainMenu0" }, loads);
	}

	[Fact]
	public void FallAndKillZones_LeavingRestartsTheLevelOnce()
	{
		Level();
		int loads = 0;
		SceneManager.sceneLoaded += scene => loads++;
		var zones = new GameObject("Zones");
		// The zones object survives loads, so both watchers keep running after each restart.
		Object.DontDestroyOnLoad(zones);
		var player = new GameObject("Player").transform;
		player.parent = zones.transform;
		var chunk = new GameObject("Chunk");
		chunk.transform.parent = zones.transform;
		var infinite = zones.AddComponent<InfinitieGame>();
		infinite.player = player;
		infinite.bKillZONE = true;
		infinite.killZone = -10;
		infinite.killZoneUp = 100;
		var mountain = zones.AddComponent<MountainGame>();
		mountain.player = player;
		mountain.freeFlyDis = 60;
		mountain.di = zones.AddComponent<LevelGeneratorDi>();
		mountain.di.current = chunk;
		// The slope generator is switched off, so the chunk stays at the origin while the player
		// falls.
		mountain.di.enabled = false;
		Frames(2);
		Assert.Equal(0, loads);

		// -50 is below the kill zone of -10. Exactly one restart follows within four frames.
		player.position = new Vector3(0, -50, 0);
		Frames(4);
		Assert.Equal(1, loads);
		infinite.enabled = false;
		// With the kill zone off, -70 lies more than freeFlyDis 60 below the chunk at the origin,
		// so MountainGame restarts once.
		player.position = new Vector3(0, -70, 0);
		Frames(4);
		Assert.Equal(2, loads);
		Assert.Equal(LevelScene.Name, Active());
	}

	[Fact]
	public void EndlessChunks_NextChunkSpawnedAhead_PreviousOneDestroyed()
	{
		var pawn = new GameObject("Pawn");
		var chunk = new GameObject("Chunk");
		chunk.AddComponent<Collider>();
		var flat = new GameObject("Generator").AddComponent<LevelGenerator>();
		flat.pawn = pawn;
		flat.current = chunk;
		flat.spawnList.Add(chunk);
		// At z -1 the next chunk appears at z -50 with a collider, and the old chunk becomes prev.
		pawn.transform.position = new Vector3(0, 0, -1);
		Engine.Frame();
		Assert.Same(chunk, flat.prev);
		Assert.True(flat.current.transform.position == new Vector3(0, 0, -50));
		Assert.NotNull(flat.current.GetComponent<Collider>());
		// At z -45 the pawn is close enough to the new chunk for the previous one to be destroyed.
		pawn.transform.position = new Vector3(0, 0, -45);
		Engine.Frame();
		Assert.False(chunk);

		flat.enabled = false;
		var slope = new GameObject("GeneratorDi").AddComponent<LevelGeneratorDi>();
		slope.pawn = pawn;
		slope.current = flat.current;
		slope.spawnList.Add(flat.current);
		// The slope generator continues from the flat one's position, and its new chunk lies 20
		// lower.
		slope.pos = flat.pos;
		pawn.transform.position = new Vector3(0, 0, -51);
		Engine.Frame();
		Assert.Same(flat.current, slope.prev);
		Assert.True(slope.current.transform.position == new Vector3(0, -20, -52));
		Assert.True(slope.prev);
		// Half a unit further on, the slope generator destroys its previous chunk.
		pawn.transform.position = new Vector3(0, 0, -51.5f);
		Engine.Frame();
		Assert.False(slope.prev);
	}

	[Fact]
	public void LevelSelect_WrapsBothWays_ShowsNameLogoAndLock_PlayLoads()
	{
		new GameObject("GameManager").AddComponent<GameManager>();
		var go = new GameObject("LevelSelect");
		var select = go.AddComponent<LevelSelectMenu>();
		select.LevelName = go.AddComponent<Text>();
		select.levelLogo = go.AddComponent<Image>();
		select.lockedLogo = go.AddComponent<Image>();
		select.playButton = go.AddComponent<Button>();
		var night = new Sprite();
		// Hills is unlocked and loads Level1. Night is locked and carries a sprite.
		select.levels = new[] { new LevelSetting { MapName = "Hills", MapLoadName = "Level1", isUnlocked = true }, new LevelSetting { MapName = "Night", MapTexture = night } };
		Engine.Frame();
		Assert.Equal(("Hills", false, true), (select.LevelName.text, select.lockedLogo.enabled, select.playButton.interactable));
		// PrevLevel from index 0 wraps to the last level, which shows its lock and disables Play.
		// NextLevel then wraps back to 0.
		select.PrevLevel();
		Assert.Equal(("Night", true, false), (select.LevelName.text, select.lockedLogo.enabled, select.playButton.interactable));
		Assert.Same(night, select.levelLogo.sprite);
		select.NextLevel();
		Assert.Equal(0, select.currentLevel);
		select.Play();
		Engine.Frame();
		Assert.Equal("Level1", Active());
	}

	[Fact]
	public void MainMenu_WindowsAndCameraSwitch_LevelButtonsByStars_PageSavesAndAnyLevel()
	{
		var menu = Menu();
		// With one star, only the first level's button is interactable.
		StarManager.instance.SetStars(1);
		menu.SetMenuPlay();
		Assert.Equal(new[] { false, true, false, false, false }, menu.windows.Select(w => w.activeSelf));
		Assert.Equal(new[] { true, false }, menu.levelController.buttons.Select(b => b.interactable));
		menu.SetPlayerCustomization();
		Assert.True(menu.windows[4].activeSelf);
		Engine.Frame();
		// After one frame the camera is 2% of the way to the second point: 0.2 of the 10 along x
		// and 1.8 of the 90 degrees.
		Assert.True(menu.transform.position == new Vector3(0.2f, 0, 0));
		Assert.Equal(1.8f, menu.transform.eulerAngles.y, 3);
		menu.ReturnToMainMenu();
		Assert.Same(menu.camera_controller.positions[0], menu.camera_controller.currentPoint);
		Assert.True(menu.windows[0].activeSelf);

		menu.OpenVK();
		Assert.Equal("https://vk.com/sample_studio", Engine.openedURL);
		// DeleteSaves clears the saved stars. LoadLevelAny then loads a scene by name with no star
		// check.
		menu.DeleteSaves();
		Assert.Equal(0, PlayerPrefs.GetInt("JF_Stars"));
		menu.LoadLevelAny("Level3");
		Engine.Frame();
		Assert.Equal("Level3", Active());
	}

	[Fact]
	public void MainMenu_LevelLoadsOnlyWithEnoughStars()
	{
		var menu = Menu();
		StarManager.instance.SetStars(1);
		// One star is short of the two level 2 needs, so nothing loads and no scene is active yet.
		menu.SetLevelByID(1);
		Engine.Frame();
		Assert.Null(Active());
		StarManager.instance.SetStars(2);
		menu.SetLevelByID(1);
		Engine.Frame();
		Assert.Equal("Level2", Active());
	}

	[Fact]
	public void NoAds_UnpaidChangesNothing_ApprovedSavesAndDisablesTheButton_RestoreUnsupported()
	{
		var menu = Menu();
		var buy = menu.settingsController.buyADS;
		menu.SetMenuSettings();
		Assert.True(menu.windows[2].activeSelf);
		Assert.True(buy.interactable);
		// Without store approval, buying leaves the mode, the saved flag and the button unchanged.
		menu.BuyNoAds();
		Assert.Equal((false, 0, true), (GameManager.instance.NoADsMode, PlayerPrefs.GetInt("FD_NoAdsMode"), buy.interactable));

		// Once approved, the purchase turns on no-ads mode, saves 1, disables the button and stops
		// ads.
		StandInStore.approve = true;
		menu.BuyNoAds();
		Assert.Equal((true, 1, false, false), (GameManager.instance.NoADsMode, PlayerPrefs.GetInt("FD_NoAdsMode"), buy.interactable, GameManager.instance.ShowAds));
		// Restore only writes to the console that it is not supported.
		Assert.Contains("Not supported on this platform", Output(menu.Restore));
	}

	[Fact]
	public void Ads_ServiceInitialisedByTheFirstManager_VideoShownWhenReady()
	{
		var ads = new GameObject("Ads").AddComponent<GameAdsManager>();
		// The first manager initialises the ads service. A second one is destroyed at once, and
		// the instance stays the first.
		Assert.True(Advertisement.isInitialized);
		Assert.False(new GameObject("Ads2").AddComponent<GameAdsManager>());
		Assert.Same(ads, GameAdsManager.instance);
		ads.ShowVideo();
		Assert.Equal(1, Engine.adsShown);
	}
}
