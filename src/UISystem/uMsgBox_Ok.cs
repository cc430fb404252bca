/*
 * Shows an OK message box: OnOpen takes a Value holding a title, a message and an optional
 * callback, puts the two texts in the labels and keeps the Value so the OK click can run the
 * callback.
 */
using System.Collections;
using UnityEngine;

namespace UISystem
{
	public class uMsgBox_Ok : SubUIBase
	{
		public class Value : UIValueBase
		{
			public string title_;
			public string msg_;
			public UIManager.PopupCallback callback_;

			public Value(string _title, string _msg, UIManager.PopupCallback _callback = null)
			{
				title_ = _title;
				msg_ = _msg;
				callback_ = _callback;
			}
		}

		[SerializeField] UILabel labTitle_;
		[SerializeField] UILabel labMsg_;

		Value value_;

		public override eSubUI GetUIType()
		{
			return eSubUI.SU_MSGBOX_OK;
		}

		public override IEnumerator OnOpen(UIValueBase _value)
		{
			value_ = (Value)_value;
			labTitle_.text = value_.title_;
			labMsg_.text = value_.msg_;
			return base.OnOpen(_value);
		}

		/// <summary>
		/// Closes before calling back, so a popup the callback opens stays on top.
		/// </summary>
		public void OnClick_Ok()
		{
			OnBtnClose();
			// The callback defaults to null, so a plain notice just closes.
			if (value_.callback_ != null)
				value_.callback_();
		}
	}
}
