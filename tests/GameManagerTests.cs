/*
 * xUnit tests that boot a GameManager in a scripted scene and check its start-up, the reminders it
 * schedules on pause, free-draw timing, race countdown and restart, table lookups, projector and
 * light handling, analytics and iOS callbacks. Each test builds its own world through Boot or
 * Frames.Reset, and time moves only through Frames.Step and DateClass.Offset. The constructor
 * sends Console output to log_ so tests can assert on logged text. Dispose restores the console
 * and also undoes the graphics device type and clock offset that tests change. Boot sets
 * DateClass.Offset to noon_ minus DateTime.Now, so cooldowns and the midnight limit are measured
 * from a known instant.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using MyData.Data;
using Revolt3;
using Revolt3.Cameras;
using Revolt3.Car;
using Revolt3.Library.Input;
using Revolt3.User;
using UISystem;
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;

public class GameManagerTests : IDisposable
{
	/// <summary>
	/// Counts LinkDelegate calls so the countdown test can tell whether the stage was linked for
	/// the chosen race mode.
	/// </summary>
	class TestStage : uStage
	{
		public int links_;
		public override void LinkDelegate() { ++links_; }
	}

	/// <summary>
	/// From noon_ to the next midnight is 43200 seconds, which is the wait the free-draw cases
	/// expect when a draw must wait for midnight.
	/// </summary>
	static readonly DateTime noon_ = new DateTime(2025, 3, 14, 12, 0, 0);

	/// <summary>
	/// Collects everything written to Console during one test, for Assert.Contains checks on logged
	/// messages.
	/// </summary>
	readonly StringWriter log_ = new StringWriter();
	/// <summary>
	/// Captured before the constructor redirects output, so Dispose can put the real console back.
	/// </summary>
	readonly TextWriter stdout_ = Console.Out;

	public GameManagerTests()
	{
		Console.SetOut(log_);
	}

	public void Dispose()
	{
		Console.SetOut(stdout_);
		// BootSetsUpTheGame changes the device type and Boot shifts the clock, so both are put
		// back here to keep them from leaking into later tests.
		SystemInfo.graphicsDeviceType = GraphicsDeviceType.OpenGLES3;
		DateClass.Offset = TimeSpan.Zero;
	}

	/// <summary>
	/// Steps 0.02 s frames until the condition holds, capped at 500 frames (10 s of frame time).
	/// The 2 ms sleep gives work outside the frame loop some real time to finish. The closing
	/// assert fails the test if the cap is reached first.
	/// </summary>
	static void StepUntil(Func<bool> _done)
	{
		for (int i = 0; i < 500 && !_done(); ++i)
		{
			Frames.Step(0.02f);
			Thread.Sleep(2);
		}
		Assert.True(_done());
	}

	/// <summary>
	/// Resets culture, frame clock, test database, notification queue, iOS callbacks, clock offset
	/// and back-key hooks. It then builds a UIManager with one TestSub per requested sub UI plus a
	/// TestMain, and adds the exit menu, waiting and user-data objects and the network. The
	/// GameManager is added while its GameObject is inactive, so _set can write fields such as
	/// tutorial flags before activation. Boot then waits until the network reports a connection.
	/// </summary>
	static GameManager Boot(string _culture = "en-GB", Action<GameManager> _set = null, params eSubUI[] _subs)
	{
		CultureInfo.CurrentCulture = new CultureInfo(_culture);
		Frames.Reset();
		TestDb.Build();
		GCM.Pending.Clear();
		GCM.NotificationsEnabled = true;
		// The iOS callbacks are nulled so tests can see GameManager register them and later clear
		// them after use.
		IOSNotificationController.OnDeviceTokenReceived = null;
		IOSNotificationController.OnNotificationScheduleResult = null;
		IOSNotificationController.OnLocalNotificationReceived = null;
		IOSNativeUtility.OnLocaleLoaded = null;
		DateClass.Offset = noon_ - DateTime.Now;
		Scene.ClearBackKeyHooks();
		UIManagerTests.Manager(_subs.Select(t => UIManagerTests.Prefab<UIManagerTests.TestSub>(s => s.type_ = t)).Append(UIManagerTests.Prefab<UIManagerTests.TestMain>()).ToArray());
		new GameObject("ExitMenu").AddComponent<uExitMenu>();
		new GameObject("Wating").AddComponent<uWating>();
		new GameObject("UserData") { tag = Constants.Tag.UserData }.AddComponent<Data>();
		NetworkManager network = Scene.Network();
		GameObject go = new GameObject("GameManager");
		// In Unity, a component added to an inactive GameObject does not run Awake until
		// activation, which is what lets _set take effect first.
		go.SetActive(false);
		GameManager gm = go.AddComponent<GameManager>();
		gm.m_Android_Gcm_SenderID = "sender-1";
		_set?.Invoke(gm);
		go.SetActive(true);
		StepUntil(() => network.IsConnected);
		return gm;
	}

	/// <summary>
	/// Minutes are relative to DateClass.Now, and negative means in the past. For example, Free(gm,
	/// -10, 1, 0, 0) gives a standard refresh ten minutes ago with one standard draw, and a premium
	/// refresh now with none. The info is returned so tests can read the counts after the code
	/// under test rewrites them.
	/// </summary>
	static Data.ExclusiveItemInfo Free(GameManager _gm, int _standardMinutes, int _standardCount, int _premiumMinutes, int _premiumCount)
	{
		Data.ExclusiveItemInfo info = new Data.ExclusiveItemInfo { standardCount_ = _standardCount, premiumCount_ = _premiumCount };
		info.refreshTime_Standard_ = DateClass.Now.AddMinutes(_standardMinutes);
		info.refreshTine_Premium_ = DateClass.Now.AddMinutes(_premiumMinutes);
		_gm.UserData.exclusiveItemInfo_ = info;
		return info;
	}

	static void Pause(GameManager _gm, bool _pause)
	{
		// OnApplicationPause is non-public, so it is reached through reflection. True imitates the
		// app going to the background and false imitates it resuming.
		typeof(GameManager).GetMethod("OnApplicationPause", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_gm, new object[] { _pause });
	}

	/// <summary>
	/// Rows map device to quality, with OpenGLES2 giving no HIGH, and culture to nation, with nl-NL
	/// falling back to GBR. They also map the tutorial flags to the tutorial_clear pref.
	/// InitTutorial_ true writes 0 even with skip set, skip alone writes 1, and neither leaves it
	/// unset (-1).
	/// </summary>
	[Theory]
	[InlineData(GraphicsDeviceType.OpenGLES2, "de-DE", false, true, false, eNationType.DEU, 1)]
	[InlineData(GraphicsDeviceType.Metal, "en-US", true, true, true, eNationType.USA, 0)]
	[InlineData(GraphicsDeviceType.Vulkan, "en-GB", false, false, true, eNationType.GBR, -1)]
	[InlineData(GraphicsDeviceType.Vulkan, "nl-NL", false, false, true, eNationType.GBR, -1)]
	public void BootSetsUpTheGame(GraphicsDeviceType _device, string _culture, bool _init, bool _skip, bool _high, eNationType _nation, int _tutorial)
	{
		SystemInfo.graphicsDeviceType = _device;
		GameManager gm = Boot(_culture, _gm => { Scene.Set(_gm, "InitTutorial_", _init); Scene.Set(_gm, "SkipTutorial_", _skip); });

		Assert.Same(gm, GameManager.Instance);
		// LOW quality is expected on every row, whichever device is used.
		Assert.Equal((_high, true, _nation), (gm.IsGameQuality(eGameQuality.HIGH), gm.IsGameQuality(eGameQuality.LOW), gm.myNation));
		Assert.Equal(new[] { "sender-1" }, GCM.SenderIds);
		Assert.NotNull(ValuePotionManager.OnRequestRewards);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Same(Data.Instance, gm.UserData);
		Assert.NotNull(gm.OptionInfo);
		Assert.NotNull(PlayerManager.Instance.LocalPlayer);
		Assert.Equal(_tutorial, PlayerPrefs.GetInt("tutorial_clear", -1));
		Assert.Equal(eMainUI.MU_LOGO_DORSAREN, UIManager.Instance.GetCurMainUIType());
		Assert.Contains("DbgCode: Graphic = " + _device, log_.ToString());

		// With the lobby open, a single Cancel press must reach the TestMain escape handler
		// exactly once.
		UIManager.Instance.OpenMainUI(eMainUI.MU_LOBBY);
		CrossPlatformInputManager.SetButtonDown(Constants.Input.Cancel);
		Frames.Step(0.02f);
		Assert.Equal(1, ((UIManagerTests.TestMain)UIManager.Instance.GetCurMainUI()).escapes_);
	}

	/// <summary>
	/// The expected delays are each wait plus 60 s. The battery wait is 600 s, giving 660. The
	/// standard draw refreshed 10 minutes ago with one left waits 1200 s, giving 1260. The premium
	/// draw with none left waits until midnight, 43200 s, giving 43260. Each lower bound is one
	/// second less to absorb elapsed time.
	/// </summary>
	[Fact]
	public void PauseSchedulesTheThreeRemindersAndResumeClearsThem()
	{
		GameManager gm = Boot();
		Free(gm, -10, 1, 0, 0);
		gm.UserData.MyInfo.battery[eTicketType.Battery] = new Data.Battery { FullChargeTime = Time.realtimeSinceStartup + 600f };

		Pause(gm, true);
		Assert.Equal(new[] { 1, 2, 3 }, GCM.Pending.Select(n => n.Id));
		Assert.InRange(GCM.Pending[0].DelaySeconds, 659, 660);
		Assert.InRange(GCM.Pending[1].DelaySeconds, 1259, 1260);
		Assert.InRange(GCM.Pending[2].DelaySeconds, 43259, 43260);
		Assert.Equal((Constants.STR.PushNotification_FullBatteryTitle, Constants.STR.PushNotification_FreePremiumGacha), (GCM.Pending[0].Title, GCM.Pending[2].Message));

		Pause(gm, false);
		Assert.Empty(GCM.Pending);
	}

	/// <summary>
	/// Only the lobby, outside a tutorial and with notifications enabled, gets reminders, and then
	/// two. Destroying the manager must leave the queued count unchanged. The _teardown rows are
	/// the ones where destruction is expected to reset timeScale, sleep timeout and Instance and
	/// unhook the back key. In the other rows the back key stays hooked.
	/// </summary>
	[Theory]
	[InlineData(eMainUI.MU_DOWNLOAD, false, true, false)]
	[InlineData(eMainUI.MU_LOADLOBBY, false, true, false)]
	[InlineData(eMainUI.MU_LOAD_TUTORIAL_RACE, false, true, false)]
	[InlineData(eMainUI.MU_LOBBY, true, true, false)]
	[InlineData(eMainUI.MU_LOBBY, false, false, true)]
	[InlineData(eMainUI.MU_LOBBY, false, true, true)]
	public void RemindersAreSkippedOnLoadingScreensInTutorialsAndWhenDisabled(eMainUI _ui, bool _tutorial, bool _enabled, bool _teardown)
	{
		GameManager gm = Boot();
		Free(gm, -10, 0, -10, 0);
		gm.UserData.MyInfo.battery[eTicketType.Battery] = new Data.Battery { FullChargeTime = 0f };
		UIManager.Instance.OpenMainUI(_ui);
		gm.CurrentRaceMode = ePlayType.Speed;
		new GameObject("Stage").AddComponent<uStage>().IsTutorial = _tutorial;
		GCM.NotificationsEnabled = _enabled;
		// Zero here lets the teardown rows show that destruction put timeScale back to 1.
		Time.timeScale = 0f;

		Pause(gm, true);
		// Counted before Destroy so the assertion can compare the queue before and after teardown.
		int paused = GCM.Pending.Count;
		UnityEngine.Object.Destroy(gm.gameObject);
		int reminders = _ui == eMainUI.MU_LOBBY && !_tutorial && _enabled ? 2 : 0;
		Assert.Equal((reminders, reminders), (paused, GCM.Pending.Count));
		Assert.Equal(_teardown, Time.timeScale == 1f && Screen.sleepTimeout == SleepTimeout.SystemSetting && GameManager.Instance == null);

		CrossPlatformInputManager.SetButtonDown(Constants.Input.Cancel);
		// A hooked back key either throws from the destroyed manager's handler or reaches the
		// TestMain once, so either outcome counts as hooked.
		bool backKeyHooked = Record.Exception(() => CrossPlatformInputManager.UpdateUnityInput()) != null || ((UIManagerTests.TestMain)UIManager.Instance.GetCurMainUI()).escapes_ == 1;
		Assert.Equal(!_teardown, backKeyHooked);
	}

	/// <summary>
	/// A standard refresh 10 minutes ago with one draw left still has 1200 s to wait, so the button
	/// starts not free. After 1200 s it turns free, and clicking it opens the exclusive-items sub
	/// UI that Boot registered.
	/// </summary>
	[Fact]
	public void FreeDrawButtonRefreshesAtCooldownEndAndOpensTheExclusiveItems()
	{
		GameManager gm = Boot(_subs: eSubUI.SU_POPUP_EXCLUSIVE_ITEMS);
		Free(gm, -10, 1, 0, 0);
		uGachaBtn button = new GameObject("GachaBtn").AddComponent<uGachaBtn>();

		button.SetFreeGachaBtn();
		Assert.False(button.IsFreeGacha_);
		// Both the DateClass clock and frame time are advanced, so a refresh driven by either one
		// reaches the end of the cooldown.
		DateClass.Offset += TimeSpan.FromSeconds(1200);
		Frames.Step(1200f);
		Assert.True(button.IsFreeGacha_);

		button.OnClick_Gacha();
		Assert.Equal(Constants.Ananlytics.PM_Entry_ExclusiveItem, ValuePotionManager.LastInterstitialPlacement);
		Assert.Equal(eSubUI.SU_POPUP_EXCLUSIVE_ITEMS, UIManager.Instance.GetCurSubUIType());
	}

	/// <summary>
	/// Traced rows: a standard refresh a day ago refills to 5 and is free. Ten minutes ago with one
	/// left waits 1200 s more, while forty minutes ago is free. With none left it waits 43200 s,
	/// until midnight. A premium refresh a day ago refills premium to 1 and makes a draw free. When
	/// disconnected, nothing refills and nothing is free.
	/// </summary>
	[Theory]
	[InlineData(true, -1440, 0, 0, 0, true, 5, 0, 0)]
	[InlineData(true, -10, 1, 0, 0, false, 1, 0, 1200)]
	[InlineData(true, -40, 1, 0, 0, true, 1, 0, 0)]
	[InlineData(true, -10, 0, 0, 0, false, 0, 0, 43200)]
	[InlineData(true, -10, 1, -1440, 0, true, 1, 1, 1200)]
	[InlineData(true, -10, 0, -40, 1, false, 0, 1, 43200)]
	[InlineData(false, -1440, 0, -1440, 0, false, 0, 0, 0)]
	public void FreeDrawRulesRefillOnANewDayAndWaitForCooldownOrMidnight(bool _connected, int _standardMinutes, int _standardCount, int _premiumMinutes, int _premiumCount, bool _free, int _standardAfter, int _premiumAfter, long _seconds)
	{
		GameManager gm = Boot();
		NetworkManager.Instance.connectServer_ = _connected;
		Data.ExclusiveItemInfo info = Free(gm, _standardMinutes, _standardCount, _premiumMinutes, _premiumCount);

		Assert.Equal((_free, _standardAfter, _premiumAfter), (uGachaBtn.CheckFreeGacha(), info.standardCount_, info.premiumCount_));
		// The lower bound allows one second to pass during the call without going below zero.
		Assert.InRange(uGachaBtn.FreeStandartGachaTime(), Math.Max(0, _seconds - 1), _seconds);
	}

	/// <summary>
	/// Speed and Item link the stage once and None does not. In every mode the countdown starts at
	/// CountDownTime, and four one-second frames later the race is running with exactly one second
	/// of race time.
	/// </summary>
	[Theory]
	[InlineData(ePlayType.Speed, 1)]
	[InlineData(ePlayType.Item, 1)]
	[InlineData(ePlayType.None, 0)]
	public void CountDownReadiesTheRaceAndLinksTheStageInSpeedAndItemModes(ePlayType _mode, int _links)
	{
		GameManager gm = Boot();
		TestStage stage = new GameObject("Stage").AddComponent<TestStage>();
		gm.CurrentRaceMode = _mode;
		gm.CurrentGameMode = eGameMode.IGP;

		gm.StartCountDown();
		Assert.Equal((_links, Revolt3.Race.RaceManager.CountDownTime, eGameMode.IGP, _mode), (stage.links_, gm.RaceManager.CountDown, gm.RaceManager.GameMode, gm.CurrentRaceMode));
		for (int i = 0; i < 4; ++i)
			Frames.Step(1f);
		Assert.Equal((true, 1f), (gm.RaceManager.IsRacing, gm.RaceManager.RaceTime));
	}

	/// <summary>
	/// Three 2 s frames get the race under way before Restart. Restart must reset the booster
	/// timing to -1, stop racing with zero time and countdown, and turn nitro off on the camera.
	/// Recording continues only when the replay manager is not in replay mode, and the kept frame
	/// count depends on that mode too.
	/// </summary>
	[Theory]
	[InlineData(false, false, 0)]
	[InlineData(true, false, 3)]
	public void RestartResetsStageReplayRaceAndCamera(bool _replayMode, bool _recordingAfterReplay, int _framesKept)
	{
		GameManager gm = Boot();
		ReplayMgr replay = new GameObject("Replay").AddComponent<ReplayMgr>();
		CameraManager camera = new GameObject("Camera").AddComponent<CameraManager>();
		uStage stage = new GameObject("Stage").AddComponent<uStage>();
		replay.IsReplayMode_ = _replayMode;
		replay.SetRecording(true);
		camera.SetUseNitro(true);
		stage.StartBoosterTiming = 0.05f;
		gm.StartCountDown();
		for (int i = 0; i < 3; ++i)
			Frames.Step(2f);

		gm.Restart();
		Assert.Equal((-1f, !_replayMode, _framesKept, false, 0f, 0f, false), (stage.StartBoosterTiming, replay.IsRecording, replay.RecordedFrames, gm.RaceManager.IsRacing, gm.RaceManager.RaceTime, gm.RaceManager.CountDown, camera.UseNitro));
		gm.CurrentStageID = 3;
		Assert.Equal(1.2f, gm.GetTrackDifficulty());
	}

	/// <summary>
	/// A missing string ID returns an empty string and logs the ID, while a missing enum key comes
	/// back unchanged. Nitro charge-speed lookups past the end return the last table, ID 3. Decal
	/// slots 0 to 9 map to indices 1 to 10, and slot 10 or -1 maps to 0.
	/// </summary>
	[Fact]
	public void TableHelpersFallBackAndClampTheNitroIndex()
	{
		TestDb.Build();
		DataManager.SetMyLanguage(SystemLanguage.English);
		Assert.Equal(("Garage", "", "Coin", "eMissing"), (GameManager.GetString(2), GameManager.GetString(999), GameManager.GetEnumString("eRewardType_Coin"), GameManager.GetEnumString("eMissing")));
		Assert.Contains("Not Find StringTable : ID = 999", log_.ToString());

		GameManager.SetRaceTable();
		Assert.Equal((2, 3, 3, 3), (GameManager.GetNitroChargeSpeedTable(1).ID, GameManager.GetNitroChargeSpeedTable(9).ID, GameManager.GetNitroChargeTimeTables(3).ID, GameManager.GetNitroChargeTimeTablesCount()));

		RV3_CarDecalGroupTable decals = DataManager.GetTable<RV3_CarDecalGroupTable>(3);
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 0, 0 }, new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, -1 }.Select(s => GameManager.GetBodyDecalTableIndex(decals, s)));
	}

	/// <summary>
	/// Only the projector with a Custom/ shader gets a newly found shader object. The Standard one
	/// keeps its original shader, and the projector with a null material is logged with the car's
	/// name.
	/// </summary>
	[Fact]
	public void ResetProjectorRefindsOnlyCustomShaders()
	{
		Frames.Reset();
		GameObject car = new GameObject("Car");
		car.AddComponent<CarController>();
		Shader custom = new Shader { name = "Custom/Decal" };
		Shader standard = new Shader { name = "Standard" };
		Projector[] projectors = new[] { new Material(custom), new Material(standard), null }.Select(m =>
		{
			GameObject child = new GameObject("Projector");
			child.transform.parent = car.transform;
			Projector p = child.AddComponent<Projector>();
			p.material = m;
			return p;
		}).ToArray();

		GameManager.ResetProjector(car);
		Assert.Same(Shader.Find("Custom/Decal"), projectors[0].material.shader);
		Assert.NotSame(custom, projectors[0].material.shader);
		Assert.Same(standard, projectors[1].material.shader);
		Assert.Contains("Projector material == null : Car name = Car", log_.ToString());
	}

	/// <summary>
	/// After Lobby, Race, Lobby, there are three transforms, the manager plus one child per light,
	/// so each light is loaded only once. Default hides both lights, and asking for Lobby again
	/// shows it.
	/// </summary>
	[Fact]
	public void ChangeLightLoadsEachLightOnceAndShowsOnlyTheAskedOne()
	{
		Frames.Reset();
		new GameObject("ResourceManager").AddComponent<ResourceManager>();
		LightManager lights = new GameObject("LightManager").AddComponent<LightManager>();
		Func<string, bool> on = _name => lights.transform.FindChild(_name).gameObject.activeSelf;

		lights.ChangeLight(eLightType.Lobby);
		lights.ChangeLight(eLightType.Race);
		lights.ChangeLight(eLightType.Lobby);
		Assert.Equal((3, true, false), (lights.GetComponentsInChildren<Transform>(true).Length, on("Light_Lobby"), on("Light_Race")));
		lights.ChangeLight(eLightType.Default);
		Assert.Equal((false, false), (on("Light_Lobby"), on("Light_Race")));
		lights.ChangeLight(eLightType.Lobby);
		Assert.True(on("Light_Lobby"));
	}

	/// <summary>
	/// Activation creates m_GA from the m_GoogleAnalytics prefab and starts a session. LogEvent
	/// joins its four arguments with slashes, and destroying the manager's object ends the session.
	/// </summary>
	[Fact]
	public void AnalyticsSessionStartsWithTheManagerAndStopsWithIt()
	{
		Frames.Reset();
		GameObject prefab = new GameObject("GAv4");
		prefab.SetActive(false);
		prefab.AddComponent<GoogleAnalyticsV4>();
		GameObject go = new GameObject("GoogleAnalyticsManager");
		go.SetActive(false);
		GoogleAnalyticsManager manager = go.AddComponent<GoogleAnalyticsManager>();
		Scene.Set(manager, "m_GoogleAnalytics", prefab);
		go.SetActive(true);
		GoogleAnalyticsV4 ga = Scene.Get<GoogleAnalyticsV4>(manager, "m_GA");

		manager.LogEvent("Game", "Car", "Blaze", 1);
		Assert.Equal((true, "Game/Car/Blaze/1"), (ga.IsSessionActive, ga.LastEvent));
		UnityEngine.Object.Destroy(go);
		Assert.False(ga.IsSessionActive);
	}

	/// <summary>
	/// The token handler stores the token, sends it to the server's first player and unhooks
	/// itself. The schedule and local-notification handlers log the allowed types and the message.
	/// The locale handler sets the nation from the country code, JP giving JPN, and also unhooks
	/// itself.
	/// </summary>
	[Fact]
	public void IOSHandlersKeepTheTokenLogTheScheduleAndSetTheNation()
	{
		GameManager gm = Boot();

		IOSNotificationController.OnDeviceTokenReceived(new IOSNotificationDeviceToken("ios-token"));
		StepUntil(() => Scene.Server.Players[0].GcmToken == "ios-token");
		Assert.Equal(("ios-token", true, null), (gm.iOSToken, gm.IsDeviceTokenReceived, IOSNotificationController.OnDeviceTokenReceived));

		IOSNotificationController.AllowedNotificationsType = (int)(UserNotificationType.Alert | UserNotificationType.Badge);
		IOSNotificationController.OnNotificationScheduleResult(new ISN_Result(true));
		IOSNotificationController.OnLocalNotificationReceived(new ISN_LocalNotification("Race!", "day"));
		Assert.Contains("allowed notifications types: \nAlert Badge ", log_.ToString());
		Assert.Contains("Messgae: Race!", log_.ToString());

		IOSNativeUtility.OnLocaleLoaded(new ISN_Locale("JP"));
		Assert.Equal((eNationType.JPN, null), (gm.myNation, IOSNativeUtility.OnLocaleLoaded));
	}
}
