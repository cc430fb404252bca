using Revolt3;
using UnityEngine;

namespace UISystem.Friend
{
	/// <summary>
	/// One pooled row of the invite picker; its check mark is the candidate's check flag.
	/// </summary>
	public class uInviteItem : MonoBehaviour
	{
		[SerializeField] private UILabel labNickname_;
		[SerializeField] private GameObject objCheck_;

		private int index_;

		public void Set(int _index)
		{
			index_ = _index;
			labNickname_.text = GameManager.Instance.UserData.InviteFBFriendList[_index].nickname;
			objCheck_.SetActive(GameManager.Instance.UserData.InviteFBFriendList[_index].check);
			gameObject.SetActive(true);
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}

		/// <summary>
		/// A hidden row keeps an old index, so only a shown row marks its candidate.
		/// </summary>
		public void AllCheck(bool _on)
		{
			objCheck_.SetActive(_on);
			if (gameObject.activeSelf)
				GameManager.Instance.UserData.InviteFBFriendList[index_].check = _on;
		}

		/// <summary>
		/// Toggles this row; checking is refused once the picker holds its maximum.
		/// </summary>
		public void OnClick()
		{
			bool l_On = !objCheck_.activeSelf;
			if (l_On && !uPopupInviteFBFriend.Ins.CheckCount())
				return;

			AllCheck(l_On);
			uPopupInviteFBFriend.Ins.SetAddCount(l_On ? 1 : -1);
			if (!l_On)
				uPopupInviteFBFriend.Ins.NoneAllCheck();
		}
	}
}
