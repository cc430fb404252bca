using UnityEngine;

namespace UISystem
{
	/// <summary>
	/// The quit-game menu; hidden from Awake until the back key asks for it.
	/// </summary>
	public class uExitMenu : MonoBehaviour
	{
		public static uExitMenu Instance { get; private set; }

		public bool activeSelf { get { return gameObject.activeSelf; } }

		void Awake()
		{
			Instance = this;
			gameObject.SetActive(false);
		}

		public void Event_CancelBtn()
		{
			gameObject.SetActive(true);
		}

		public void OnClick_Continue()
		{
			gameObject.SetActive(false);
		}
	}
}
