using UnityEngine;
using Revolt3.Car;

namespace UISystem.Lobby
{
	/// <summary>
	/// One rating of the car: its floored current value and a bar filled to the share of its maximum.
	/// </summary>
	public class uCarStateItem : MonoBehaviour
	{
		public enum eState { TopSpeed, Accelerator, Handling, Nitro, Power }

		[SerializeField] private eState state_;
		[SerializeField] private UILabel labValue_;
		[SerializeField] private UISprite barNow_;

		public void Set(UIState _now, UIState _max)
		{
			float l_Now = Get(_now);
			float l_Max = Get(_max);
			labValue_.text = Mathf.FloorToInt(l_Now).ToString();
			barNow_.fillAmount = l_Now / l_Max;
		}

		float Get(UIState _state)
		{
			switch (state_)
			{
				case eState.TopSpeed:
					return _state.UITopSpeed;
				case eState.Accelerator:
					return _state.UIAccelerator;
				case eState.Handling:
					return _state.UIHandling;
				case eState.Nitro:
					return _state.UINitro;
				default:
					return _state.UIPower;
			}
		}
	}
}
