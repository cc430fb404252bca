/*
 * Drives the IGP popup. Opening lays out the title, takes the ticket type from the mode table, and
 * fills the season, day, timer, reward and track widgets from the GP manager's IGP info. A race
 * start first checks the battery count, then sends a server request, and on success switches to
 * the lobby-to-race main UI. While the popup is open, Update watches the day end time and fetches
 * the info again, and the reply refills the widgets through the same SetInfo used on open. The big
 * ticket display on the top bar, turned on at open, is swapped back to the small one on destroy.
 */
using UnityEngine;
using System.Collections;
using Boomlagoon.JSON;
using Revolt3;
using Revolt3.UI;
using UISystem.Mode;
using UISystem.Mode.GP;

namespace UISystem
{
	public class uPopupMode_Igp :  SubUIBase 
	{
		[SerializeField] uModeInfo			seasonInfo_;
		[SerializeField] uBottomMenu		todayInfo_;
		[SerializeField] uEndTimer			seasonEndTimer_;
		[SerializeField] uRewardInfo		rewardInfo_;
		
		[SerializeField] uBoldLabel			blabInternal_;
		[SerializeField] uBoldLabel			blabGrand_;
		[SerializeField] uBoldLabel			blabPrix_;

		[SerializeField] UILabel			labNo_;
		[SerializeField] UILabel			labValueNo_;

		[SerializeField] uTrackInfo			trackInfo_;

		LobbyToRaceValue		uiValue_		= null;
		bool					waitInfo_		= false;
		
		MyData.Data.eTicketType	ticketType;
		
		public override eSubUI GetUIType()
		{    
			return eSubUI.SU_POPUP_MODE_IGP;
		}
		
		public override IEnumerator OnOpen(UIValueBase _value)
		{
			// Calc label pos.
			Vector3 calcPos	= blabInternal_.transform.localPosition;
			blabInternal_.Set(uBoldLabel.eBoldPos.Front, uBoldLabel.eBoldType.Big, Constants.STR.Title_Internal);
			// The next label's x is read from endPosX_ after Set has filled this label, plus a 10
			// unit gap. For example, an end at 120 puts the next label at 130.
			calcPos.x = blabInternal_.endPosX_ + 10;
			blabGrand_.transform.localPosition = calcPos;
			blabGrand_.Set(uBoldLabel.eBoldPos.Front, uBoldLabel.eBoldType.Big, Constants.STR.Title_Grand);
			calcPos.x = blabGrand_.endPosX_ + 10;
			blabPrix_.transform.localPosition = calcPos;
			blabPrix_.Set(uBoldLabel.eBoldPos.Front, uBoldLabel.eBoldType.Big, Constants.STR.Title_Prix);

			labNo_.text = GameManager.GetString(Constants.STR.NumberNo);
			
			// Row 1 of the mode table supplies the ticket type that OnClick_RaceStart checks the
			// battery count against.
			MyData.Data.RV3_ModeTable find = MyData.Data.DataManager.GetRV3_ModeTable( 1 );
			ticketType	= find.ERType;
			// OnDestroy reverts the big ticket display. The null check covers a lobby with no top
			// bar.
			if(LobbyManager.Instance.TopBar != null)	{
				LobbyManager.Instance.TopBar.ticketSet_.SetActiveBigObj(ticketType);
			}

			SetInfo();
			return base.OnOpen(_value);
		}
		
		public override bool IsHideParentUI()
		{
			return true;
		}
		
		void SetInfo()
		{
			seasonInfo_.Set(MyData.Data.eGPType.IGP);
			todayInfo_.Set(MyData.Data.eGPType.IGP);
			seasonEndTimer_.Set(MyData.Data.eGPType.IGP);
			rewardInfo_.Set(MyData.Data.eGPType.IGP);

			// Track and lap are read from the GP manager's IGP info, so after ReceiveIGPInfo
			// updates it, this call shows the new track.
			MyData.Data.RV3_TrackTable findTrack = MyData.Data.DataManager.GetRV3_TrackTable(Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.IGPInfo_.TrackID);
			trackInfo_.Set(findTrack, Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.IGPInfo_.Lap, false);
		}
		
		void OnDestroy()
		{
			if(LobbyManager.Instance.TopBar != null)	{
				LobbyManager.Instance.TopBar.ticketSet_.SetActiveSmallObj();
			}
		}

		public void OnClick_CarSelect()
		{
			// OnClick_RaceStart is handed to the car selection popup as its callback, so that
			// popup can start the race through this class.
			uPopupCargo_Mode.Value uiValue = new uPopupCargo_Mode.Value(eGameMode.IGP, null, OnClick_RaceStart);
			UIManager.Instance.OpenSubUI(eSubUI.SU_POPUP_CARGO_MODE, uiValue);
		}
		
		public void OnClick_RaceStart()
		{
			// 배터리가 존재한다면 레이스 진행.
			if(GameManager.Instance.UserData.MyInfo.battery[ticketType].Count > 0)
			{
				Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.SendIGPRaceStart(ReceiveIGPRaceStart);
			}
			else {
				// With no battery of this ticket type, the ticket refill message box opens and no
				// request is sent.
				uTicketCharge.Value uivalue = new uTicketCharge.Value(eGameMode.IGP, 0);
				UIManager.Instance.OpenSubUI(eSubUI.SU_MSGBOX_TICKETS_REFRESH, uivalue);
			}
		}

		void ReceiveIGPRaceStart(NetworkManager.HttpResult _err, JSONObject _json)
		{
			if(_err == NetworkManager.HttpResult.OK)
			{
				// User data and battery counts are updated from the reply before switching to the
				// race loading UI.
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
			// This sets the global game mode as well as the value for the loading UI. Race mode is
			// always Speed, and the track comes from the IGP info.
			GameManager.Instance.CurrentGameMode		= eGameMode.IGP;
			uiValue_.GameMode_							= eGameMode.IGP;
			uiValue_.raceMode_							= MyData.Data.ePlayType.Speed;
			uiValue_.trackID_							= Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.IGPInfo_.TrackID;
			uiValue_.LoadingType						= uLobbyToRace.eTYPE.Base;
			UIManager.Instance.OpenMainUI(eMainUI.MU_LOBBY_TO_RACE, uiValue_, true);
		}

		public void OnClick_Leaderboard()
		{				
		}
		
		/// <summary>
		/// Polls every frame. Once the day end time is behind realtimeSinceStartup, one info
		/// request is sent; the next waits for a successful reply to it.
		/// </summary>
		void Update()
		{
			if(!waitInfo_ && Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.IGPInfo_.ToDayEndTime < Time.realtimeSinceStartup)
			{
				waitInfo_ = true;
				Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.SendIGPInfo(ReceiveIGPInfo);
			}
		}
		
		void ReceiveIGPInfo(NetworkManager.HttpResult _err, JSONObject _json)
		{
			if(_err == NetworkManager.HttpResult.OK)
			{
				// On an error the flag stays set, so no further info request is sent while this
				// popup exists.
				waitInfo_ = false;
				Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.IGPInfo_.FromJsonObject(_json);
				SetInfo();
			}
			else {
				UIManager.OpenErrorPopup(_err, null);
			}
		}
	}
}
