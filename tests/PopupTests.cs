/*
 * Opens popups from the booted scene and checks their wiring: the option screen's tabs and menus,
 * its background, version and close by race and live state, the profile and nickname popups, the
 * multiplayer back path and the season-reward list. Serialized fields are read and written by name
 * through Scene.Get and Scene.Set, imported with using static. Open requests a sub UI, steps one
 * frame so its OnOpen coroutine can run, then returns the current sub UI cast to the type asked
 * for.
 */
using System.Linq;
using static Scene;
using MyData.Data;
using Revolt3;
using UISystem;
using UnityEngine;
using Xunit;

public class PopupTests
{
	/// <summary>
	/// Booted again for each test; the server and its player 0 carry over.
	/// </summary>
	readonly GameManager game_ = Scene.Boot();

	/// <summary>
	/// Counts ResetControl calls, showing whether closing the option popup reset the stage.
	/// </summary>
	class TestStage : uStage
	{
		public int resets_;

		public override void ResetControl() { ++resets_; }
	}

	static T Open<T>( eSubUI _type, UIValueBase _value = null ) where T : SubUIBase
	{
		UIManager.Instance.OpenSubUI( _type, _value );
		Frames.Step( 0.1f );
		return (T)UIManager.Instance.GetCurSubUI();
	}

	static bool[] Active( GameObject[] _objects )
	{
		return _objects.Select( o => o.activeSelf ).ToArray();
	}

	/// <summary>
	/// The option screen as a scene lays it out: three tabs and four menus (help is the fourth, without a tab).
	/// </summary>
	static uPopupOption OpenOption()
	{
		// Tabs and menus are parented under the registered screen object and wired into it before
		// opening, so the opened popup holds them.
		GameObject screen = Screen<uPopupOption>();
		uPopupOption prefab = screen.GetComponent<uPopupOption>();
		GameObject[] tabs = Enumerable.Range( 0, 3 ).Select( i => new GameObject( "Tab" ) ).ToArray();
		GameObject[] menus = Enumerable.Range( 0, 4 ).Select( i => new GameObject( "Menu" ) ).ToArray();
		foreach( GameObject go in tabs.Concat( menus ) )
			go.transform.parent = screen.transform;
		// Each tab gets a uTopMenuBase, and topMenu_ holds them in tab order.
		Set( prefab, "topMenu_", tabs.Select( t => t.AddComponent<uTopMenuBase>() ).ToArray() );
		Set( prefab, "objMenu_", menus );
		return Open<uPopupOption>( eSubUI.SU_POPUP_OPTION );
	}

	static bool[] TabsOn( uPopupOption _popup )
	{
		// A tab counts as lit when its objOn_ object is active.
		return Get<uTopMenuBase[]>( _popup, "topMenu_" ).Select( t => Get<GameObject>( t, "objOn_" ).activeSelf ).ToArray();
	}

	[Fact]
	public void OptionShowsIdVersionAndTheClickedTabsMenu()
	{
		uPopupOption popup = OpenOption();

		// The id label shows the logged-in player 1001, and outside live mode the version carries
		// a trailing " A".
		Assert.Equal( ("PlayerID 1001", "1.0.0 A"), (Get<UILabel>( popup, "labID_" ).text, Get<UILabel>( popup, "labVer_" ).text) );
		// Menu 0 shows on opening; clicking tab 2 shows only menu 2 and lights only tab 2.
		Assert.Equal( new[] { true, false, false, false }, Active( Get<GameObject[]>( popup, "objMenu_" ) ) );
		Get<uTopMenuBase[]>( popup, "topMenu_" )[2].OnClick();
		Assert.Equal( new[] { false, false, true, false }, Active( Get<GameObject[]>( popup, "objMenu_" ) ) );
		Assert.Equal( new[] { false, false, true }, TabsOn( popup ) );
	}

	[Theory]
	[InlineData( false, false, "1.0.0 A" )]
	[InlineData( true, true, "1.0.0" )]
	public void OptionBackgroundVersionAndCloseFollowRaceAndLive( bool _inRace, bool _live, string _version )
	{
		TestStage stage = new GameObject( "Stage" ).AddComponent<TestStage>();
		// Live mode drops the version suffix, and a race mode switches to the in-game background
		// and makes close reset the stage once.
		NetworkManager.Instance.m_IsLive = _live;
		game_.CurrentRaceMode = _inRace ? ePlayType.Speed : ePlayType.None;
		uPopupOption popup = OpenOption();

		Assert.Equal( (!_inRace, _inRace, _version), (Get<GameObject>( popup, "objBgOutGame_" ).activeSelf, Get<GameObject>( popup, "objBgInGame_" ).activeSelf, Get<UILabel>( popup, "labVer_" ).text) );
		popup.OnBtnClose();
		Frames.Step( 0.1f );
		// resets_ is 1 in a race and 0 otherwise, and the popup is closed either way.
		Assert.Equal( (_inRace ? 1 : 0, eSubUI.None), (stage.resets_, UIManager.Instance.GetCurSubUIType()) );
	}

	[Theory]
	[InlineData( 3 )]
	[InlineData( 9 )]
	public void OptionIndexPastTheTabsShowsOnlyThatMenu( int _index )
	{
		uPopupOption popup = OpenOption();

		// Index 3 is the help menu, opened through its own handler; 9 is past every menu, so no
		// menu shows, and in both cases no tab is lit.
		if( _index == 3 )
			popup.OnClick_HelpMenu();
		else
			popup.SetButton( _index );
		Assert.Equal( Enumerable.Range( 0, 4 ).Select( i => i == _index ), Active( Get<GameObject[]>( popup, "objMenu_" ) ) );
		Assert.Equal( new[] { false, false, false }, TabsOn( popup ) );
	}

	[Fact]
	public void ProfileDepthsNicknameSaveAndYesNoValues()
	{
		uPopupMyInfo info = Open<uPopupMyInfo>( eSubUI.SU_POPUP_MYINFO );
		// The profile's panels, inactive ones included, carry depths 1 and 2.
		Assert.Equal( new[] { 1, 2 }, info.GetComponentsInChildren<UIPanel>( true ).Select( p => p.depth ) );

		uPopupNameSetting name = Open<uPopupNameSetting>( eSubUI.SU_POPUP_NAMESETTING );
		GameObject save = Get<GameObject>( name, "objSaveBtn_" ), cancel = Get<GameObject>( name, "objCancleBtn_" );
		// With no name typed only cancel shows, and after a name is entered SetButton swaps the
		// two buttons.
		Assert.Equal( (false, true), (save.activeSelf, cancel.activeSelf) );
		Get<UILabel>( name, "labNameBox_" ).text = "Nova";
		name.SetButton();
		Assert.Equal( (true, false), (save.activeSelf, cancel.activeSelf) );
		// Saving stores the nickname on the server and returns to the profile popup.
		name.OnClick_Save();
		Frames.Step( 0.1f );
		Assert.Equal( ("Nova", eSubUI.SU_POPUP_MYINFO), (Scene.Server.Players[0].Nickname, UIManager.Instance.GetCurSubUIType()) );
		// The server outlives the test, so its nickname is set to Blaze after the check.
		Scene.Server.Players[0].Nickname = "Blaze";

		int yes = 0, no = 0;
		// Without labels the buttons read Yes and No; each callback is fired once to show it is
		// kept as given.
		MsgPopupYesNoValue plain = new MsgPopupYesNoValue( () => ++yes, () => ++no );
		MsgPopupYesNoValue named = new MsgPopupYesNoValue( () => ++yes, () => ++no, "OK", "Later" );
		plain.yesCallback();
		named.noCallback();
		Assert.Equal( ("Yes", "No", "OK", "Later", 1, 1), (plain.strYes, plain.strNo, named.strYes, named.strNo, yes, no) );
	}

	[Fact]
	public void MultiBackLeavesTheMatchPageThenClosesAndSwapsTheTicketView()
	{
		// The top bar's ticket view shows the big form while the match page is up and the small
		// one after the popup closes.
		Revolt3.UI.Lobby.uTicketSet tickets = LobbyManager.Instance.TopBar.ticketSet_;
		GameObject small = Get<GameObject>( tickets, "objSmall_" );
		// Opened on the match page, the popup hides Main and registers itself as uMultiMain.Ins.
		uMultiMain multi = Open<uMultiMain>( eSubUI.SU_POPUP_MULTI_MAIN, new uMultiMain.Value( uMultiMain.eTYPE.Match ) );
		Assert.Equal( (false, true, true, false), (multi.Main.activeSelf, multi.Match.activeSelf, Get<GameObject[]>( tickets, "objBig_" )[0].activeSelf, small.activeSelf) );
		Assert.Same( multi, uMultiMain.Ins );

		// The first back goes from the match page to the main page without closing; the second
		// closes the popup and clears Ins.
		multi.OnClick_Back();
		Frames.Step( 0.1f );
		Assert.Equal( (true, false, eSubUI.SU_POPUP_MULTI_MAIN), (multi.Main.activeSelf, multi.Match.activeSelf, UIManager.Instance.GetCurSubUIType()) );
		multi.OnClick_Back();
		Frames.Step( 0.1f );
		Assert.Equal( (eSubUI.None, true), (UIManager.Instance.GetCurSubUIType(), small.activeSelf) );
		Assert.Null( uMultiMain.Ins );

		multi = Open<uMultiMain>( eSubUI.SU_POPUP_MULTI_MAIN, new uMultiMain.Value( uMultiMain.eTYPE.Match ) );
		// With a failing URL, backing out of the match page shows an OK error box, so leaving that
		// page contacts the server.
		NetworkManager.Instance.m_ServerUrl = "http://127.0.0.1:1";
		multi.OnClick_Back();
		Frames.Step( 0.1f );
		Assert.Equal( eSubUI.SU_MSGBOX_OK, UIManager.Instance.GetCurSubUIType() );
	}

	[Fact]
	public void SeasonRewardsOneRowPerTableRowRefilledOnReopen()
	{
		uMultiSeasonRewardMain popup = Open<uMultiSeasonRewardMain>( eSubUI.SU_POPUP_MULTI_SEASON_REWARD_LIST );
		// Four frames let the rows be built.
		for( int i = 0; i < 4; ++i )
			Frames.Step( 0.1f );
		UILabel[] labels = popup.Trans_Parent.GetComponentsInChildren<UILabel>( true );
		// One row per table row, labelled 1 to 3 and spaced 68 units apart: 0, −68, −136.
		Assert.Equal( 1, popup.Panel_List.depth );
		Assert.Equal( new[] { "1", "2", "3" }, labels.Select( l => l.text ) );
		Assert.Equal( new[] { 0f, -68f, -136f }, popup.LPList.Select( r => r.transform.localPosition.y ) );

		// The labels are blanked and OnOpen runs again; the list still holds 3 rows with the
		// labels refilled, so reopening does not append rows.
		foreach( UILabel label in labels )
			label.text = "";
		popup.StartCoroutine( popup.OnOpen( null ) );
		Frames.Step( 0.1f );
		Assert.Equal( 3, popup.LPList.Count );
		Assert.Equal( new[] { "1", "2", "3" }, popup.Trans_Parent.GetComponentsInChildren<UILabel>( true ).Select( l => l.text ) );
	}
}
