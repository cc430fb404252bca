/*
 * Runs the option popup with tabbed menus. Each top menu button is wired to SetButton with its own
 * index, so choosing a tab shows only the matching menu object. Opening also initializes the four
 * sub menus, shows the player ID and version, and picks the background by whether a race is
 * running. Closing during a race resets the stage UI and the local player's control.
 */
using UnityEngine;
using System.Collections;
using MyData;
using Revolt3;

using UISystem.Option;

namespace UISystem
{	
	public class uPopupOption : SubUIBase
	{
		[SerializeField] GameObject			objBgOutGame_;
		[SerializeField] GameObject			objBgInGame_;
		
		[SerializeField] UILabel			labID_;
		[SerializeField] UILabel			labVer_;
		[SerializeField] uTopMenuBase[]		topMenu_;
		[SerializeField] GameObject[]		objMenu_;
		
		[SerializeField] uOptionMenu		optionMenu_;
		[SerializeField] uControlMenu		controlMenu_;
		[SerializeField] uAboutMenu			aboutMenu_;
		[SerializeField] uHelpMenu			helpMenu_;
		
		public override eSubUI GetUIType()
		{    
			return eSubUI.SU_POPUP_OPTION;
		}
		
		public override IEnumerator OnOpen(UIValueBase _value)
		{
			int cnt = topMenu_.Length;
			for(int i = 0; i < cnt; ++i){
				// Each tab gets its index and SetButton as the callback that shows its menu.
				topMenu_[i].Set(i, SetButton);
			}
			
			optionMenu_.Init();
			controlMenu_.Init();
			aboutMenu_.Init();
			helpMenu_.Init();

			labID_.text	= Values.MakeString(Constants.STR.PlayerID," ", Revolt3.GameManager.Instance.UserData.MyID);
			
			// When not on the live server, the version text gets a trailing " A".
			labVer_.text = Revolt3.NetworkManager.Instance.IsLive() ? string.Format("{0}.{1}.{2}",Constants.LocalGameVersion, Constants.LocalHighVersion, Constants.LocalLowVersion) :
				 		   string.Format("{0}.{1}.{2} A", Constants.LocalGameVersion, Constants.LocalHighVersion, Constants.LocalLowVersion);
			// A CurrentRaceMode of None means no race is running, so the out-of-game background is
			// shown; otherwise the in-game one is.
			objBgOutGame_.SetActive(	Revolt3.GameManager.Instance.CurrentRaceMode == MyData.Data.ePlayType.None)	;
			objBgInGame_.SetActive(		Revolt3.GameManager.Instance.CurrentRaceMode != MyData.Data.ePlayType.None)	;

			// The first tab is selected on every open.
			SetButton(0);
			return base.OnOpen(_value);
		}
		
		public override IEnumerator OnClose()
		{
			if(Revolt3.GameManager.Instance.CurrentRaceMode != MyData.Data.ePlayType.None)
			{
				// Controls are reset only while a race is running, before the base close runs.
				uStage.UI.ResetControl();
				Revolt3.Library.Singleton<Revolt3.PlayerManager>.Instance.LocalPlayer.ResetControl();
			}
			return base.OnClose();
		}		
		
		public void SetButton(int _onButtonIndex)
		{
			// The loop runs over objMenu_, and tab entries past topMenu_'s length are skipped, so
			// the two arrays may differ in size. An index outside the range hides every menu.
			int cnt = objMenu_.Length;
            for(int i = 0; i < cnt; ++i)
            {
				if(i == _onButtonIndex)
                {
					if(i < topMenu_.Length)topMenu_[i].SetActive(true);
					objMenu_[i].SetActive(true);
                } else{
					if(i < topMenu_.Length)topMenu_[i].SetActive(false);
					objMenu_[i].SetActive(false);
                }
            }
		}
		
		public void OnClick_Caution()
		{
		}
		
		public void OnClick_CautionOk()
		{
		}
		
		public void OnClick_HelpMenu()
		{
			SetButton(3);
		}
		
		void OnDestroy()
		{
			Release();
		}
		
		public void Release()
		{
			controlMenu_ = null;
			aboutMenu_ = null;
		}
	}	
}
