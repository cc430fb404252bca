/*
 * Drives the WGP popup for the GP manager's current car rank. Opening lays out the title labels,
 * sets a rank-specific title, pins the track number labels, takes the ticket type from mode table
 * row 2, and fills the widgets from the cached WGP info. When the passed Value asks for it, the
 * WGP info for the current rank is also fetched, and SetInfo runs again with the reply. A race
 * start checks the battery count, sends a server request, records analytics and switches to the
 * lobby-to-race UI. On destroy, the big ticket display is reverted and the rank selection popup is
 * told to unlock.
 */
using UnityEngine;
using System.Collections;
using Boomlagoon.JSON;
using Revolt3;
using UISystem.Mode;
using UISystem.Mode.GP;

namespace UISystem
{
	public class uPopupMode_Wgp : SubUIBase 
	{
		/// <summary>
		/// Passed to OnOpen. When bRefreshInfo_ is true, the popup fetches fresh WGP info after
		/// showing the cached data.
		/// </summary>
		public class Value : UIValueBase
		{
			public bool bRefreshInfo_;
			public Value(bool bRefreshInfo){
				bRefreshInfo_ = bRefreshInfo;
			}
		}	
	
		[SerializeField] uModeInfo			seasonInfo_;
		[SerializeField] uBottomMenu		todayInfo_;
		[SerializeField] uEndTimer			seasonEndTimer_;
		[SerializeField] uRewardInfo		rewardInfo_;
		
		[SerializeField] uBoldLabel			blabWorld_;
		[SerializeField] uBoldLabel			blabGrand_;
		[SerializeField] uBoldLabel			blabPrix_;

		[SerializeField] UILabel			labNo_;
		[SerializeField] UILabel			labValueNo_;

		[SerializeField] uTrackInfo			trackInfo_;
		
		/// <summary>
		/// Holds the last Value given to OnOpen. A null value leaves it unchanged and sends no
		/// request.
		/// </summary>
		public Value myValue_ = null;
        LobbyToRaceValue uiValue_ = null;

		MyData.Data.eTicketType	ticketType;

		public override eSubUI GetUIType()
		{    
			return eSubUI.SU_POPUP_MODE_WGP;
		}
		
		public override IEnumerator OnOpen(UIValueBase _value)
		{
			// Calc label pos.
			Vector3 calcPos	= blabWorld_.transform.localPosition;
			blabWorld_.Set(uBoldLabel.eBoldPos.Front, uBoldLabel.eBoldType.Big, string.Empty);
			// Each label sits 10 units past where the previous one ends. The texts are left empty
			// here, and the visible title goes into the first label's Label_Big child below.
			calcPos.x = blabWorld_.endPosX_ + 10;
			blabGrand_.transform.localPosition = calcPos;
			blabGrand_.Set(uBoldLabel.eBoldPos.Front, uBoldLabel.eBoldType.Big, string.Empty);
			calcPos.x = blabGrand_.endPosX_ + 10;
			blabPrix_.transform.localPosition = calcPos;
			blabPrix_.Set(uBoldLabel.eBoldPos.Front, uBoldLabel.eBoldType.Big, string.Empty);

			UILabel labTitle	= (blabWorld_.transform.FindChild("Label_Big")).GetComponent<UILabel>();
			labTitle.SetDimensions(300, 50);

			// Only ranks B, C and D set a title. Any other rank leaves the text as the Set call
			// left it.
			switch(Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.curGpxCarRank)
			{
			case MyData.Data.eCarRankType.B :	labTitle.text = GameManager.GetString(10890);	break;
			case MyData.Data.eCarRankType.C :	labTitle.text = GameManager.GetString(10887);	break;
			case MyData.Data.eCarRankType.D :	labTitle.text = GameManager.GetString(10774);	break;
			}

			// Anchors are cleared so that anchoring does not override the fixed local positions
			// set below.
			labNo_.leftAnchor.target = null;
			labValueNo_.leftAnchor.target = null;
			labValueNo_.rightAnchor.target = null;
			labNo_.transform.localPosition =  new Vector3(190.0f, -12.0f, 0.0f);
			labValueNo_.transform.localPosition =  new Vector3(240.0f, -5.0f, 0.0f);
			
			labNo_.text = GameManager.GetString(Constants.STR.NumberNo);

			// Row 2 of the mode table supplies the ticket type that OnClick_RaceStart checks.
			MyData.Data.RV3_ModeTable find = MyData.Data.DataManager.GetRV3_ModeTable( 2 );
			ticketType	= find.ERType;
			if(LobbyManager.Instance.TopBar != null){
				LobbyManager.Instance.TopBar.ticketSet_.SetActiveBigObj(ticketType);
			}
			// The widgets are filled from cached info first. If a refresh is requested,
			// ReceiveWGPInfo fills them again when the reply arrives.
			SetInfo();		
			if(_value != null){
				myValue_ = (Value)_value;
				if(myValue_.bRefreshInfo_){
					RefreshWGPInfo();
				}
			}
			return base.OnOpen(_value);
		}
		
		public override bool IsHideParentUI()
		{
			return true;
		}

		void SetInfo()
		{
			// Track number
			MyData.Data.RV3_WGPTable find = MyData.Data.DataManager.GetRV3_WGPTable(Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.WGPInfo_.Id);
			// With a WGP table row, the label shows the number and then the track name, so
			// TrackNum 3 with a name N reads "3. N". Without a row, only the number is shown,
			// digit-grouped by the N0 format.
			if(find != null)
			{
				string name	= GameManager.GetString(find.TrackStringID);
				labValueNo_.text = string.Format("{0}. {1}", Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.WGPInfo_.TrackNum, name);
			}
			else {
				labValueNo_.text = Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.WGPInfo_.TrackNum.ToString("N0");
			}
			seasonInfo_.Set(MyData.Data.eGPType.WGP);
			todayInfo_.Set(MyData.Data.eGPType.WGP);
			seasonEndTimer_.Set(MyData.Data.eGPType.WGP);
			rewardInfo_.Set(MyData.Data.eGPType.WGP);

			MyData.Data.RV3_TrackTable findTrack = MyData.Data.DataManager.GetRV3_TrackTable(Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.WGPInfo_.TrackID);
			trackInfo_.Set(findTrack, Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.WGPInfo_.Lap, false);
		}
		
		void OnDestroy()
		{
			if(LobbyManager.Instance.TopBar != null){
				LobbyManager.Instance.TopBar.ticketSet_.SetActiveSmallObj();
			}		
			// Closing also calls TryUnlock on the rank selection popup, which is looked up through
			// UIManager.
			uPopupModeSelectWgpRank modeSelect = UIManager.Instance.FindSubUI(eSubUI.SU_POPUP_SELECT_WGP_RANK) as uPopupModeSelectWgpRank;
			modeSelect.TryUnlock();
		}

		public void OnClick_CarSelect()
		{
			uPopupCargo_Mode.Value uiValue = new uPopupCargo_Mode.Value(eGameMode.WGP, null, OnClick_RaceStart);
			UIManager.Instance.OpenSubUI(eSubUI.SU_POPUP_CARGO_MODE, uiValue);
		}
		
		public void OnClick_RaceStart()
		{
			// 배터리가 존재한다면 레이스 진행.
			if(GameManager.Instance.UserData.MyInfo.battery[ticketType].Count > 0)
			{
				Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.SendWGPRaceStart(ReceiveWGPRaceStart);
			}
			else {
				uTicketCharge.Value uivalue = new uTicketCharge.Value(eGameMode.WGP, 0);
				UIManager.Instance.OpenSubUI(eSubUI.SU_MSGBOX_TICKETS_REFRESH, uivalue);
			}
		}

		void ReceiveWGPRaceStart(NetworkManager.HttpResult _err, JSONObject _json)
		{
			if(_err == NetworkManager.HttpResult.OK)
			{
				// Three analytics events are sent, on success only: a stage play count, a total
				// play count and the selected car's body name. All are sent before the user data
				// is updated from the reply.
				ValuePotionManager.TrackEvent(Constants.Ananlytics.Category_Game, Constants.Ananlytics.Action_WGPMode, Constants.Ananlytics.Label_StagePlay, Constants.Ananlytics.Value_Count);
				ValuePotionManager.TrackEvent(Constants.Ananlytics.Category_Game, Constants.Ananlytics.Action_WGPMode, Constants.Ananlytics.Label_TotalPlay, Constants.Ananlytics.Value_Count);
				ValuePotionManager.TrackEvent(Constants.Ananlytics.Category_Game, Constants.Ananlytics.Action_Car, GameManager.GetString(GameManager.Instance.UserData.SelectedCarTableData.BodyTable.CarBodyName), Constants.Ananlytics.Value_Count);
				GameManager.Instance.UserData.FromJsonObjectUserData(_json);
				GameManager.Instance.UserData.FromJsonObjectBattery(_json);
				MoveMainUI();
			}
			else {
				UIManager.OpenErrorPopup(_err, null);
			}
		}
		
		void MoveMainUI()
		{
			// The value object is created once and reused on later successful starts.
			if(uiValue_ == null){
				uiValue_ = new LobbyToRaceValue();
			}
			GameManager.Instance.CurrentGameMode		= eGameMode.WGP;
			uiValue_.GameMode_							= eGameMode.WGP;
			uiValue_.raceMode_							= MyData.Data.ePlayType.Speed;
			uiValue_.trackID_							= Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.WGPInfo_.TrackID;
			uiValue_.LoadingType						= uLobbyToRace.eTYPE.Base;
			UIManager.Instance.OpenMainUI(eMainUI.MU_LOBBY_TO_RACE, uiValue_, true);
		}

		public void OnClick_Leaderboard()
		{				
			uRankingMain.Value uiValue = null;
			// The ranking popup opens on the tab for the current rank. For a rank other than B, C
			// or D, the value stays null.
			switch(Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.curGpxCarRank)
			{
			case MyData.Data.eCarRankType.B :	uiValue = new uRankingMain.Value(Revolt3.UI.Ranking.eTAB_TYPE.B_CLASS);		break;
			case MyData.Data.eCarRankType.C :	uiValue = new uRankingMain.Value(Revolt3.UI.Ranking.eTAB_TYPE.C_CLASS);		break;
			case MyData.Data.eCarRankType.D :	uiValue = new uRankingMain.Value(Revolt3.UI.Ranking.eTAB_TYPE.D_CLASS);		break;
			}
			
			UIManager.Instance.OpenSubUI(eSubUI.SU_POPUP_RANKING, uiValue);	
		}
		
		void ReceiveWGPInfo(NetworkManager.HttpResult _err, JSONObject _json)
		{		
			if(_err == NetworkManager.HttpResult.OK)
			{
				// The reply replaces the GP manager's WGP info, and the widgets are refilled from
				// it.
				Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.WGPInfo_.FromJsonObject(_json);
				SetInfo();
			}
			else {
				UIManager.OpenErrorPopup(_err, null);
			}
		}
		
		void RefreshWGPInfo()
		{
			// The rank goes to the server as its enum name, for example "B".
			Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.SendWGPInfo(Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.curGpxCarRank.ToString(), ReceiveWGPInfo);
		}
	}
}
