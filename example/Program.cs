using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using AssetBundles;
using MyData.Data;
using Revolt3;
using Revolt3.Cameras;
using Revolt3.UI.Multi;
using Revolt3.User;
using UISystem;
using UISystem.Friend;
using UISystem.Mode;
using UnityEngine;

/// <summary>
/// Does the engine's part: lays out the CDN and patches an empty download folder from it, starts the
/// game server stand-in, builds the start scene and runs its frames until the game quits or the
/// frame budget is spent.
/// </summary>
public static class Program
{
	const int FrameCount = 300;
	const float FrameTime = 1f / 30f;

	public static void Main(string[] _args)
	{
		if (CultureInfo.CurrentCulture.Name.Length == 0)
			CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("en-GB");
		AssetBundleManager.BaseDownloadingURL = Directory.CreateTempSubdirectory("downloads_").FullName;
		Patch(PatchScene(Cdn.Build(Path.Combine(AppContext.BaseDirectory, "data"))));
		Debug.Log("Database: string 2 reads \"" + DataManager.GetRV3_StringTable(2).Desc + "\"");
		Frames.Reset();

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
	/// The patch scene: a NetworkManager that is only asked whether the build is live, and
	/// PatchManager given the CDN folder's file:// URL.
	/// </summary>
	public static PatchManager PatchScene(string _cdnFolder, bool _live = false)
	{
		NetworkManager l_Network = new GameObject("NetworkManager").AddComponent<NetworkManager>();
		l_Network.enabled = false;
		l_Network.m_IsLive = _live;
		GameObject l_Object = new GameObject("PatchManager");
		l_Object.SetActive(false);
		PatchManager l_Patch = l_Object.AddComponent<PatchManager>();
		Field(l_Patch, "PatchUrl").SetValue(l_Patch, "file://" + _cdnFolder);
		l_Object.SetActive(true);
		return l_Patch;
	}

	/// <summary>
	/// Runs the patch as the title screen does: the version check, on Success (or Success2) the
	/// download list, then the download; prints each answer and returns them.
	/// </summary>
	public static List<string> Patch(PatchManager _patch)
	{
		List<string> l_Lines = new List<string>();
		bool l_Done = false;
		Action<string, bool> l_Answer = (_line, _end) => { Debug.Log("Patch " + _line); l_Lines.Add(_line); l_Done |= _end; };
		Func<string, string> l_Error = _err => string.IsNullOrEmpty(_err) ? "" : " (" + _err + ")";
		_patch.StarPatch(
			(_code, _err) =>
			{
				bool l_Go = _code == StatusCode.Success || _code == StatusCode.Success2;
				l_Answer("check: " + _code + l_Error(_err), !l_Go);
				if (l_Go)
					_patch.StartCoroutine(_patch.CreateDownLoadList());
			},
			(_code, _count, _size, _err) =>
			{
				l_Answer("list: " + _code + ", " + _count + " files, " + _size + " bytes" + l_Error(_err), _code != StatusCode.Success);
				if (_code == StatusCode.Success)
					_patch.StartDownload();
			},
			(_code, _count, _total, _current, _size, _err) => l_Answer("download: " + _code + ", " + _count + "/" + _total + " files, " + _current + "/" + _size + " bytes" + l_Error(_err), _code != StatusCode.Success),
			() => l_Answer("complete", true));
		for (int i = 0; i < 100 && !l_Done; ++i)
			Frames.Step(FrameTime);
		return l_Lines;
	}

	/// <summary>
	/// The start scene's objects: user data, NetworkManager on "device-1" at the server, UIManager
	/// on the UI root's panel, given one object per screen class the game holds (and the extra
	/// screen classes) with the pooled lists' first rows and the row prefabs, the managers, then
	/// GameManager.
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
		l_UI.AddComponent<UIPanel>();
		UIManager l_Manager = l_UI.AddComponent<UIManager>();
		foreach (Type l_Type in typeof(UIManager).Assembly.GetTypes().Where(t => !t.IsAbstract && (t.IsSubclassOf(typeof(SubUIBase)) || t.IsSubclassOf(typeof(MainUIBase)))).Concat(_extraScreens))
		{
			GameObject l_Screen = new GameObject(l_Type.Name);
			l_Screen.SetActive(false);
			l_Screen.AddComponent(l_Type);
			l_Manager.screens_.Add(l_Screen);
		}
		FirstRow<uItem>(Screen<uPopupFriend>(l_Manager), "ScrollView");
		FirstRow<uInviteItem>(Screen<uPopupInviteFBFriend>(l_Manager), "Trans_Parent");
		RowPrefab<RewardSeasonItem>(Screen<uMultiSeasonRewardMain>(l_Manager), "Prefab");
		RowPrefab<uRewardItem>(Screen<uPopupMode_Rewards>(l_Manager), "prefab_");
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

	/// <summary>
	/// A pooled list's first row, under the rows' parent in the window's screen.
	/// </summary>
	static void FirstRow<TRow>(Component _window, string _parent) where TRow : Component
	{
		GameObject l_Row = new GameObject("Item");
		l_Row.transform.parent = ((Component)Field(_window, _parent).GetValue(_window)).transform;
		((List<TRow>)Field(_window, "list").GetValue(_window)).Add(l_Row.AddComponent<TRow>());
	}

	/// <summary>
	/// A row prefab carrying its script, set in the window's screen.
	/// </summary>
	static void RowPrefab<TRow>(Component _window, string _field) where TRow : Component
	{
		GameObject l_Row = new GameObject(typeof(TRow).Name);
		l_Row.SetActive(false);
		l_Row.AddComponent<TRow>();
		Field(_window, _field).SetValue(_window, l_Row);
	}

	/// <summary>
	/// The screen object of a screen class that UIManager was given.
	/// </summary>
	public static T Screen<T>(UIManager _manager) where T : Component
	{
		return _manager.screens_.Select(s => s.GetComponent<T>()).First(w => w != null);
	}

	/// <summary>
	/// A serialized field, public or not, as the scene wires it.
	/// </summary>
	public static FieldInfo Field(object _target, string _name)
	{
		return _target.GetType().GetField(_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
	}
}
