/*
 * Writes the given friend's nickname into the label.
 */
using UnityEngine;

using Revolt3.User;

namespace UISystem.Lobby
{
	public class uUserInfoItem : MonoBehaviour
	{
		[SerializeField] private UILabel labNickname_;

		public void Set(Data.Friend _friend)
		{
			labNickname_.text = _friend.DescInfo_.nickname;
		}
	}
}
