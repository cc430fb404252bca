/*
 * Exercises UIManager's sub-UI stack and its back-key routing with test screens. Prefab makes an
 * inactive object carrying one component, optionally configured; Manager fills screens_ while its
 * object is inactive and activates it afterwards, so the screens are in place when the manager's
 * Awake runs. TestSub reports a chosen type and whether it hides the screen under it, and TestMain
 * counts escape presses.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Revolt3;
using Revolt3.Library.Input;
using UISystem;
using UnityEngine;
using Xunit;

public class UIManagerTests
{
	public class TestSub : SubUIBase
	{
		public eSubUI type_;
		public bool hide_;

		public override eSubUI GetUIType() { return type_; }
		public override bool IsHideParentUI() { return hide_; }
		public override IEnumerator OnOpen( UIValueBase _value ) { yield return null; }
	}

	public class TestMain : MainUIBase
	{
		public int escapes_;

		public override eMainUI GetUIType() { return eMainUI.MU_LOBBY; }
		public override void OnKeyEscape() { ++escapes_; }
	}

	public static GameObject Prefab<T>( Action<T> _set = null ) where T : Component
	{
		GameObject go = new GameObject( typeof(T).Name );
		// Inactive, so Awake does not run on the template object.
		go.SetActive( false );
		T component = go.AddComponent<T>();
		_set?.Invoke( component );
		return go;
	}

	public static UIManager Manager( params GameObject[] _screens )
	{
		GameObject go = new GameObject( "UIManager" );
		go.SetActive( false );
		UIManager manager = go.AddComponent<UIManager>();
		manager.screens_.AddRange( _screens );
		go.SetActive( true );
		return manager;
	}

	static GameObject Sub( eSubUI _type, bool _hide )
	{
		return Prefab<TestSub>( s => { s.type_ = _type; s.hide_ = _hide; } );
	}

	[Fact]
	public void SubUIStackHidesRestoresAndChains()
	{
		Frames.Reset();
		UIManager ui = Manager( Sub( eSubUI.SU_POPUP_OPTION, false ), Sub( eSubUI.SU_POPUP_MODE_IGP, true ), Prefab<uMsgBox_Ok>() );
		StringWriter log = new StringWriter();
		TextWriter stdout = Console.Out;
		// Console output is captured because opening a screen that is not registered only logs its
		// name; stdout is restored in finally even if the call throws.
		Console.SetOut( log );
		try
		{
			ui.OpenSubUI( eSubUI.SU_POPUP_FRIEND );
		}
		finally
		{
			Console.SetOut( stdout );
		}
		Assert.Contains( "SU_POPUP_FRIEND", log.ToString() );
		Assert.Equal( eSubUI.None, ui.GetCurSubUIType() );

		ui.OpenSubUI( eSubUI.SU_POPUP_OPTION );
		SubUIBase option = ui.GetCurSubUI();
		// CloseSubUI returns false here, before any frame has run for the newly opened option
		// popup.
		Assert.False( ui.CloseSubUI( 1, null ) );
		Frames.Step( 0.1f );
		// The IGP screen hides its parent, so the option popup is deactivated but stays on the
		// stack.
		ui.OpenSubUI( eSubUI.SU_POPUP_MODE_IGP );
		Assert.False( option.gameObject.activeSelf );
		Assert.Same( option, ui.FindSubUI( eSubUI.SU_POPUP_OPTION ) );
		Frames.Step( 0.1f );

		// Closing one level can also open a new screen: IGP is removed, the option popup shows
		// again and an OK box opens on top.
		Assert.True( ui.CloseSubUI( 1, new OpenSubUIValue( eSubUI.SU_MSGBOX_OK, new uMsgBox_Ok.Value( "T", "M" ) ) ) );
		Assert.True( option.gameObject.activeSelf );
		Assert.Null( ui.FindSubUI( eSubUI.SU_POPUP_MODE_IGP ) );
		Assert.Equal( eSubUI.SU_MSGBOX_OK, ui.GetCurSubUIType() );

		bool called = false;
		// The error box shows "Error" and the result's name, and the callback fires on OK.
		UIManager.OpenErrorPopup( NetworkManager.HttpResult.FAIL, () => called = true );
		Assert.Equal( new[] { "Error", "FAIL" }, ui.GetCurSubUI().GetComponentsInChildren<UILabel>( true ).Select( l => l.text ) );
		((uMsgBox_Ok)ui.GetCurSubUI()).OnClick_Ok();
		Assert.True( called );
		// Closing two levels empties the stack and destroys the option popup.
		Assert.True( ui.CloseSubUI( 2, null ) );
		Assert.Equal( eSubUI.None, ui.GetCurSubUIType() );
		Assert.False( option );
	}

	[Fact]
	public void BackKeyGoesToExitMenuSpinnerSubThenMainUI()
	{
		Frames.Reset();
		// Back-key hooks left by earlier scenes are cleared so that only this manager handles
		// cancel.
		Scene.ClearBackKeyHooks();
		System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo( "en-GB" );
		new GameObject( "UserData" ) { tag = Constants.Tag.UserData }.AddComponent<Revolt3.User.Data>();
		new GameObject( "GameManager" ).AddComponent<GameManager>();
		UIManager ui = Manager( Prefab<TestMain>(), Sub( eSubUI.SU_POPUP_OPTION, false ) );
		uExitMenu exit = new GameObject( "ExitMenu" ).AddComponent<uExitMenu>();
		new GameObject( "Wating" ).AddComponent<uWating>();
		Frames.Step( 0.1f );
		ui.OpenMainUI( eMainUI.MU_LOBBY );
		TestMain main = (TestMain)ui.GetCurMainUI();
		// Each press sets the cancel button down and steps one frame.
		Action back = () => { CrossPlatformInputManager.SetButtonDown( Constants.Input.Cancel ); Frames.Step( 0.1f ); };

		// With no sub UI open, the main UI receives the escape.
		back();
		Assert.Equal( 1, main.escapes_ );
		ui.OpenSubUI( eSubUI.SU_POPUP_OPTION );
		Frames.Step( 0.1f );
		// An open sub UI takes the press and closes, and the main UI is not told.
		back();
		Assert.Equal( (eSubUI.None, 1), (ui.GetCurSubUIType(), main.escapes_) );
		// While the spinner shows, back opens the exit menu; the next back closes it, leaving the
		// spinner up and the main UI untouched.
		GameManager.Instance.ShowLoading( true );
		back();
		Assert.True( exit.activeSelf );
		back();
		Assert.Equal( (false, true, 1), (exit.activeSelf, uWating.Instance.activeSelf, main.escapes_) );
	}
}
