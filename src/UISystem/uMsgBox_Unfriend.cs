/*
 * A confirm box whose OK closes it and then calls the callback handed in through its Value at
 * open.
 */
using System.Collections;

namespace UISystem
{
	public class uMsgBox_Unfriend : SubUIBase
	{
		public delegate void OkCallback();

		public class Value : UIValueBase
		{
			public OkCallback ok_;

			public Value(OkCallback _ok)
			{
				ok_ = _ok;
			}
		}

		Value value_;

		public override eSubUI GetUIType()
		{
			return eSubUI.SU_MSGBOX_UNFRIEND;
		}

		public override IEnumerator OnOpen(UIValueBase _value)
		{
			// Must be a uMsgBox_Unfriend.Value, or the cast throws.
			value_ = (Value)_value;
			return base.OnOpen(_value);
		}

		public void OnClick_Ok()
		{
			OnBtnClose();
			value_.ok_();
		}
	}
}
