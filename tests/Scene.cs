using System;
using System.Globalization;
using System.Linq;
using Facebook.Unity;
using Revolt3;
using Revolt3.Cameras;
using Revolt3.User;
using UISystem;
using UnityEngine;

/// <summary>
/// The start scene as the example builds it: a fresh engine and database, the server stand-in
/// (started once per run), the manager objects and a logged-in player "device-1" (id 1001).
/// </summary>
public static class Scene
{
	public static readonly GameServer.Server Server = new GameServer.Server();
	public static readonly string Url = Server.Start();

	public static GameManager Boot( params GameObject[] _screens )
	{
		Frames.Reset();
		CultureInfo.CurrentCulture = new CultureInfo( "en-GB" );
		ValuePotionManager.OnRequestRewards = null;
		FB.IsLoggedIn = false;
		TestDb.Build();

		GameObject userData = new GameObject( "UserData" );
		userData.tag = Constants.Tag.UserData;
		userData.AddComponent<Data>();
		Network();

		GameObject ui = new GameObject( "UIManager" );
		ui.SetActive( false );
		UIManager manager = ui.AddComponent<UIManager>();
		foreach( Type type in typeof(UIManager).Assembly.GetTypes().Where( t => !t.IsAbstract && (t.IsSubclassOf( typeof(SubUIBase) ) || t.IsSubclassOf( typeof(MainUIBase) )) ) )
		{
			GameObject screen = new GameObject( type.Name );
			screen.SetActive( false );
			screen.AddComponent( type );
			manager.screens_.Add( screen );
		}
		manager.screens_.AddRange( _screens );
		ui.SetActive( true );
		new GameObject( "ExitMenu" ).AddComponent<uExitMenu>();
		new GameObject( "Wating" ).AddComponent<uWating>();
		new GameObject( "LobbyManager" ).AddComponent<LobbyManager>();
		new GameObject( "CameraManager" ).AddComponent<CameraManager>();
		new GameObject( "ReplayMgr" ).AddComponent<ReplayMgr>();
		new GameObject( "ResourceManager" ).AddComponent<ResourceManager>();
		new GameObject( "FaceBookMgr" ).AddComponent<FaceBookMgr>();
		GameManager game = new GameObject( "GameManager" ).AddComponent<GameManager>();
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
