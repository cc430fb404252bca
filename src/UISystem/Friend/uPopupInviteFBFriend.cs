/*
 * Runs a popup for choosing Facebook friends to invite from UserData.InviteFBFriendList, shown in
 * a two-column grid of pooled rows and optionally filtered by nickname. CurCount counts checked
 * rows against MaxCount. CheckCount and SetAddCount are public so callers can test and adjust the
 * count, and select-all rewrites it. Scrolling near the bottom requests more entries, and a
 * successful reply rebuilds the unfiltered list. Invite passes the select-all state to
 * FaceBookMgr.
 */
using UnityEngine;
using System.Collections.Generic;
using STR = Revolt3.Constants.STR;
using Revolt3;

namespace UISystem.Friend
{
	public class uPopupInviteFBFriend : SubUIBase
	{
		#region Member

		[SerializeField]
		private GameObject goAllCheck;
		[SerializeField]
		private UIInput SearchFriend;

		[SerializeField]
		private UIScrollView ScrollView;
		[SerializeField]
		private Transform Trans_Parent;

		[SerializeField]
		private UIPanel Panel_ScrollView;
		[SerializeField]
		private UIPanel Panel_ArrowBar;

		[SerializeField]
		private UILabel Label_Count;

		[SerializeField]
		private List<uInviteItem> list = new List<uInviteItem>();

		/// <summary>
		/// Maximum number of checked rows, shown as the denominator in the label.
		/// </summary>
		private int MaxCount = 50;
		private int CurCount = 0;

		/// <summary>
		/// Realtime point until which another scroll-triggered request is ignored; 0 means none has
		/// been sent.
		/// </summary>
		private float	clickTime = 0.0f;

		public static uPopupInviteFBFriend Ins = null;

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

		public override eSubUI GetUIType() { return eSubUI.SU_POPUP_INVITE_FB_FRIEND; }
		
		/// <summary>
		/// Each open clears select-all, shows the full unfiltered list and resets the count to
		/// zero.
		/// </summary>
		public override System.Collections.IEnumerator OnOpen( UIValueBase _value )
		{
			int l_Depth = GetComponentInParent<UIPanel>().depth;
			Panel_ScrollView.depth = l_Depth + 1;
			Panel_ArrowBar.depth = l_Depth + 2;

			goAllCheck.SetActive( false );
			SetList( string.Empty );

			CurCount = 0;
			Label_Count.text = STR.Select_All + string.Format( STR.FormatCount, CurCount, MaxCount );

			return base.OnOpen( _value );
		}

		#endregion


		#region Function

		/// <summary>
		/// Toggles select-all. Selecting checks only the first MaxCount shown rows: with 70 rows, rows
		/// 0 to 49 are checked and rows 50 to 69 are cleared.
		/// </summary>
		public void OnClick_AllCheck()
		{
			if( goAllCheck.activeInHierarchy )
			{
				goAllCheck.SetActive( false );
				int l_Count = list.Count;
				for( int i = 0; i < l_Count; ++i )
				{
					list[ i ].AllCheck( false );
				}

				CurCount = 0;
				Label_Count.text = STR.Select_All + string.Format( STR.FormatCount, CurCount, MaxCount );
			}
			else
			{
				goAllCheck.SetActive( true );
				int l_Count = list.Count;
				CurCount = 0;
				for( int i = 0; i < MaxCount; ++i )
				{
					if( i < l_Count && list[ i ].gameObject.activeSelf )
					{
						list[ i ].AllCheck( true );
						CurCount += 1;
					}
				}

				// Unchecks rows from index CurCount to the end. When all of the first MaxCount
				// rows are shown, these are exactly the rows after the checked ones.
				for( int i = CurCount; i < l_Count; ++i )
				{
					list[ i ].AllCheck( false );
				}

				Label_Count.text = STR.Select_All + string.Format( STR.FormatCount, CurCount, MaxCount );
			}
		}

		public void NoneAllCheck()
		{
			goAllCheck.SetActive( false );
		}

		public void OnClick_Search()
		{
			SetList( SearchFriend.value );
		}

		/// <summary>
		/// Returns false once CurCount has reached MaxCount, so no further row may be checked.
		/// </summary>
		public bool CheckCount()
		{
			if( CurCount >= MaxCount )
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Adds _count to CurCount without clamping and refreshes the label.
		/// </summary>
		public void SetAddCount( int _count  )
		{
			CurCount += _count;
			Label_Count.text = STR.Select_All + string.Format( STR.FormatCount, CurCount, MaxCount );
		}

		#endregion
 
		#region Event

		/// <summary>
		/// Sends the current select-all state with the request.
		/// </summary>
		public void OnClick_Invite()
		{
			FaceBookMgr.Ins.SendInvitingFriends( goAllCheck.activeInHierarchy, Callback_InviteFBFriendList );
		}

		/// <summary>
		/// Row l_Shown shows source entry i, so a filter matching entries 2 and 5 puts them in rows
		/// 0 and 1. A clone goes left at x -146 for even i and right at x 134 for odd i, 60 units
		/// lower per pair; i = 5 lands at (134, -120).
		/// </summary>
		private void SetList( string _Contains = "" )
		{
			int l_Count = GameManager.Instance.UserData.InviteFBFriendList.Count;

			int l_Shown = 0;
			for( int i = 0; i < l_Count; ++i )
			{
				if( _Contains.Length > 0 && !GameManager.Instance.UserData.InviteFBFriendList[ i ].ContainsNickname( _Contains ) )
				{
					continue;
				}

				if( l_Shown < list.Count )
				{
					list[ l_Shown ].Set( i );
				}
				else
				{
					Transform l_go = Instantiate( list[0] ).transform;
					l_go.parent = Trans_Parent;
					if( i % 2 == 0 )
					{
						l_go.localPosition = new Vector3( -146f, -60 * ( i / 2 ), 0 );
					}
					else
					{
						l_go.localPosition = new Vector3( 134f, -60 * ( i / 2 ), 0 );
					}
					l_go.localScale = Values.vector3One_;

					uInviteItem l_Item = l_go.GetComponent<uInviteItem>();
					l_Item.Set( i );
					list.Add( l_Item );
				}
				++l_Shown;
			}

			for( int i = l_Shown; i < list.Count; ++i )
			{
				list[ i ].Hide();
			}

			// The 10-entry threshold is checked against the full list count, not the filtered
			// count.
			if( l_Count < 10 )
			{
				ScrollView.verticalScrollBar.value = 0;
				ScrollView.enabled = false;
			}
			else
			{
				ScrollView.enabled = true;
				ScrollView.ResetPosition();
				ScrollView.UpdatePosition();
				ScrollView.RestrictWithinBounds( true );
			}
		}

		/// <summary>
		/// Past 0.9 on the scroll bar, asks for more entries at most once per 0.5 s; the overlay
		/// and throttle are set only when the request starts.
		/// </summary>
		public void ChangeScroll()
		{            
			if( ScrollView.verticalScrollBar.value > 0.9 )
			{
				if( clickTime == 0 || clickTime <= Time.realtimeSinceStartup )
				{
					if( FaceBookMgr.Ins.SendInviteFriendList( Callback_InviteFBFriendList ) )
					{
						GameManager.Instance.ShowLoading( true );
						clickTime = Time.realtimeSinceStartup + 0.5f;
					}
				}
			}
		}
		/// <summary>
		/// Success rebuilds the list with no filter, so any search text is not applied.
		/// </summary>
		private void Callback_InviteFBFriendList( NetworkManager.HttpResult _err, string _ErrorMsg = "" )
		{
			GameManager.Instance.ShowLoading( false );

			if( _err == NetworkManager.HttpResult.SUCCESS )
			{
				SetList( string.Empty );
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
