/*
 * Shows a name entry popup. Its save button appears only when the name box holds text, and saving
 * sends the name as a nickname change before closing.
 */
using UnityEngine;
using System.Collections;
using Boomlagoon.JSON;

namespace UISystem
{
	public class uPopupNameSetting : SubUIBase
	{	
		[SerializeField]	UILabel		labNameBox_;		
		[SerializeField]	GameObject	objSaveBtn_;
		[SerializeField]	GameObject	objCancleBtn_;

		public override eSubUI GetUIType()
		{    
			return eSubUI.SU_POPUP_NAMESETTING;
		}
		
		public override IEnumerator OnOpen(UIValueBase _value)
		{			
			SetButton();
			return base.OnOpen(_value);
		}

		public void SetButton()
		{
			// Exactly one of save and cancel is active, and an empty box shows cancel.
			if(labNameBox_.text.Length > 0){
				objSaveBtn_.SetActive(true);
				objCancleBtn_.SetActive(false);
			}
			else {
				objSaveBtn_.SetActive(false);
				objCancleBtn_.SetActive(true);
			}
		}

		public void OnClick_Save()
		{
			// The popup closes right after the request is sent, without waiting for the result.
			Revolt3.NetworkManager.Instance.NickChange(labNameBox_.text);
			OnBtnClose();
		}
	}
}
