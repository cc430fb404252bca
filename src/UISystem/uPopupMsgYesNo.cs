/*
 * Declares a popup type with no behavior of its own, plus the value object that carries a message,
 * yes and no callbacks, and button texts for it.
 */
using UnityEngine;

namespace UISystem
{
	public class uPopupMsgYesNo : SubUIBase 
	{	
		public uPopupMsgYesNo(){
		}
	}		
	
	public class MsgPopupYesNoValue : UIValueBase
	{
		public string msg_							= string.Empty;
		public delegate void YesCallback();
		public YesCallback yesCallback;
		public delegate void NoCallback();
		public NoCallback noCallback;		
		/// <summary>
		/// The button texts default to Yes and No. Only the four-argument constructor changes them.
		/// </summary>
		public string strYes						= "Yes";
		public string strNo							= "No";
		
		public MsgPopupYesNoValue(YesCallback _yesCallback, NoCallback _noCallback)
		{
			yesCallback = _yesCallback;
			noCallback	= _noCallback;
			strYes		= "Yes";
			strNo		= "No";
		}
		
		public MsgPopupYesNoValue(YesCallback _yesCallback, NoCallback _noCallback, string _Yes, string _No)
		{
			yesCallback = _yesCallback;
			noCallback	= _noCallback;
			strYes		= _Yes;
			strNo		= _No;	
		}
	}
}
