/*
 * Drives the player's network flows through a booted scene against the local game server: logout,
 * fetching the friend list and ad-placement rewards. Scene.Server is static, so the server's state
 * for player 0 (Rewards, Tokens, Friends) carries over between tests. The reward checks therefore
 * compare counts read before and after a request instead of fixed totals. Request hands one reward
 * entry to the ad callback and returns how many tokens the server recorded for it, and Received
 * reads the server's tally for one reward key.
 */
using System;
using System.Collections.Generic;
using Facebook.Unity;
using Revolt3;
using UISystem;
using UnityEngine;
using Xunit;

public class NetworkTests
{
	/// <summary>
	/// xUnit creates the class once per test, so every test boots its own scene while sharing the
	/// one server.
	/// </summary>
	readonly GameManager game_ = Scene.Boot();

	static int Received( string _key )
	{
		// A key the player has never been given counts as zero, so it still gives a usable
		// baseline.
		return Scene.Server.Players[0].Rewards.TryGetValue( _key, out int count ) ? count : 0;
	}

	static int Request( string _name, string _token, int _count )
	{
		// Counting Tokens before and after gives the tokens added by this one call: 1 when the
		// server took the reward, 0 when nothing was sent.
		int before = Scene.Server.Players[0].Tokens.Count;
		// The entry's campaignId is the token, and name and quantity choose the reward and how
		// many.
		ValuePotionManager.OnRequestRewards( "placement", new[] { new Dictionary<string, object> { { "campaignId", _token }, { "name", _name }, { "quantity", _count } } } );
		// One frame lets the request reach the server before the count is read again.
		Frames.Step( 0.1f );
		return Scene.Server.Players[0].Tokens.Count - before;
	}

	[Fact]
	public void UserLogoutClearsTheSessionAndRearmsTheFriendList()
	{
		game_.SendFriendList();
		Frames.Step( 0.1f );
		// The logged-in flag and a player car are set up so the logout has something to tear down;
		// Assert.False(car) below holds once Unity has destroyed the object.
		FB.IsLoggedIn = true;
		GameObject car = new GameObject( "Car" );
		LobbyManager.Instance.PlayerCar = car;

		game_.UserLogout();

		Assert.False( FB.IsLoggedIn );
		Assert.False( car );
		Assert.Equal( (string.Empty, 0, 0, false, eMainUI.MU_LOADLOBBY),
			(game_.UserData.MyID, game_.UserData.FriendList.Count, game_.UserData.MyInfo.battery.Count, NetworkManager.Instance.IsConnected, UIManager.Instance.GetCurMainUIType()) );
		Assert.Null( game_.UserData.exclusiveItemInfo_ );

		// The new NetworkManager logs in over two frames, hence two steps; getting 2 friends again
		// shows logout rearmed the fetch-once guard.
		Scene.Network();
		Frames.Step( 0.1f );
		Frames.Step( 0.1f );
		game_.SendFriendList();
		Frames.Step( 0.1f );
		Assert.Equal( 2, game_.UserData.FriendList.Count );
	}

	[Fact]
	public void FriendListIsFetchedOnceAndAFailureCanBeRetried()
	{
		// With a URL the test expects to fail, the fetch errors out, shows the OK box and leaves
		// the list empty.
		NetworkManager.Instance.m_ServerUrl = "http://127.0.0.1:1";
		game_.SendFriendList();
		Frames.Step( 0.1f );
		Assert.Equal( eSubUI.SU_MSGBOX_OK, UIManager.Instance.GetCurSubUIType() );
		Assert.Empty( game_.UserData.FriendList );

		// With the working URL back, the same call fetches again, so a failure does not mark the
		// list as fetched.
		NetworkManager.Instance.m_ServerUrl = Scene.Url;
		game_.SendFriendList();
		Frames.Step( 0.1f );
		Assert.Equal( new[] { "Comet", "Drift" }, game_.UserData.FriendList.ConvertAll( f => f.DescInfo_.nickname ) );
		// Echo goes to the pending-invite list rather than the friend list, and the in-game friend
		// cap reads 2.
		Assert.Equal( ("Echo", 2), (game_.UserData.WaitInvateFriendList[0].DescInfo_.nickname, game_.UserData.MaxInGameFriendCount) );

		// A third friend exists on the server during the call but the count stays 2, showing a
		// loaded list is not fetched again.
		Scene.Server.Players[0].Friends.Add( "1004" );
		game_.SendFriendList();
		Frames.Step( 0.1f );
		Scene.Server.Players[0].Friends.Remove( "1004" );
		Assert.Equal( 2, game_.UserData.FriendList.Count );
	}

	[Fact]
	public void AdRewardIsSentAndConfirmed()
	{
		int before = Received( "Item:11002" );
		Assert.Equal( 1, Request( "Iron2", Guid.NewGuid().ToString(), 3 ) );
		Assert.Equal( before + 3, Received( "Item:11002" ) );
		Assert.Equal( eSubUI.SU_MSGBOX_OK, UIManager.Instance.GetCurSubUIType() );
	}

	[Theory]
	[InlineData( "COIN", "Coin" )]
	[InlineData( "vipcard3", "VipCard3" )]
	[InlineData( "titanium1", "Item:15001" )]
	[InlineData( "carbon2", "Item:14002" )]
	public void AdRewardNamesMapToRewardTypes( string _name, string _key )
	{
		// The ad-side names differ from the server keys in case and form; for example, "titanium1"
		// credits one "Item:15001".
		int before = Received( _key );
		Request( _name, Guid.NewGuid().ToString(), 1 );
		Assert.Equal( before + 1, Received( _key ) );
	}

	/// <summary>
	/// Each row is one refused request, with its name, its token or its quantity at fault.
	/// </summary>
	[Theory]
	[InlineData( "iron3", "token", 1 )]
	[InlineData( "gem", "", 1 )]
	[InlineData( "gem", "token", 0 )]
	public void AdRewardRefusalsSendNothing( string _name, string _token, int _count )
	{
		// A non-empty token is replaced by a new GUID so runs never reuse one, while the empty
		// case passes "" through unchanged.
		Assert.Equal( 0, Request( _name, _token.Length > 0 ? Guid.NewGuid().ToString() : _token, _count ) );
		// An empty reward array must also be ignored and leave no sub UI open.
		ValuePotionManager.OnRequestRewards( "placement", new Dictionary<string, object>[ 0 ] );
		Assert.Equal( eSubUI.None, UIManager.Instance.GetCurSubUIType() );
	}
}
