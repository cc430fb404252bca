/*
 * When opened, places the info popup's scroll panel and its arrow bar above the enclosing panel.
 */
using UnityEngine;
using System.Collections;
using Boomlagoon.JSON;

namespace UISystem
{	
	public class uPopupMyInfo : SubUIBase
	{		
		[SerializeField]	UIPanel PopupScroll;
		[SerializeField]	UIPanel PopupScrollArrowBar;
		

		public override eSubUI GetUIType()
		{    
			return eSubUI.SU_POPUP_MYINFO;
		}
		
		public override IEnumerator OnOpen(UIValueBase _value)
		{
			UIPanel parent = GetComponentInParent<UIPanel>();
			int depth = parent.depth;
			// The arrow bar sits one depth above the scroll, so a parent depth of 10 gives 11 and
			// 12.
			PopupScroll.depth = depth+1;
			PopupScrollArrowBar.depth = depth+2;
	
			return base.OnOpen(_value);
		}
		
		public void Release()
		{
		}
		
		void OnDestroy()
		{
			Release();
		}
	}
}
