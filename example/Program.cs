using System;
using System.Globalization;
using System.IO;
using System.Linq;
using AssetBundles;
using Revolt3;
using Revolt3.Cameras;
using Revolt3.User;
using UISystem;
using UnityEngine;

/// <summary>
/// Does the engine's part: lays out the download folder, starts the game server stand-in, builds the
/// start scene and runs its frames until the game quits or the frame budget is spent.
/// </summary>
public static class Program
{
	const int FrameCount = 300;
	const float FrameTime = 1f / 30f;

	public static void Main(string[] _args)
	{
		if (CultureInfo.CurrentCulture.Name.Length == 0)
			CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("en-GB");
		AssetBundleManager.BaseDownloadingURL = Cdn.BuildDatabase(Path.Combine(AppContext.BaseDirectory, "data", "SqliteData.sql"));

		GameServer.Server l_Server = new GameServer.Server();
		string l_Url = l_Server.Start();
		Debug.Log("Game server stand-in at " + l_Url);
		BuildScene(l_Url);

		int l_Frame = 0;
		while (l_Frame < FrameCount && !Application.quitRequested)
		{
			Frames.Step(FrameTime);
			++l_Frame;
		}
		Debug.Log("Stopped after " + l_Frame + " frames; connected to the server: " + NetworkManager.Instance.IsConnected + ", player " + Data.Instance.MyID);
		l_Server.Stop();
	}

	/// <summary>
	/// The start scene's objects: user data, NetworkManager on "device-1" at the server, UIManager
	/// given one object per screen class the game holds (and the extra screen classes), the
	/// managers, then GameManager.
	/// </summary>
	public static GameManager BuildScene(string _url, params Type[] _extraScreens)
	{
		GameObject l_UserData = new GameObject("UserData");
		l_UserData.tag = Constants.Tag.UserData;
		l_UserData.AddComponent<Data>();

		NetworkManager l_Network = new GameObject("NetworkManager").AddComponent<NetworkManager>();
		l_Network.m_ServerUrl = _url;
		l_Network.m_DeviceID = "device-1";

		GameObject l_UI = new GameObject("UIManager");
		l_UI.SetActive(false);
		UIManager l_Manager = l_UI.AddComponent<UIManager>();
		foreach (Type l_Type in typeof(UIManager).Assembly.GetTypes().Where(t => !t.IsAbstract && (t.IsSubclassOf(typeof(SubUIBase)) || t.IsSubclassOf(typeof(MainUIBase)))).Concat(_extraScreens))
		{
			GameObject l_Screen = new GameObject(l_Type.Name);
			l_Screen.SetActive(false);
			l_Screen.AddComponent(l_Type);
			l_Manager.screens_.Add(l_Screen);
		}
		l_UI.SetActive(true);
		new GameObject("ExitMenu").AddComponent<uExitMenu>();
		new GameObject("Wating").AddComponent<uWating>();

		new GameObject("LobbyManager").AddComponent<LobbyManager>();
		new GameObject("CameraManager").AddComponent<CameraManager>();
		new GameObject("ReplayMgr").AddComponent<ReplayMgr>();
		new GameObject("ResourceManager").AddComponent<ResourceManager>();
		new GameObject("FaceBookMgr").AddComponent<FaceBookMgr>();
		return new GameObject("GameManager").AddComponent<GameManager>();
	}
}
