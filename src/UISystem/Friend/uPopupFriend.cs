/*
 * Runs the friends popup, a tabbed list whose rows come from one of three lists in the user data,
 * chosen by the selected tab. Set fills rows from a pool kept in list, clones the first row when
 * more are needed, and hides rows past the end. A nickname search or a Facebook friend-list
 * request shows the loading overlay and sets clickTime. clickTime blocks repeat requests for 0.5
 * seconds and also sets the delay before the result is applied. Results are applied through a
 * delayed Invoke that re-renders the current tab and hides the overlay. The static Ins points at
 * the live instance while it exists.
 */
using Revolt3;
using Boomlagoon.JSON;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using STR = Revolt3.Constants.STR;
using Revolt3.UI.Lobby;

namespace UISystem.Friend
{
    public class uPopupFriend : SubUIBase
    {
        #region Member

        [SerializeField]
        private UIScrollView ScrollView;

        [SerializeField]
        private UIPanel Panel_ScrollView;
        [SerializeField]
        private UIPanel Panel_ArrowBar;

        [SerializeField]
        private UILabel TotalCount;

        /// <summary>
        /// Tab buttons; each one's array index is registered in OnOpen and passed back to SelectTab
        /// when pressed.
        /// </summary>
        [SerializeField]
        private uTopMenuWidget[] topMenu = new uTopMenuWidget[3];

        /// <summary>
        /// Pool of row widgets: row i shows entry i of the active tab's list, and list[0] is the
        /// template cloned for extra rows, so it must hold at least one row before any clone is
        /// made.
        /// </summary>
        [SerializeField]
        private List<uItem> list = new List<uItem>();

        [SerializeField]
        private GameObject SearchBar;

        [SerializeField]
        private GameObject AllAcceptBtn;

		[SerializeField]
		private GameObject FaceBookBtn;

        [SerializeField]
        private UIInput SearchFirend;
        /// <summary>
        /// Realtime point until which new search or Facebook requests are ignored; 0 means no
        /// request has been made yet.
        /// </summary>
        private float clickTime = 0.0f;

        /// <summary>
        /// Set in Awake and cleared in OnDestroy, so it is null whenever no popup instance exists.
        /// </summary>
        public static uPopupFriend Ins = null;
		/// <summary>
		/// Slot last rendered by Set, -1 before the first render; Set compares against it to decide
		/// whether to reset the scroll position.
		/// </summary>
		private int nowSelect = -1;

		/// <summary>
		/// Holds the failed result until Invoke_OpenErrorPopup runs, because a string-based Invoke
		/// cannot pass arguments.
		/// </summary>
		private NetworkManager.HttpResult searchError;

		#endregion


		#region MonoBehaviour

		private void OnDestroy()
        {
            Ins = null;
        }

        private void Awake()
        {
            Ins = this;
        }

        #endregion


        #region SubUIBase

        public override eSubUI GetUIType() { return eSubUI.SU_POPUP_FRIEND; }
        
        /// <summary>
        /// Puts the scroll panel and arrow bar one and two depths above the parent panel so they
        /// draw over it, registers the tabs, and always opens on tab 0.
        /// </summary>
        public override IEnumerator OnOpen( UIValueBase _value )
        {
            int l_Depth = GetComponentInParent<UIPanel>().depth;
            Panel_ScrollView.depth = l_Depth + 1;
            Panel_ArrowBar.depth = l_Depth + 2;

			for ( int i = 0; i < topMenu.Length; i++ ) {
                topMenu[i].Set( i, new DelegateInt( SelectTab ) );
            }
            SelectTab( 0 );

			return base.OnOpen( _value );
        }

        /// <summary>
        /// Reopens the leaderboard, when one exists, before the base close runs.
        /// </summary>
        public override void OnBtnClose()
        {
			if( UISystem.Lobby.uLeaderboard.Ins != null )
            {
                UISystem.Lobby.uLeaderboard.Ins.OnClick_Open( );
            }

            base.OnBtnClose();
        }

        #endregion


        #region Function

        /// <summary>
        /// Deselects every row whose Slot differs from _Slot; the matching row is left as it is.
        /// </summary>
        public void OnSelectedItem( int _Slot )
        {
            for( int i = 0; i < list.Count; ++i )
            {
                if( list[ i ].Slot != _Slot )
                {
                    list[ i ].NoneSelect();
                }
            }
        }

        public void OnResetTab()
        {
            Set(nowSelect);
        }
		
        /// <summary>
        /// Activates only the tab whose index equals _index and renders it; an index outside the
        /// array deactivates every tab and renders nothing.
        /// </summary>
        private void SelectTab( int _index ) 
        {
            for( int i = 0; i < topMenu.Length; ++i )
            {
                if( i == _index ) 
                {
                    topMenu[i].SetActive( true );
                    Set( i );
                }
                else
                {
                    topMenu[i].SetActive( false );
                }
            }
        }

        private void SetFacebookBtn( bool _active )
        {
			FaceBookBtn.SetActive( _active );
		}

        /// <summary>
        /// Refreshes the rows for one tab. Example: 7 entries and 4 pooled rows reuses rows 0 to 3
        /// and clones three rows at y -220, -275 and -330. A later call with 2 entries hides rows 2
        /// to 6, so the pool never shrinks.
        /// </summary>
        private void Set( int _Slot )
        {
            int l_Count = 0;
            if( _Slot == (int)eTAB.OUT_GAME_FRIEND )
            {
                l_Count = GameManager.Instance.UserData.FriendList.Count;

                SearchBar.SetActive(false);
                AllAcceptBtn.SetActive( false );
                SetFacebookBtn( false );

                TotalCount.text = string.Format( STR.Friends_Total, GameManager.Instance.UserData.MaxInGameFriendCount.ToString( "0" ), Constants.Total_Friends_Count.ToString() );
                for( int i = 0; i < l_Count; ++i )
                {
                    if( i < list.Count )
                    {
                        list[ i ].Set( (eTAB)_Slot, i );
                    }
                    else
                    {
                        // A clone is parented to the scroll view and placed 55 units below the
                        // previous row, so a full list keeps even spacing.
                        Transform l_go = Instantiate( list[0] ).transform;
                        l_go.parent = ScrollView.transform;
                        l_go.localPosition = new Vector3( 0, -55 * i, 0 );
                        l_go.localScale = Values.vector3One_;

                        uItem l_Item = l_go.GetComponent<uItem>();
                        l_Item.Set( (eTAB)_Slot, i );
                        list.Add( l_Item );
                    }
                }
            }
            else if( _Slot == (int)eTAB.SEARCH_PLAYER )
            {
                l_Count = GameManager.Instance.UserData.SearchFriendList.Count;

                SearchBar.SetActive( true );
                AllAcceptBtn.SetActive( false );

                // The Facebook button shows only when the search has no results.
                if( l_Count == 0)
                {
                    SetFacebookBtn( true );
                }
                else
                {
                    SetFacebookBtn( false );
                }

                TotalCount.text = string.Format( STR.Friends_Total, GameManager.Instance.UserData.MaxInGameFriendCount.ToString( "0" ), Constants.Total_Friends_Count.ToString() );
                for( int i = 0; i < l_Count; ++i )
                {
                    if( i < list.Count )
                    {
                        list[ i ].Set( (eTAB)_Slot, i );
                    }
                    else
                    {
                        Transform l_go = Instantiate( list[0] ).transform;
                        l_go.parent = ScrollView.transform;
                        l_go.localPosition = new Vector3( 0, -55 * i, 0 );
                        l_go.localScale = Values.vector3One_;

                        uItem l_Item = l_go.GetComponent<uItem>();
                        l_Item.Set( (eTAB)_Slot, i );
                        list.Add( l_Item );
                    }
                }
            }
            else
            {
                // Any slot other than the two named tabs falls through to the pending-request
                // list.
                l_Count = GameManager.Instance.UserData.WaitInvateFriendList.Count;

                SearchBar.SetActive(false);
                AllAcceptBtn.SetActive( true );
                SetFacebookBtn( false );

                // This tab's total shows how many requests are pending rather than the friend
                // maximum.
                TotalCount.text = string.Format( STR.Friends_TotalAcceptRequest, l_Count.ToString( "0" ), Constants.Total_Friends_Count.ToString() );
                for( int i = 0; i < l_Count; ++i )
                {
                    if( i < list.Count )
                    {
                        list[ i ].Set( (eTAB)_Slot, i );
                    }
                    else
                    {
                        Transform l_go = Instantiate( list[0] ).transform;
                        l_go.parent = ScrollView.transform;
                        l_go.localPosition = new Vector3( 0, -55 * i, 0 );
                        l_go.localScale = Values.vector3One_;

                        uItem l_Item = l_go.GetComponent<uItem>();
                        l_Item.Set( (eTAB)_Slot, i );
                        list.Add( l_Item );
                    }
                }
            }

            // Rows left over from a longer earlier list are hidden, not destroyed.
            for( int i = l_Count; i < list.Count; ++i )
            {
                list[ i ].Hide();
            }


            // With fewer than 5 rows, the bar is reset to the top and dragging is turned off.
            if( l_Count < 5 )
            {
                ScrollView.verticalScrollBar.value = 0;
                ScrollView.enabled = false;
            }
            else
            {
                ScrollView.enabled = true;
                // Switching to another tab scrolls back to the top; re-rendering the same tab
                // keeps the current position and only clamps it within bounds.
                if( nowSelect != _Slot )
                {
                    ScrollView.ResetPosition();
                    ScrollView.UpdatePosition();
                    ScrollView.RestrictWithinBounds( true );
                }
                else
                {
                    ScrollView.RestrictWithinBounds( true );
                }
            }

            // Updated last so that the comparison above still sees the previous tab.
            nowSelect = _Slot;
        }

        #endregion


        #region Event
        
        /// <summary>
        /// An empty nickname clears the old results and re-renders the search tab without sending a
        /// request.
        /// </summary>
        public void OnClick_SearchFriend()
		{
            string l_Nick = SearchFirend.value;
            if( l_Nick.Length <= 0 )
            {
                GameManager.Instance.UserData.SearchFriendList.Clear();
                SelectTab( (int)eTAB.SEARCH_PLAYER );
                return;
            }


            // A second click within 0.5 seconds of the last request is dropped.
            if( clickTime != 0 && clickTime > Time.realtimeSinceStartup )
            {
                return;
            }

            GameManager.Instance.ShowLoading( true );
			clickTime = Time.realtimeSinceStartup + 0.5f;

            NetworkManager.Instance.SendFriendSearch( l_Nick, Callback_FriendSearch );
        }

        /// <summary>
        /// On success, parses the JSON into user data, then waits out the rest of the 0.5 s window,
        /// with a floor of 0.1 s. Example: a reply at 0.2 s waits 0.3 s, and a reply at 0.7 s gives
        /// -0.2, which is raised to 0.1. A failure uses the same delay before the error popup.
        /// </summary>
        private void Callback_FriendSearch( NetworkManager.HttpResult _err, JSONObject _json )
        {
            if ( _err == NetworkManager.HttpResult.SUCCESS)
            {
                GameManager.Instance.UserData.FromJsonObjectFriendSearch( _json );

				float l_Delay = clickTime - Time.realtimeSinceStartup;
				if( l_Delay < 0.1f ) l_Delay = 0.1f;

				// Invoke finds its target by name, so renaming Invoke_SetFriendList breaks this
				// call without a compile error.
				Invoke( "Invoke_SetFriendList", l_Delay );
            }
            else
            {
				searchError = _err;
				float l_Delay = clickTime - Time.realtimeSinceStartup;
				if( l_Delay < 0.1f ) l_Delay = 0.1f;

					Invoke( "Invoke_OpenErrorPopup", l_Delay );
            }
        }

        /// <summary>
        /// Re-renders whichever tab is current, not always the search tab, then hides the loading
        /// overlay.
        /// </summary>
        private void Invoke_SetFriendList()
        {
            Set( nowSelect );
            GameManager.Instance.ShowLoading( false );
        }

		private void Invoke_OpenErrorPopup()
		{
			GameManager.Instance.ShowLoading( false );

			UIManager.OpenErrorPopup( searchError, null );
		}

		/// <summary>
		/// A failure hides the overlay at once and shows _ErrorMsg when it is non-empty, or the
		/// standard popup for _err otherwise.
		/// </summary>
		private void Callback_FBFriendList( NetworkManager.HttpResult _err, string _ErrorMsg = "" )
        {
			if( _err == NetworkManager.HttpResult.SUCCESS )
            {
				float l_Delay = clickTime - Time.realtimeSinceStartup;
                if( l_Delay < 0.1f ) l_Delay = 0.1f;
                Invoke( "Invoke_SetFriendList", l_Delay );
            }
            else
            {
                GameManager.Instance.ShowLoading( false );
                if( _ErrorMsg.Length > 0 )
                {
                    UIManager.OpenPopup( STR.Error, _ErrorMsg, null );
                }
                else
                {
                    UIManager.OpenErrorPopup( _err, null );
                }
            }
        }

        /// <summary>
        /// When the scroll bar passes 0.9 on the friend tab and the throttle has expired, asks
        /// FaceBookMgr for more friends. The overlay and throttle are set only when GetFriendList
        /// returns true.
        /// </summary>
        public void ChangeScroll()
        {            
			if( ScrollView.verticalScrollBar.value > 0.9 )
			{
				if (nowSelect == (int)eTAB.OUT_GAME_FRIEND)
				{

					if (clickTime == 0 || clickTime <= Time.realtimeSinceStartup)
					{
						if (FaceBookMgr.Ins != null && FaceBookMgr.Ins.GetFriendList(Callback_FBFriendList))
						{
							GameManager.Instance.ShowLoading( true );
							clickTime = Time.realtimeSinceStartup + 0.5f;
						}
					}
				}
			}

        }

        /// <summary>
        /// When SendInviteFriendList returns false, hides the overlay and opens the invite popup
        /// right away; otherwise the callback opens it.
        /// </summary>
        public void OnClick_InviteFaceBookList()
        {
            if( FaceBookMgr.Ins != null )
            {
                GameManager.Instance.ShowLoading( true );
                if( FaceBookMgr.Ins.SendInviteFriendList( Callback_InviteFBFriendList ) == false )
                {
                    GameManager.Instance.ShowLoading( false );
                    UIManager.Instance.OpenSubUI( eSubUI.SU_POPUP_INVITE_FB_FRIEND, null );
                }
            }
        }

        /// <summary>
        /// The invite popup opens only on success; a failure shows the error message or the
        /// standard popup.
        /// </summary>
        private void Callback_InviteFBFriendList( NetworkManager.HttpResult _err, string _ErrorMsg = "" )
        {
			GameManager.Instance.ShowLoading( false );

            if( _err == NetworkManager.HttpResult.SUCCESS )
            {
                UIManager.Instance.OpenSubUI( eSubUI.SU_POPUP_INVITE_FB_FRIEND, null );
            }
            else
            {
                if( _ErrorMsg.Length > 0 )
                {
                    UIManager.OpenPopup( STR.Error, _ErrorMsg, null );
                }
                else
                {
                    UIManager.OpenErrorPopup( _err, null );
                }
            }
        }

		#endregion
	}
}
