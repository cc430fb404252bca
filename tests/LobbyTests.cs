/*
 * xUnit tests for lobby widgets: the bottom bar, the part upgrade check, the car info panel, the
 * challenge timer, the count box, the free-watch menu, the friend view, and the loading bar and
 * its dots. Tests that need player data go through Boot. It writes coins, items and operation
 * flags into the fake server's first player before Scene.Boot, so the booted Data reflects them.
 * Lighter tests only reset the frame clock and add components to new GameObjects. Fields are read
 * and written by name through Scene.Get and Scene.Set.
 */
using System;
using System.IO;
using System.Linq;
using static Scene;
using MyData.Data;
using Revolt3;
using Revolt3.Car;
using Revolt3.UI;
using Revolt3.User;
using UISystem;
using UISystem.Lobby;
using UnityEngine;
using Xunit;

public class LobbyTests
{
	static string Text(object _target, string _field)
	{
		return Get<UILabel>(_target, _field).text;
	}

	/// <summary>
	/// The field may hold either a GameObject or a Component, and activeSelf is read from whichever
	/// object it leads to.
	/// </summary>
	static bool Shown(object _target, string _field)
	{
		object o = Get<object>(_target, _field);
		return (o as GameObject ?? ((Component)o).gameObject).activeSelf;
	}

	static T Add<T>() where T : Component
	{
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}

	/// <summary>
	/// One TestSub prefab per type, so these sub UIs can be opened and recognised by type.
	/// </summary>
	static UIManager Subs(params eSubUI[] _types)
	{
		return UIManagerTests.Manager(_types.Select(t => UIManagerTests.Prefab<UIManagerTests.TestSub>(s => s.type_ = t)).ToArray());
	}

	/// <summary>
	/// Boots with player "device-1" holding the coins and items ("id:count,...") given, driving the server's car (joint 3) with the operation part flags given.
	/// </summary>
	static CarTableData Boot(int _coin, string _items, string _flags = "0000")
	{
		GameServer.Player player = Scene.Server.Players[0];
		player.Coin = _coin;
		// For example, "1:1,1001:2" becomes {1: 1, 1001: 2}. RemoveEmptyEntries turns an empty
		// string into an empty dictionary instead of a parse error.
		player.Items = _items.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(s => s.Split(':')).ToDictionary(p => int.Parse(p[0]), p => int.Parse(p[1]));
		// Each character minus '0' gives one step value, so "1100" becomes [1, 1, 0, 0].
		player.Car.OperationStep = _flags.Select(c => c - '0').ToArray();
		Scene.Boot();
		DataManager.SetMyLanguage(SystemLanguage.English);
		return Data.Instance.SelectedCarTableData;
	}

	static string[] Icons(uBottomBar _bar)
	{
		return Get<UISprite[]>(_bar, "iconSelect_").Select(s => s.spriteName).ToArray();
	}

	/// <summary>
	/// On the upgrade screen the second icon is lit. Items 1:1 and 1001:2 give a cargo label of 03
	/// and show both new-item markers, which hide once the items are cleared. Each button records
	/// its placement. Customize also closes the open sub UI.
	/// </summary>
	[Fact]
	public void BottomBarShowsMarkersAndItsButtonsOpenTheirScreens()
	{
		Boot(100, "1:1,1001:2");
		uBottomBar bar = Add<uBottomBar>();
		Set(bar, "iconSelect_", new[] { Add<UISprite>(), Add<UISprite>(), Add<UISprite>() });
		UIManager ui = Subs(eSubUI.SU_POPUP_CARGO, eSubUI.SU_POPUP_SELECT_MODE);
		ui.OpenMainUI(eMainUI.MU_UPGRADE);
		bar.Init();
		Assert.Equal(new[] { "bar_menu_lightoff", "bar_menu_lighton", "bar_menu_lightoff" }, Icons(bar));
		Assert.Equal(("03", true, true), (Text(bar, "labCargoCount_"), Shown(bar, "objNewCargo_"), Shown(bar, "objNewUpgrade_")));
		Data.Instance.Items.Clear();
		bar.Init();
		Assert.Equal((false, false), (Shown(bar, "objNewCargo_"), Shown(bar, "objNewUpgrade_")));

		bar.OnClick_Cargo();
		Assert.Equal(("entry_cargo", eSubUI.SU_POPUP_CARGO), (ValuePotionManager.LastInterstitialPlacement, ui.GetCurSubUIType()));
		bar.OnClick_Customize();
		Assert.Equal(("entry_customize", eMainUI.MU_CUSTOMIZE, eSubUI.None), (ValuePotionManager.LastInterstitialPlacement, ui.GetCurMainUIType(), ui.GetCurSubUIType()));
		bar.OnClick_Next();
		Assert.Equal(("entry_modeselect", eSubUI.SU_POPUP_SELECT_MODE), (ValuePotionManager.LastInterstitialPlacement, ui.GetCurSubUIType()));
		bar.OnClick_Lobby();
		Assert.Equal(eMainUI.MU_LOBBY, ui.GetCurMainUIType());
	}

	[Theory]
	[InlineData(eMainUI.MU_LOBBY, 3, "on,off,off")]
	[InlineData(eMainUI.MU_CUSTOMIZE, 2, "off,off")]
	[InlineData(eMainUI.MU_LOBBY_TO_RACE, 2, ",")]
	public void BottomBarLightsOnlyAnIconInRange(eMainUI _main, int _icons, string _expected)
	{
		Boot(0, "");
		uBottomBar bar = Add<uBottomBar>();
		Set(bar, "iconSelect_", Enumerable.Range(0, _icons).Select(i => Add<UISprite>()).ToArray());
		UIManager.Instance.OpenMainUI(_main);
		bar.Init();
		// A row of "," splits into two empty strings, meaning the icons' sprite names stay null
		// because Init lights or dims nothing.
		Assert.Equal(_expected.Split(',').Select(s => s.Length == 0 ? null : "bar_menu_light" + s), Icons(bar));
	}

	/// <summary>
	/// With flags 0000, 100 coins and two of item 1001 pay for the upgrade, while 99 coins or one
	/// item do not. With 1110, 500 coins alone pay, but 1101 fails even with 500. Control reads the
	/// step set below, not the flags. Body is not upgradable in this row.
	/// </summary>
	[Theory]
	[InlineData(ePartsType.Operation, "0000", 100, "1001:2", true)]
	[InlineData(ePartsType.Operation, "0000", 99, "1001:2", false)]
	[InlineData(ePartsType.Operation, "0000", 100, "1001:1", false)]
	[InlineData(ePartsType.Operation, "1110", 500, "", true)]
	[InlineData(ePartsType.Operation, "1110", 499, "", false)]
	[InlineData(ePartsType.Operation, "1101", 500, "", false)]
	[InlineData(ePartsType.Control, "1110", 120, "1003:4", true)]
	[InlineData(ePartsType.Body, "0000", 1000, "1:9", false)]
	public void PartCanBeUpgradedWhenCoinsAndMaterialsPayForIt(ePartsType _type, string _flags, int _coin, string _items, bool _expected)
	{
		CarTableData data = Boot(_coin, _items, _flags);
		// Control's steps are set here so the Control row does not depend on the server flags.
		data.Parts.controlStep = new[] { 1, 1, 0, 0 };
		Assert.Equal(_expected, uUpgrade.CheckUpgradeParts(data, _type));
	}

	[Fact]
	public void CarInfoWaitsForTheLobbyCarThenShowsTheSelectedCar()
	{
		CarTableData data = Boot(0, "", "1100");
		Assert.Equal(new[] { 1, 1, 0, 0 }, data.Parts.operationStep);
		uCarInfo info = Add<uCarInfo>();
		uCarStateItem[] items = Enumerable.Range(0, 5).Select(i => Add<uCarStateItem>()).ToArray();
		// Each item gets its index as its state, so the labels line up with the order TopSpeed,
		// Accelerator, Handling, Nitro, Power used in the assertion.
		for (int i = 0; i < items.Length; ++i)
			Set(items[i], "state_", (uCarStateItem.eState)i);
		Set(info, "items_", items);
		UIMainCar car = Add<UIMainCar>();
		// Before a lobby car exists the panel stays empty. Only after MyCar is set does Init fill
		// the name, icons and floored scores.
		Frames.Step(0.1f);
		Assert.Equal("", Text(info, "labName_"));

		car.MyCar = new GameObject("Car");
		info.Init();
		UIState now = data.MajorStatWithReinforce, max = data.GetMaxStat();
		Assert.Equal(("Icon_Body_Onroad", "Icon_Class_C", "Start", Mathf.FloorToInt(now.TotalScore).ToString(), Mathf.FloorToInt(max.TotalScore).ToString()),
			(Get<UISprite>(Get<uSetBodyType>(info, "bodyType_"), "icon_").spriteName, Get<UISprite>(info, "iconClass_").spriteName, Text(info, "labName_"),
			Text(info, "labScoreNow_"), Text(info, "labScoreTotal_")));
		Assert.Equal(new[] { now.UITopSpeed, now.UIAccelerator, now.UIHandling, now.UINitro, now.UIPower }.Select(v => Mathf.FloorToInt(v).ToString()), items.Select(s => Text(s, "labValue_")));
		// The power bar fill is the current stat divided by the maximum, compared to five decimal
		// places.
		Assert.Equal(now.UIPower / max.UIPower, Get<UISprite>(items[4], "barNow_").fillAmount, 5);
	}

	/// <summary>
	/// A count of zero hides both the box and the pulse. The pulse is disabled before SetCount(4)
	/// to show that a nonzero count re-enables it as well as showing it.
	/// </summary>
	[Fact]
	public void ChallengeShowsTimeAndCountAndOpensTheDailyMission()
	{
		Frames.Reset();
		UIManager ui = Subs(eSubUI.SU_POPUP_DAILYMISSION);
		uChallenge challenge = Add<uChallenge>();
		challenge.SetTimer(1, 2, 3);
		Assert.Equal(new[] { "1", "2", "3" }, new[] { "labTimeHour_", "labTimeMin_", "labTimeSec_" }.Select(f => Get<UILabel>(challenge, f).text));
		TweenAlpha pulse = Get<TweenAlpha>(challenge, "twnEffect_");
		uIconNumberBox box = Get<uIconNumberBox>(challenge, "iconCount_");
		challenge.SetCount(0);
		Assert.Equal((false, false), (box.gameObject.activeSelf, pulse.gameObject.activeSelf));
		pulse.enabled = false;
		challenge.SetCount(4);
		Assert.Equal((true, true, true, "4"), (box.gameObject.activeSelf, pulse.gameObject.activeSelf, pulse.enabled, Text(box, "labValue_")));
		challenge.OnClickChallenge();
		Assert.Equal(eSubUI.SU_POPUP_DAILYMISSION, ui.GetCurSubUIType());
	}

	/// <summary>
	/// The width changes only when the count crosses the one-digit/two-digit line: 9 shrinks 30 to
	/// 20, 10 grows 20 to 30, and 10 at 40 or 5 at 15 stays. Whenever the width changes, the label
	/// moves to half the new width with y of 1, so 20 gives 10 and 30 gives 15. Otherwise the label
	/// stays at the origin. Zero hides the box.
	/// </summary>
	[Theory]
	[InlineData(0, 100, 20, false, 10f)]
	[InlineData(9, 30, 20, true, 10f)]
	[InlineData(10, 20, 30, true, 15f)]
	[InlineData(10, 40, 40, true, 0f)]
	[InlineData(5, 15, 15, true, 0f)]
	public void CountBoxWidthChangesOnlyAcrossTheDigitBoundary(int _count, int _width, int _expected, bool _shown, float _labelX)
	{
		Frames.Reset();
		uIconNumberBox box = Add<uIconNumberBox>();
		UISprite sprite = Get<UISprite>(box, "numberBox_");
		sprite.width = _width;
		box.Set(_count);
		Assert.Equal((_expected, _shown, new Vector3(_labelX, _labelX == 0f ? 0f : 1f, 0f)), (sprite.width, box.gameObject.activeSelf, Get<UILabel>(box, "labValue_").transform.localPosition));
	}

	/// <summary>
	/// The reward label shows while either reward is available. Both buttons open a watch-and-earn
	/// popup, which leaves two instances.
	/// </summary>
	[Fact]
	public void FreeWatchLabelsFollowTheRewardsAndButtonsOpenWatchAndEarn()
	{
		Frames.Reset();
		UIManager ui = Subs(eSubUI.SU_POPUP_WATCHEARN);
		uFreeWatch watch = Add<uFreeWatch>();
		foreach (string f in new[] { "twSpecialOffer_", "twFreeVideo_" })
			Get<TweenAlpha>(watch, f).gameObject.AddComponent<UISprite>();

		watch.SetSpecialReward(true);
		watch.SetFreeReward(false);
		Assert.Equal(new[] { true, true, false, false, true }, new[] { "labSpecialReward_", "twSpecialOffer_", "labFreeReward_", "twFreeVideo_", "labReward_" }.Select(f => Shown(watch, f)));
		watch.SetSpecialReward(false);
		Assert.False(Shown(watch, "labReward_"));
		watch.SetFreeReward(true);
		Assert.Equal((true, true), (Shown(watch, "twFreeVideo_"), Shown(watch, "labReward_")));

		watch.OnClick_FreeVideo();
		watch.OnClick_SpecialOffer();
		Assert.Equal(2, ui.GetComponentsInChildren<SubUIBase>(true).Count(s => s.GetUIType() == eSubUI.SU_POPUP_WATCHEARN));
	}

	/// <summary>
	/// The first click slides the menu to x 200 with the arrow at -90. The second slides it back to
	/// 0 with the arrow at 90, and FinishMenuEvent, hooked to the tween's end, leaves the menu
	/// inactive.
	/// </summary>
	[Fact]
	public void FreeWatchMenuSlidesInAndOutAndTheArrowFollows()
	{
		Frames.Reset();
		uFreeWatch watch = Add<uFreeWatch>();
		GameObject menu = Get<GameObject>(watch, "objMenu_");
		Transform arrow = Get<Transform>(watch, "arrow_");
		TweenPosition slide = Get<TweenPosition>(watch, "twPos_");
		slide.to = new Vector3(200f, 0f, 0f);
		slide.onFinished.Add(new EventDelegate(watch.FinishMenuEvent));
		menu.SetActive(false);

		watch.OnClick_MenuButton();
		Frames.Step(1.5f);
		Assert.Equal((true, 200f, new Vector3(0, 0, -90)), (menu.activeSelf, slide.transform.localPosition.x, arrow.localEulerAngles));

		watch.OnClick_MenuButton();
		Frames.Step(1.5f);
		Assert.Equal((false, 0f, new Vector3(0, 0, 90)), (menu.activeSelf, slide.transform.localPosition.x, arrow.localEulerAngles));
	}

	/// <summary>
	/// Opening with false puts the bubble at y -185 and opening with true puts it at the origin.
	/// View stats fills the friend info with the friend's name, and a second Close does no harm.
	/// Confirming an unfriend logs "Unfriend!" and leaves no sub UI open.
	/// </summary>
	[Fact]
	public void FriendViewPlacesTheBubbleOpensStatsAndConfirmsUnfriend()
	{
		Boot(0, "");
		Data.Instance.FriendList.Add(new Data.Friend("Comet"));
		uFriendView view = Add<uFriendView>();
		Transform bubble = Get<Transform>(view, "trans_");
		view.Open(false, 0);
		Assert.Equal((true, new Vector3(0, -185, 0)), (bubble.gameObject.activeSelf, bubble.localPosition));
		view.Open(true, 0);
		Assert.Equal(new Vector3(0, 0, 0), bubble.localPosition);
		view.Close();
		Assert.False(bubble.gameObject.activeSelf);

		uFriendInfo info = Get<uFriendInfo>(Get<uLeaderboard>(view, "parent_"), "friendInfo_");
		GameObject panel = Get<GameObject>(info, "gameObj_");
		panel.SetActive(false);
		view.OnClick_ViewStats();
		Assert.Equal((true, "Comet", "Comet"), (info.isOpen_, Text(info, "labFriendName_"), Get<UILabel>(Get<uUserInfoItem>(info, "FriendInfo"), "labNickname_").text));
		info.Close();
		info.Close();
		Assert.False(panel.activeSelf);

		TextWriter stdout = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		view.OnClick_Unfriend();
		Frames.Step(0.1f);
		uMsgBox_Unfriend box = UIManager.Instance.GetCurSubUI() as uMsgBox_Unfriend;
		box?.OnClick_Ok();
		Frames.Step(0.1f);
		Console.SetOut(stdout);
		Assert.Equal((true, true, eSubUI.None), (box is not null, log.ToString().Contains("Unfriend!"), UIManager.Instance.GetCurSubUIType()));
	}

	[Theory]
	[InlineData(NetworkReachability.ReachableViaLocalAreaNetwork, true, 198f)]
	[InlineData(NetworkReachability.ReachableViaCarrierDataNetwork, false, 89f)]
	public void LoadingBarLaysOutItsTextsAndEasesTowardTheGoal(NetworkReachability _net, bool _wifi, float _countX)
	{
		Frames.Reset();
		Application.internetReachability = _net;
		uLoadingBar bar = Add<uLoadingBar>();
		bar.Init(eLoadingBarType.DOWNLOAD);
		// Reachability is set back right after Init, so the wifi icon and layout checked below
		// show only the value Init read.
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		UILabel count = Get<UILabel>(bar, "loadingMsg_Count_");
		Assert.Equal(("DOWNLOAD", "(0/0)", _wifi, _countX), (Text(bar, "loadingMsg_"), count.text, Shown(bar, "wifiIcon_"), count.transform.localPosition.x));
		// The loading dots sit 60 units to the right of the count label.
		Assert.Equal(_countX + 60f, Get<uLoadingDot>(bar, "dot_").transform.localPosition.x);
		bar.SetTotalCount(10);
		bar.SetLoadCount(3);
		Assert.Equal("(3/10)", count.text);

		// These rows require the slider to rise by 0.002 on every frame after the first. Eleven
		// 0.01 s frames therefore reach 0.02 and show 2%. At a goal of 1, one frame snaps the
		// slider to full and hides the thumb.
		bar.SetPercent(0.5f);
		for (int i = 0; i < 11; ++i)
			Frames.Step(0.01f);
		Assert.Equal(("2%", 0.02, 0.02, true), (Text(bar, "percentMsg_"), Math.Round(Get<UISlider>(bar, "slider_").value, 4), Math.Round(Get<UISprite>(bar, "lightning_").fillAmount, 4), Shown(bar, "thumb_")));
		bar.SetPercent(1f);
		Frames.Step(0.001f);
		Assert.Equal(("100%", 1f, false), (Text(bar, "percentMsg_"), Get<UISlider>(bar, "slider_").value, Shown(bar, "thumb_")));

		bar.Init(eLoadingBarType.LOAD);
		Assert.Equal(("LOADING", false, 85f), (Text(bar, "loadingMsg_"), count.gameObject.activeSelf, Get<uLoadingDot>(bar, "dot_").transform.localPosition.x));
	}

	/// <summary>
	/// The slider stops at the goal, so 0.003 after five frames rather than 0.008, and a goal above
	/// 1 is held to 1. Each row pairs the thumb position set here with the car x expected after the
	/// frames.
	/// </summary>
	[Theory]
	[InlineData(0.003f, 100f, 5, 0.003f, 46f)]
	[InlineData(0.5f, 10f, 2, 0.002f, 0f)]
	[InlineData(1.5f, 2000f, 1, 1f, 1130f)]
	public void LoadingBarNeverOvershootsAndTheCarStaysOnTheBar(float _goal, float _thumbX, int _frames, float _value, float _carX)
	{
		Frames.Reset();
		uLoadingBar bar = Add<uLoadingBar>();
		bar.Init(eLoadingBarType.LOAD);
		Get<GameObject>(bar, "thumb_").transform.localPosition = new Vector3(_thumbX, 0f, 0f);
		bar.SetPercent(_goal);
		for (int i = 0; i < _frames; ++i)
			Frames.Step(0.01f);
		Assert.Equal((_value, _carX), (Get<UISlider>(bar, "slider_").value, Get<Transform>(bar, "loadCar_").localPosition.x));
	}

	[Fact]
	public void LoadingDotsAppearOneASecondAndRepeatEveryFiveSeconds()
	{
		Frames.Reset();
		uLoadingDot dot = Add<uLoadingDot>();
		GameObject[] dots = Get<GameObject[]>(dot, "dots_");
		// After 0.75 s no dot is shown yet. Each later second adds one dot up to four, and the
		// fifth second clears them and starts the cycle again.
		Frames.Step(0.25f);
		Frames.Step(0.5f);
		int[] shown = new int[7];
		for (int i = 0; i < shown.Length; ++i)
		{
			shown[i] = dots.Count(d => d.activeSelf);
			Frames.Step(1f);
		}
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 0, 1 }, shown);
	}
}
