using UnityEngine;

namespace Revolt3.UI
{
	/// <summary>
	/// The lobby's car display; MyCar is the car shown, null until the lobby has made it.
	/// </summary>
	public class UIMainCar : MonoBehaviour
	{
		public static UIMainCar Ins { get; private set; }

		public GameObject MyCar { get; set; }

		void Awake()
		{
			Ins = this;
		}

		void OnDestroy()
		{
			Ins = null;
		}
	}
}
