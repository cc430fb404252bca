using System;
using System.Globalization;
using Facebook.Unity;
using Revolt3;
using UnityEngine;

/// <summary>
/// The start scene as the example builds it: a fresh engine and database, the server stand-in
/// (started once per run), the manager objects and a logged-in player "device-1" (id 1001).
/// </summary>
public static class Scene
{
	public static readonly GameServer.Server Server = new GameServer.Server();
	public static readonly string Url = Server.Start();

	public static GameManager Boot( params Type[] _extraScreens )
	{
		Frames.Reset();
		CultureInfo.CurrentCulture = new CultureInfo( "en-GB" );
		ValuePotionManager.OnRequestRewards = null;
		FB.IsLoggedIn = false;
		TestDb.Build();
		GameManager game = Program.BuildScene( Url, _extraScreens );
		Frames.Step( 0.1f );
		Frames.Step( 0.1f );
		return game;
	}

	/// <summary>
	/// A new NetworkManager for the player on "device-1"; it logs in over the next two frames.
	/// </summary>
	public static NetworkManager Network()
	{
		NetworkManager network = new GameObject( "NetworkManager" ).AddComponent<NetworkManager>();
		network.m_ServerUrl = Url;
		network.m_DeviceID = "device-1";
		return network;
	}
}
