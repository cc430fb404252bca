using UnityEngine;

namespace UISystem
{
	/// <summary>
	/// The waiting spinner; hidden from Awake until GameManager.ShowLoading shows it.
	/// </summary>
	public class uWating : MonoBehaviour
	{
		public static GameObject Instance { get; private set; }

		void Awake()
		{
			Instance = gameObject;
			gameObject.SetActive(false);
		}
	}
}
