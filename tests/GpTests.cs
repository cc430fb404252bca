/*
 * xUnit tests of the grand prix popups, covering the IGP and WGP mode screens, ticket spending on
 * race start, the leaderboard tab and the reward lists. Each test instance boots a full scene and
 * gives the shared GPMgr fresh info objects, so each test starts from newly fetched GP data. The
 * fake server in Scene.Server holds the player's tickets and GP settings, which tests edit
 * directly. Helpers move the UI forward in 0.1 s frames and read labels by field name.
 */
using System;
using System.IO;
using System.Linq;
using static Scene;
using MyData.Data;
using Revolt3;
using Revolt3.Library;
using Revolt3.Mode;
using Revolt3.UI.Ranking;
using UISystem;
using UISystem.Mode;
using UISystem.Mode.GP;
using UnityEngine;
using Xunit;

public class GpTests
{
	readonly GameManager game_;
	/// <summary>
	/// A process-wide singleton, so its state would carry over between tests if the constructor did
	/// not reset it.
	/// </summary>
	readonly GPMgr gp_ = Singleton<GPMgr>.Instance;

	public GpTests()
	{
		game_ = Scene.Boot();
		DataManager.SetMyLanguage( SystemLanguage.English );
		// Fresh info objects keep a day, track or end time from a previous test out of this one.
		gp_.IGPInfo_ = new GPMgr.GPInfo();
		gp_.WGPInfo_ = new GPMgr.GPInfo();
	}


	/// <summary>
	/// With no _label, the field itself is taken as the UILabel. Otherwise the text comes from the
	/// child of that name under the widget.
	/// </summary>
	static string Text( Component _popup, string _widget, string _label = null )
	{
		Component widget = Get<Component>( _popup, _widget );
		return (_label == null ? (UILabel)widget : widget.transform.FindChild( _label ).GetComponent<UILabel>()).text;
	}

	/// <summary>
	/// Two 0.1 s frames by default, which is what the popups in these tests need to open and fill.
	/// </summary>
	static void Step( int _frames = 2 )
	{
		for( int i = 0; i < _frames; ++i )
			Frames.Step( 0.1f );
	}

	/// <summary>
	/// The server holds _server tickets of the type, the client thinks it holds _client; 5 of the other type.
	/// </summary>
	void Tickets( eTicketType _type, int _client, int _server )
	{
		Scene.Server.Players[0].Tickets[_type.ToString()].Count = _server;
		Scene.Server.Players[0].Tickets[_type.ToString()].ChargeFrom = DateTime.Now;
		foreach( eTicketType type in Enum.GetValues( typeof(eTicketType) ) )
			game_.UserData.MyInfo.battery[type].Count = type == _type ? _client : 5;
	}

	/// <summary>
	/// Reports whether the top bar shows the large icon at that index. Callers pass an eTicketType
	/// cast to int, so the index follows the enum order.
	/// </summary>
	static bool BigTicket( int _index )
	{
		return LobbyManager.Instance.TopBar.ticketSet_.transform.FindChild( "objBig_" + _index ).gameObject.activeSelf;
	}

	static SubUIBase Open( eSubUI _type )
	{
		UIManager.Instance.OpenSubUI( _type );
		Step();
		return UIManager.Instance.GetCurSubUI();
	}

	/// <summary>
	/// Reuses a rank selector that is already open, or else opens one, then clicks the rank and
	/// returns the WGP popup shown in response.
	/// </summary>
	static uPopupMode_Wgp OpenWgp( eCarRankType _rank )
	{
		((uPopupModeSelectWgpRank)(UIManager.Instance.FindSubUI( eSubUI.SU_POPUP_SELECT_WGP_RANK ) ?? Open( eSubUI.SU_POPUP_SELECT_WGP_RANK ))).OnClick_Rank( (int)_rank );
		Step();
		return (uPopupMode_Wgp)UIManager.Instance.GetCurSubUI();
	}

	/// <summary>
	/// OnClick_CarSelect is looked up by name, so one helper serves both the IGP and the WGP popup
	/// types. It is followed by RaceStart on the cargo popup that it opens.
	/// </summary>
	static void StartRace( SubUIBase _popup )
	{
		_popup.GetType().GetMethod( "OnClick_CarSelect" ).Invoke( _popup, null );
		((uPopupCargo_Mode)UIManager.Instance.GetCurSubUI()).OnClick_RaceStart();
		Step( 1 );
	}

	[Fact]
	public void IgpShowsItsDayAndStartsARaceWithATicket()
	{
		Tickets( eTicketType.Battery, 2, 2 );
		uPopupMode_Igp igp = (uPopupMode_Igp)Open( eSubUI.SU_POPUP_MODE_IGP );

		Assert.Equal( new[] { 0f, 90f, 150f }, igp.GetComponentsInChildren<uBoldLabel>( true ).Select( b => b.transform.localPosition.x ) );
		Assert.Equal( (true, false), (BigTicket( (int)eTicketType.Battery ), BigTicket( (int)eTicketType.Ticket )) );
		Assert.Equal( (gp_.IGPInfo_.Season.ToString(), gp_.IGPInfo_.Day.ToString(), "Desc" + gp_.IGPInfo_.TrackID, "3"),
			(Text( igp, "seasonInfo_", "labSeason_" ), Text( igp, "todayInfo_", "labDay_" ), Text( igp, "trackInfo_", "labTrack_" ), Text( igp, "trackInfo_", "labLap_" )) );
		// The season-end timer text must parse as a TimeSpan and show time still left.
		Assert.True( TimeSpan.Parse( Text( igp, "seasonEndTimer_", "labTime_" ) ) > TimeSpan.FromHours( 0 ) );

		StartRace( igp );
		LobbyToRaceValue race = ((uLobbyToRace)UIManager.Instance.GetCurMainUI()).value_;
		Assert.Equal( (eGameMode.IGP, ePlayType.Speed, gp_.IGPInfo_.TrackID, uLobbyToRace.eTYPE.Base, eGameMode.IGP),
			(race.GameMode_, race.raceMode_, race.trackID_, race.LoadingType, game_.CurrentGameMode) );
		// Starting the race spends one battery on both the server and the client, 2 to 1, and
		// hides the large battery icon.
		Assert.Equal( (1, 1, false), (Scene.Server.Players[0].Tickets["Battery"].Count, game_.UserData.MyInfo.battery[eTicketType.Battery].Count, BigTicket( 0 )) );
	}

	/// <summary>
	/// Changing the server's lap alone leaves the label at 3 until the day end time passes. Then
	/// the info is fetched again, giving lap 4 and a new future end time. With an unknown player
	/// ID, that fetch shows exactly one OK box. The finally block restores lap 3 and ID 1001, which
	/// other tests rely on.
	/// </summary>
	[Fact]
	public void IgpDayInfoIsAskedAgainOnlyOnceTheDayHasEnded()
	{
		uPopupMode_Igp igp = (uPopupMode_Igp)Open( eSubUI.SU_POPUP_MODE_IGP );
		Scene.Server.GP["IGP"].Lap = 4;
		try
		{
			Step();
			Assert.Equal( "3", Text( igp, "trackInfo_", "labLap_" ) );
			gp_.IGPInfo_.ToDayEndTime = Time.realtimeSinceStartup - 1f;
			Step();
			Assert.Equal( "4", Text( igp, "trackInfo_", "labLap_" ) );
			Assert.True( gp_.IGPInfo_.ToDayEndTime > Time.realtimeSinceStartup );

			Scene.Server.Players[0].ID = "gone";
			Step( 1 );
			gp_.IGPInfo_.ToDayEndTime = Time.realtimeSinceStartup - 1f;
			Step( 4 );
			Assert.Single( UIManager.Instance.GetComponentsInChildren<uMsgBox_Ok>( true ) );
		}
		finally
		{
			Scene.Server.GP["IGP"].Lap = 3;
			Scene.Server.Players[0].ID = "1001";
		}
	}

	/// <summary>
	/// Changing the server's WGP ID and closing the popup returns to an unlocked rank selector with
	/// the large ticket icon hidden. Reopening shows the new track number. Starting the race logs
	/// three ValuePotion game events and spends one ticket, 3 to 2, on both sides.
	/// </summary>
	[Fact]
	public void WgpShowsItsTrackRefreshesOnReopenAndStartsARace()
	{
		Tickets( eTicketType.Ticket, 3, 3 );
		uPopupMode_Wgp wgp = OpenWgp( eCarRankType.B );
		Assert.Equal( ("1. City Circuit", "Desc" + gp_.WGPInfo_.TrackID, "5", true), (Text( wgp, "labValueNo_" ), Text( wgp, "trackInfo_", "labTrack_" ), Text( wgp, "trackInfo_", "labLap_" ), BigTicket( 1 )) );

		Scene.Server.GP["WGP"].ID = 9;
		UIManager.Instance.CloseSubUI();
		Step();
		Assert.Equal( (false, false), (BigTicket( 1 ), ((uPopupModeSelectWgpRank)UIManager.Instance.GetCurSubUI()).bLock_) );
		wgp = OpenWgp( eCarRankType.B );
		Scene.Server.GP["WGP"].ID = 1;
		Assert.Equal( gp_.WGPInfo_.TrackNum.ToString(), Text( wgp, "labValueNo_" ) );

		StringWriter log = new StringWriter();
		TextWriter stdout = Console.Out;
		Console.SetOut( log );
		try
		{
			StartRace( wgp );
		}
		finally
		{
			Console.SetOut( stdout );
		}
		Assert.Equal( 3, log.ToString().Split( '\n' ).Count( l => l.StartsWith( "ValuePotion TrackEvent Game / " ) ) );
		LobbyToRaceValue race = ((uLobbyToRace)UIManager.Instance.GetCurMainUI()).value_;
		Assert.Equal( (eGameMode.WGP, ePlayType.Speed, gp_.WGPInfo_.TrackID, 2, 2),
			(race.GameMode_, race.raceMode_, race.trackID_, Scene.Server.Players[0].Tickets["Ticket"].Count, game_.UserData.MyInfo.battery[eTicketType.Ticket].Count) );
	}

	/// <summary>
	/// Each rank's title uses a fixed 300 by 50 label. Rank A gets an empty title and a leaderboard
	/// with no tab value.
	/// </summary>
	[Theory]
	[InlineData( eCarRankType.B, "B Class Grand Prix", eTAB_TYPE.B_CLASS )]
	[InlineData( eCarRankType.C, "C Class Grand Prix", eTAB_TYPE.C_CLASS )]
	[InlineData( eCarRankType.D, "D Class Grand Prix", eTAB_TYPE.D_CLASS )]
	[InlineData( eCarRankType.A, "", null )]
	public void WgpTitleAndLeaderboardTabFollowTheCarRank( eCarRankType _rank, string _title, eTAB_TYPE? _tab )
	{
		uPopupMode_Wgp wgp = OpenWgp( _rank );
		UILabel title = Get<uBoldLabel>( wgp, "blabWorld_" ).transform.FindChild( "Label_Big" ).GetComponent<UILabel>();
		Assert.Equal( (_title, 300, 50), (title.text, title.width, title.height) );

		wgp.OnClick_Leaderboard();
		Assert.Equal( _tab, ((uRankingMain)UIManager.Instance.GetCurSubUI()).value_?.tab_ );
	}

	/// <summary>
	/// With none on the client but two on the server, the refresh box opens. With one on the client
	/// but none on the server, an OK box opens. In both cases neither count changes and no race
	/// loads.
	/// </summary>
	[Theory]
	[InlineData( eSubUI.SU_POPUP_MODE_IGP, eTicketType.Battery, 0, 2, eSubUI.SU_MSGBOX_TICKETS_REFRESH )]
	[InlineData( eSubUI.SU_POPUP_MODE_WGP, eTicketType.Ticket, 0, 2, eSubUI.SU_MSGBOX_TICKETS_REFRESH )]
	[InlineData( eSubUI.SU_POPUP_MODE_IGP, eTicketType.Battery, 1, 0, eSubUI.SU_MSGBOX_OK )]
	public void RaceStartWithoutATicketSpendsNothing( eSubUI _popup, eTicketType _type, int _client, int _server, eSubUI _opened )
	{
		Tickets( _type, _client, _server );
		SubUIBase popup = _popup == eSubUI.SU_POPUP_MODE_WGP ? OpenWgp( eCarRankType.B ) : Open( _popup );
		StartRace( popup );
		Assert.Equal( (_opened, _server, _client), (UIManager.Instance.GetCurSubUIType(), Scene.Server.Players[0].Tickets[_type.ToString()].Count, game_.UserData.MyInfo.battery[_type].Count) );
		Assert.NotEqual( eMainUI.MU_LOBBY_TO_RACE, UIManager.Instance.GetCurMainUIType() );
	}

	/// <summary>
	/// Daily rewards list rows 1 and 5, spaced 68 units apart downward, and race-end rewards list
	/// row 3. The title matching the chosen type is shown and the scroll panel depth is 1. Each
	/// list is closed before the next type is opened.
	/// </summary>
	[Fact]
	public void RewardsListTheRankRowsOfTheChosenDayType()
	{
		uRewardInfo info = Get<uRewardInfo>( OpenWgp( eCarRankType.B ), "rewardInfo_" );
		foreach( bool daily in new[] { true, false } )
		{
			if( daily )
				info.OnClick_Daily();
			else
				info.OnClick_RaceEnds();
			Step( 3 );
			uPopupMode_Rewards rewards = (uPopupMode_Rewards)UIManager.Instance.GetCurSubUI();
			Assert.Equal( daily ? "1 5" : "3", string.Join( " ", rewards.items_.Select( i => Text( i, "labID_" ) ) ) );
			Assert.Equal( daily ? new[] { 0f, -68f } : new[] { 0f }, rewards.items_.Select( i => i.transform.localPosition.y ) );
			Assert.Equal( (daily, !daily, 1), (Get<UILabel>( rewards, "labTitle_DailyPos_" ).gameObject.activeSelf, Get<UILabel>( rewards, "labTitle_RaceEnds_" ).gameObject.activeSelf, Get<UIPanel>( rewards, "panelScroll_" ).depth) );
			UIManager.Instance.CloseSubUI();
			Step( 1 );
		}
	}
}
