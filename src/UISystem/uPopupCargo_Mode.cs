using System;
using System.Collections;
using Revolt3;

namespace UISystem
{
	/// <summary>
	/// Car select for a mode; its race start button calls the opener back.
	/// </summary>
	public class uPopupCargo_Mode : SubUIBase
	{
		public class Value : UIValueBase
		{
			public eGameMode mode_;
			public object data_;
			public Action onRaceStart_;

			public Value(eGameMode _mode, object _data, Action _onRaceStart)
			{
				mode_ = _mode;
				data_ = _data;
				onRaceStart_ = _onRaceStart;
			}
		}

		Value value_;

		public override eSubUI GetUIType()
		{
			return eSubUI.SU_POPUP_CARGO_MODE;
		}

		public override IEnumerator OnOpen(UIValueBase _value)
		{
			value_ = (Value)_value;
			return base.OnOpen(_value);
		}

		public void OnClick_RaceStart()
		{
			value_.onRaceStart_();
		}
	}
}
