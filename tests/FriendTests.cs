/*
 * Drives the friend popup and the Facebook invite picker through a booted scene, stepping frames
 * by hand so that server and Facebook replies land at known times. Open requests the friend list,
 * lets the reply land, then opens the popup and steps once more so that it has started. Rows,
 * Names and Buttons read back the open sub UI's visible rows, their label texts and three toggled
 * buttons, while Get reaches a widget's named members.
 */
using System.Linq;
using Facebook.Unity;
using Revolt3;
using Revolt3.User;
using UISystem;
using UISystem.Friend;
using UISystem.Lobby;
using UnityEngine;
using Xunit;
using static Scene;

public class FriendTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so every test boots its own scene.
	/// </summary>
	readonly GameManager game_ = Scene.Boot();

	static TRow[] Rows<TRow>() where TRow : Component
	{
		return UIManager.Instance.GetCurSubUI().GetComponentsInChildren<TRow>( false );
	}

	static string[] Names<TRow>() where TRow : Component
	{
		return Rows<TRow>().Select( r => r.gameObject.GetComponentInChildren<UILabel>().text ).ToArray();
	}

	static (bool, bool, bool) Buttons( uPopupFriend _w )
	{
		return (Get<GameObject>( _w, "SearchBar" ).activeSelf, Get<GameObject>( _w, "AllAcceptBtn" ).activeSelf, Get<GameObject>( _w, "FaceBookBtn" ).activeSelf);
	}

	uPopupFriend Open()
	{
		game_.SendFriendList();
		Frames.Step( 0.1f );
		UIManager.Instance.OpenSubUI( eSubUI.SU_POPUP_FRIEND, null );
		Frames.Step( 0.1f );
		return uPopupFriend.Ins;
	}

	[Fact]
	public void TabsFillPooledRowsFromTheUserData()
	{
		uPopupFriend w = Open();
		uTopMenuWidget[] tabs = Get<uTopMenuWidget[]>( w, "topMenu" );

		Assert.Equal( new[] { "Comet", "Drift" }, Names<uItem>() );
		Assert.Equal( -55f, Rows<uItem>()[1].transform.localPosition.y );
		Assert.Equal( ("Friends 2/50", (false, false, false), false), (Get<UILabel>( w, "TotalCount" ).text, Buttons( w ), Get<UIScrollView>( w, "ScrollView" ).enabled) );
		Assert.Equal( (1, 2), (Get<UIPanel>( w, "Panel_ScrollView" ).depth, Get<UIPanel>( w, "Panel_ArrowBar" ).depth) );

		tabs[2].OnClick();
		Assert.Equal( new[] { "Echo" }, Names<uItem>() );
		// Two rows exist although only one shows: a pooled row is hidden rather than destroyed
		// when the list shrinks.
		Assert.Equal( ("Requests 1/50", (false, true, false), 2), (Get<UILabel>( w, "TotalCount" ).text, Buttons( w ), w.GetComponentsInChildren<uItem>( true ).Length) );

		tabs[1].OnClick();
		Assert.Empty( Rows<uItem>() );
		Assert.Equal( ("Friends 2/50", (true, false, true)), (Get<UILabel>( w, "TotalCount" ).text, Buttons( w )) );
	}

	[Fact]
	public void SearchAsksTheServerOncePerHalfSecondAndShowsTheReplyNoSoonerThanThat()
	{
		uPopupFriend w = Open();
		UIInput box = Get<UIInput>( w, "SearchFirend" );
		Get<uTopMenuWidget[]>( w, "topMenu" )[1].OnClick();

		// Only the first query, DRI, reaches the server, because the second click 0.1 later falls
		// within the half second and is ignored; its reply is absent at 0.4, shows at 0.55, and
		// matches Drift despite the case.
		box.value = "DRI";
		w.OnClick_SearchFriend();
		box.value = "com";
		Frames.Step( 0.1f );
		w.OnClick_SearchFriend();
		Frames.Step( 0.3f );
		Assert.Empty( Rows<uItem>() );
		Assert.True( uWating.Instance.activeSelf );
		Frames.Step( 0.15f );
		Assert.Equal( new[] { "Drift" }, Names<uItem>() );
		Assert.Equal( ((true, false, false), false), (Buttons( w ), uWating.Instance.activeSelf) );

		// A click after the half second has passed sends the current text, com, and its reply
		// shows Comet.
		w.OnClick_SearchFriend();
		Frames.Step( 0.1f );
		Frames.Step( 0.5f );
		Assert.Equal( new[] { "Comet" }, Names<uItem>() );
	}

	[Fact]
	public void EmptySearchClearsTheResultsAndAFailedOneOpensTheErrorPopup()
	{
		uPopupFriend w = Open();
		UIInput box = Get<UIInput>( w, "SearchFirend" );
		box.value = "dri";
		w.OnClick_SearchFriend();
		Frames.Step( 0.1f );
		Frames.Step( 0.5f );

		box.value = "";
		// An empty query clears the results at once, without asking the server or showing uWating.
		w.OnClick_SearchFriend();
		Assert.Equal( (0, (true, false, true), false), (game_.UserData.SearchFriendList.Count, Buttons( w ), uWating.Instance.activeSelf) );
		Assert.Empty( Rows<uItem>() );

		Frames.Step( 0.5f );
		// Pointing at a closed local port makes the request fail: uWating stays up until the
		// failure arrives, then an OK message box replaces the popup.
		NetworkManager.Instance.m_ServerUrl = "http://127.0.0.1:1";
		box.value = "dri";
		w.OnClick_SearchFriend();
		Frames.Step( 0.6f );
		Assert.Equal( (eSubUI.SU_POPUP_FRIEND, true), (UIManager.Instance.GetCurSubUIType(), uWating.Instance.activeSelf) );
		Frames.Step( 0.15f );
		Assert.Equal( (eSubUI.SU_MSGBOX_OK, false), (UIManager.Instance.GetCurSubUIType(), uWating.Instance.activeSelf) );
	}

	[Fact]
	public void NearTheBottomMoreFacebookFriendsComeAndTheInviteButtonOpensThePicker()
	{
		uPopupFriend w = Open();
		w.OnClick_InviteFaceBookList();
		Assert.Equal( eSubUI.SU_POPUP_INVITE_FB_FRIEND, UIManager.Instance.GetCurSubUIType() );
		Frames.Step( 0.1f );
		UIManager.Instance.CloseSubUI();
		Frames.Step( 0.1f );

		FB.IsLoggedIn = true;
		UIScrollView view = Get<UIScrollView>( w, "ScrollView" );
		view.verticalScrollBar.value = 0.95f;
		// The second call while a page is loading adds no request: after one page the friend list
		// holds 7, but rows are drawn only once the reply has fully landed.
		w.ChangeScroll();
		w.ChangeScroll();
		Frames.Step( 0.15f );
		Assert.Equal( (7, 2, true), (game_.UserData.FriendList.Count, Rows<uItem>().Length, uWating.Instance.activeSelf) );
		Frames.Step( 0.4f );
		// The scroll bar keeps its 0.95 position, and the seventh row sits at six times -55.
		Assert.Equal( (7, true, 0.95f, false), (Rows<uItem>().Length, view.enabled, view.verticalScrollBar.value, uWating.Instance.activeSelf) );
		Assert.Equal( new Vector3( 0, -330, 0 ), Rows<uItem>()[6].transform.localPosition );

		w.ChangeScroll();
		Frames.Step( 0.15f );
		Frames.Step( 0.4f );
		Assert.Equal( "Fay Grant", Names<uItem>().Last() );
		w.ChangeScroll();
		Assert.False( uWating.Instance.activeSelf );

		w.OnClick_InviteFaceBookList();
		Frames.Step( 0.1f );
		Assert.Equal( new[] { "Gus Hale", "Ivy Jones", "Jon Kerr", "Kim Lowe", "Leo Mann" }, Names<uInviteItem>() );
		UIManager.Instance.CloseSubUI();
		Frames.Step( 0.1f );
		// With the Facebook manager gone, the invite button does nothing: no uWating and no new
		// sub UI.
		Object.Destroy( FaceBookMgr.Ins.gameObject );
		w.OnClick_InviteFaceBookList();
		Assert.Equal( (false, eSubUI.SU_POPUP_FRIEND), (uWating.Instance.activeSelf, UIManager.Instance.GetCurSubUIType()) );

		GameObject board = Get<GameObject>( new GameObject( "Leaderboard" ).AddComponent<uLeaderboard>(), "gameObj_" );
		board.SetActive( false );
		// Closing the popup reactivates the leaderboard's hidden object and leaves no sub UI open.
		w.OnBtnClose();
		Frames.Step( 0.1f );
		Assert.Equal( (true, eSubUI.None), (board.activeSelf, UIManager.Instance.GetCurSubUIType()) );
	}

	[Fact]
	public void PickerFiltersByNicknameInvitesTheChosenAndLoadsMoreNearTheBottom()
	{
		FB.IsLoggedIn = true;
		Open().OnClick_InviteFaceBookList();
		Frames.Step( 0.1f );
		uPopupInviteFBFriend p = uPopupInviteFBFriend.Ins;
		Assert.Equal( (new Vector3( 134, 0, 0 ), new Vector3( -146, -60, 0 )), (Rows<uInviteItem>()[1].transform.localPosition, Rows<uInviteItem>()[2].transform.localPosition) );

		// The filter matches nicknames containing j in either case, which leaves Ivy Jones and Jon
		// Kerr.
		Get<UIInput>( p, "SearchFriend" ).value = "j";
		p.OnClick_Search();
		Assert.Equal( new[] { "Ivy Jones", "Jon Kerr" }, Names<uInviteItem>() );
		Rows<uInviteItem>()[1].OnClick();
		Assert.Equal( "Select all 1/50", Get<UILabel>( p, "Label_Count" ).text );

		// Inviting removes the chosen friend and clears the filter, so the remaining four show.
		p.OnClick_Invite();
		Frames.Step( 0.1f );
		Assert.Equal( new[] { "Gus Hale", "Ivy Jones", "Kim Lowe", "Leo Mann" }, Names<uInviteItem>() );

		Get<UIScrollView>( p, "ScrollView" ).verticalScrollBar.value = 0.95f;
		p.ChangeScroll();
		Assert.True( uWating.Instance.activeSelf );
		Frames.Step( 0.1f );
		Assert.Equal( ("Mia Nash", false), (Names<uInviteItem>().Last(), uWating.Instance.activeSelf) );
	}

	[Fact]
	public void SelectAllChecksTheFirstFiftyAndClearsTheRest()
	{
		for( int i = 0; i < 60; ++i )
		{
			game_.UserData.InviteFBFriendList.Add( new Data.InviteFBFriend { id = "invite-" + i, nickname = "Racer " + i } );
		}
		UIManager.Instance.OpenSubUI( eSubUI.SU_POPUP_INVITE_FB_FRIEND, null );
		Frames.Step( 0.1f );
		uPopupInviteFBFriend p = uPopupInviteFBFriend.Ins;
		uInviteItem[] rows = Rows<uInviteItem>();
		System.Func<string> checks = () => string.Concat( game_.UserData.InviteFBFriendList.Select( f => f.check ? "1" : "0" ) );

		p.OnClick_AllCheck();
		// All check stops at 50, and clicking row 55 beyond that cap leaves it unchecked;
		// CheckCount returns false at the cap and true below it.
		rows[55].OnClick();
		Assert.Equal( (new string( '1', 50 ) + new string( '0', 10 ), false, "Select all 50/50"), (checks(), p.CheckCount(), Get<UILabel>( p, "Label_Count" ).text) );

		rows[0].OnClick();
		Assert.Equal( (false, true, "Select all 49/50"), (Get<GameObject>( p, "goAllCheck" ).activeSelf, p.CheckCount(), Get<UILabel>( p, "Label_Count" ).text) );
		p.OnClick_AllCheck();
		p.OnClick_AllCheck();
		Assert.Equal( (new string( '0', 60 ), "Select all 0/50"), (checks(), Get<UILabel>( p, "Label_Count" ).text) );

		Get<UIInput>( p, "SearchFriend" ).value = "Racer 5";
		p.OnClick_Search();
		// With the filter on, All check covers only the 11 shown matches, Racer 5 and Racer 50 to
		// 59, at indexes 5 and 50 to 59.
		p.OnClick_AllCheck();
		Assert.Equal( (new string( '0', 5 ) + "1" + new string( '0', 44 ) + new string( '1', 10 ), "Select all 11/50"), (checks(), Get<UILabel>( p, "Label_Count" ).text) );
	}
}
