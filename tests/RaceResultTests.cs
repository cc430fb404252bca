/*
 * Checks the race-result screens on a bare UIManager built with the UIManagerTests helpers: which
 * finish panel shows for each mode, the box-reward card flip, and which screen follows which. Open
 * seeds CampaignMgr's result with the given numbers of box, random and lottery rewards. It then
 * registers the finish and box screens plus two TestSub screens typed as the two potential-reward
 * screens, adds an exit menu and opens the first screen with the mode and success flag. Find walks
 * a slash-separated path of child names from the current sub UI, and Active reads each object's
 * own active flag.
 */
using System.Linq;
using MyData.Data;
using Revolt3;
using Revolt3.Mode;
using UISystem;
using UnityEngine;
using Xunit;

public class RaceResultTests
{
	static UIManager Open( eSubUI _type, eGameMode _mode, bool _success, int _box, int _rnd, int _lottery )
	{
		// Frame time is reset so the card timings in the tests count from this open.
		Frames.Reset();
		CampaignMgr.ResultInfo result = new CampaignMgr.ResultInfo();
		// Box rewards are 500-coin entries, so the card shows a Coin icon and 500; for random and
		// lottery entries only the count matters.
		result.BoxReward.AddRange( Enumerable.Range( 0, _box ).Select( i => new ResultReward { Type = eRewardType.Coin, Value = 500 } ) );
		result.RndReward.AddRange( Enumerable.Range( 0, _rnd ).Select( i => new ResultReward() ) );
		result.LotteryReward.Reward.AddRange( Enumerable.Range( 0, _lottery ).Select( i => new ResultReward() ) );
		CampaignMgr.Instance.Result = result;
		// TestSub screens carry the two potential-reward types, so routing can be checked by type
		// alone.
		UIManager ui = UIManagerTests.Manager( UIManagerTests.Prefab<uRaceRsult_Finish>(), UIManagerTests.Prefab<uRaceRsult_Box_Rewards>(),
			UIManagerTests.Prefab<UIManagerTests.TestSub>( s => s.type_ = eSubUI.SU_RACE_RESULT_POTENTIAL_REWARDS ),
			UIManagerTests.Prefab<UIManagerTests.TestSub>( s => s.type_ = eSubUI.SU_RACE_RESULT_POTENTIAL_REWARDS2 ) );
		new GameObject( "ExitMenu" ).AddComponent<uExitMenu>();
		ui.OpenSubUI( _type, new UIRaceRsultValue { GameMode_ = _mode, IsSuccess = _success } );
		return ui;
	}

	static Transform Find( UIManager _ui, string _path )
	{
		Transform t = _ui.GetCurSubUI().transform;
		foreach( string name in _path.Split( '/' ) )
			t = t.FindChild( name );
		return t;
	}

	static bool[] Active( UIManager _ui, params string[] _paths )
	{
		return _paths.Select( p => Find( _ui, p ).gameObject.activeSelf ).ToArray();
	}

	[Theory]
	[InlineData( eGameMode.CAREER, true, "success_" )]
	[InlineData( eGameMode.LIMIT, false, "fail_" )]
	[InlineData( eGameMode.MULTIPLAY, true, "multi_" )]
	[InlineData( eGameMode.IGP, true, "igp_" )]
	[InlineData( eGameMode.WGP, true, "wgp_" )]
	public void FinishShowsTheModesPanelAndBackKeyOpensExitMenu( eGameMode _mode, bool _success, string _panel )
	{
		UIManager ui = Open( eSubUI.SU_RACE_RESULT_FINISH, _mode, _success, 0, 0, 0 );
		string[] panels = { "success_", "fail_", "multi_", "igp_", "wgp_" };
		// Exactly one of the five panels is active, the one for the row's mode and result.
		Assert.Equal( panels.Select( p => p == _panel ), Active( ui, panels.Select( p => "Finish/" + p ).ToArray() ) );

		// Escape on the finish screen opens the exit menu.
		ui.GetCurSubUI().OnKeyEscape();
		Assert.True( uExitMenu.Instance.activeSelf );
	}

	[Fact]
	public void BoxRewardFlipsCardThenContinueOpensRandomRewardsFirst()
	{
		UIManager ui = Open( eSubUI.SU_RACE_RESULT_BOX_REWARDS, eGameMode.CAREER, true, 1, 1, 3 );
		// At first only the card's back and its button show.
		Assert.Equal( new[] { false, false, true, true }, Active( ui, "ContinueBtn", "Reward/front_", "Reward/back_", "Reward/btn_" ) );
		Assert.Equal( ("Coin", "500"), (Find( ui, "Reward/icon_" ).GetComponent<UISprite>().spriteName, Find( ui, "Reward/value_" ).GetComponent<UILabel>().text) );

		// Timeline: the button still shows at 0.5 s; at 1.0 s the front shows and the button is
		// gone; the card turns through 90° at 1.25 s and is back at 0° at 1.5 s, when Continue
		// appears.
		Frames.Step( 0.5f );
		Assert.True( Active( ui, "Reward/btn_" )[0] );
		Frames.Step( 0.5f );
		Assert.Equal( new[] { false, true, false, false }, Active( ui, "ContinueBtn", "Reward/front_", "Reward/back_", "Reward/btn_" ) );
		Frames.Step( 0.25f );
		Assert.Equal( (false, 90f), (Active( ui, "ContinueBtn" )[0], Find( ui, "Reward" ).localEulerAngles.y) );
		Frames.Step( 0.25f );
		Assert.Equal( (true, 0f), (Active( ui, "ContinueBtn" )[0], Find( ui, "Reward" ).localEulerAngles.y) );

		((uRaceRsult_Box_Rewards)ui.GetCurSubUI()).OnClick_Continue();
		// With one random reward, Continue opens the first potential-reward screen and removes the
		// box screen.
		Assert.Equal( eSubUI.SU_RACE_RESULT_POTENTIAL_REWARDS, ui.GetCurSubUIType() );
		Assert.Null( ui.FindSubUI( eSubUI.SU_RACE_RESULT_BOX_REWARDS ) );
	}

	/// <summary>
	/// A won race with random rewards goes to POTENTIAL_REWARDS; without them, exactly 3 lottery
	/// rewards lead to POTENTIAL_REWARDS2; 2 lottery rewards or a lost race end on the finish
	/// screen.
	/// </summary>
	[Theory]
	[InlineData( true, 0, 1, 3, eSubUI.SU_RACE_RESULT_POTENTIAL_REWARDS )]
	[InlineData( true, 0, 0, 3, eSubUI.SU_RACE_RESULT_POTENTIAL_REWARDS2 )]
	[InlineData( true, 1, 0, 3, eSubUI.SU_RACE_RESULT_POTENTIAL_REWARDS2 )]
	[InlineData( true, 1, 0, 2, eSubUI.SU_RACE_RESULT_FINISH )]
	[InlineData( true, 0, 0, 2, eSubUI.SU_RACE_RESULT_FINISH )]
	[InlineData( false, 0, 1, 3, eSubUI.SU_RACE_RESULT_FINISH )]
	[InlineData( false, 1, 1, 3, eSubUI.SU_RACE_RESULT_FINISH )]
	public void ResultRoutesRandomThenLotteryOfThreeThenLevelRewardsLostToFinish( bool _success, int _box, int _rnd, int _lottery, eSubUI _next )
	{
		UIManager ui = Open( eSubUI.SU_RACE_RESULT_BOX_REWARDS, eGameMode.LIMIT, _success, _box, _rnd, _lottery );
		Assert.Equal( eSubUI.SU_RACE_RESULT_BOX_REWARDS, ui.GetCurSubUIType() );
		// With no box reward the screen moves on by itself within this frame; with one, Continue
		// has to be clicked.
		Frames.Step( 0.1f );
		if( _box > 0 )
		{
			Assert.Equal( eSubUI.SU_RACE_RESULT_BOX_REWARDS, ui.GetCurSubUIType() );
			((uRaceRsult_Box_Rewards)ui.GetCurSubUI()).OnClick_Continue();
		}
		// Only one sub UI object may remain, so every screen that was passed through has been
		// removed.
		Assert.Equal( (_next, 1), (ui.GetCurSubUIType(), ui.GetComponentsInChildren<SubUIBase>( true ).Length) );
	}
}
