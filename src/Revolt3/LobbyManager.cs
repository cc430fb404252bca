/*
 * Holds the lobby's top bar and the player's car object, reached through the static Instance set
 * in Awake. ReleasePlayerCar destroys the car object, if there is one, and clears the reference.
 */
using Revolt3.UI.Lobby;
using UnityEngine;

namespace Revolt3
{
	public class LobbyManager : MonoBehaviour
	{
		public static LobbyManager Instance { get; private set; }

		[SerializeField] uTopBar topBar_;
		public uTopBar TopBar { get { return topBar_; } }
		public GameObject PlayerCar { get; set; }

		void Awake()
		{
			Instance = this;
		}

		public void ReleasePlayerCar()
		{
			if (PlayerCar != null)
				Destroy(PlayerCar);
			PlayerCar = null;
		}
	}
}
