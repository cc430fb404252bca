using System;
using System.Globalization;
using System.Reflection;
using Facebook.Unity;
using Revolt3;
using Revolt3.Library.Input;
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
	/// The screen object UIManager was given for a screen class.
	/// </summary>
	public static GameObject Screen<T>() where T : Component
	{
		return Program.Screen<T>( UIManager.Instance ).gameObject;
	}

	/// <summary>
	/// A serialized field as the scene wires it.
	/// </summary>
	public static T Get<T>( object _target, string _field )
	{
		return (T)Program.Field( _target, _field ).GetValue( _target );
	}

	public static void Set( object _target, string _field, object _value )
	{
		Program.Field( _target, _field ).SetValue( _target, _value );
	}

	/// <summary>
	/// Drops back-key hooks left by earlier scenes: GameManager.OnDestroy keeps its hook when no
	/// UIManager is left or a loading screen is up.
	/// </summary>
	public static void ClearBackKeyHooks()
	{
		((System.Collections.IDictionary)typeof(CrossPlatformInputManager).GetField( "clickEvents_", BindingFlags.Static | BindingFlags.NonPublic ).GetValue( null )).Clear();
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
