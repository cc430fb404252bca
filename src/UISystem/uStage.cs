using UnityEngine;

namespace UISystem
{
	/// <summary>
	/// The race HUD. StartBoosterTiming is the time from the start signal to the accelerate press;
	/// negative (the reset value) gives no start boost.
	/// </summary>
	public class uStage : MonoBehaviour
	{
		public static uStage UI { get; private set; }
		public static uStage Instance { get { return UI; } }

		public bool IsTutorial { get; set; }
		public float StartBoosterTiming { get; set; } = -1f;

		void Awake()
		{
			UI = this;
		}

		public void Reset()
		{
			StartBoosterTiming = -1f;
		}

		public virtual void LinkDelegate()
		{
		}

		public virtual void ResetControl()
		{
		}
	}
}
