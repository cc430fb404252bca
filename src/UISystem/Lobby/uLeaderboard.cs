using UnityEngine;

namespace UISystem.Lobby
{
	/// <summary>
	/// Lobby leaderboard of the player's friends; a friend's detail opens in the info panel.
	/// </summary>
	public class uLeaderboard : MonoBehaviour
	{
		[SerializeField] private GameObject gameObj_;
		[SerializeField] private uFriendInfo friendInfo_;

		public static uLeaderboard Ins { get; private set; }

		void Awake()
		{
			Ins = this;
		}

		void OnDestroy()
		{
			Ins = null;
		}

		public void OnClick_Open()
		{
			gameObj_.SetActive(true);
		}

		public void OpenFriendInfo(int _index)
		{
			friendInfo_.Open(Revolt3.GameManager.Instance.UserData.FriendList[_index]);
		}
	}
}
