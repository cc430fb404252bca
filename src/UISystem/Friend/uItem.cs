/*
 * Fills a row from the user data list that belongs to the given tab: FriendList for
 * OUT_GAME_FRIEND, SearchFriendList for SEARCH_PLAYER, and WaitInvateFriendList for any other tab.
 * Set clears the row's selection mark, and a click sets the mark and passes Slot to the friend
 * popup.
 */
using System.Collections.Generic;
using Revolt3;
using Revolt3.User;
using UnityEngine;

namespace UISystem.Friend
{
	/// <summary>
	/// One pooled row of the friends window, showing the entry at Slot of the tab's list.
	/// </summary>
	public class uItem : MonoBehaviour
	{
		[SerializeField] private UILabel labNickname_;
		[SerializeField] private GameObject objSelect_;

		public int Slot { get; private set; }

		public void Set(eTAB _tab, int _index)
		{
			Data l_Data = GameManager.Instance.UserData;
			List<Data.Friend> l_List = _tab == eTAB.OUT_GAME_FRIEND ? l_Data.FriendList : _tab == eTAB.SEARCH_PLAYER ? l_Data.SearchFriendList : l_Data.WaitInvateFriendList;

			Slot = _index;
			labNickname_.text = l_List[_index].DescInfo_.nickname;
			NoneSelect();
			gameObject.SetActive(true);
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}

		public void NoneSelect()
		{
			objSelect_.SetActive(false);
		}

		public void OnClick()
		{
			objSelect_.SetActive(true);
			uPopupFriend.Ins.OnSelectedItem(Slot);
		}
	}
}
