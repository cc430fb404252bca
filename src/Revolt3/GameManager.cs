/*
 * GameManager is a scene-persistent singleton that starts the game and is reached through
 * Instance. Awake sets a graphics quality tier, subscribes to reward and push-notification
 * services, reads the device country into myNation, and builds the RaceManager. Start applies the
 * tutorial flags and opens the first UI. Update and FixedUpdate drive the race and the input
 * manager each frame, and leaving the app outside loading or tutorial screens schedules local
 * reminders. Static helpers cache the nitro tables and look up strings. The file also holds three
 * small MonoBehaviours, each exposing its last-awakened instance through a static property.
 */
#undef _DEBUG_TEST_
#define _LIVE

using Boomlagoon.JSON;
using MyData.Data;
using Revolt3.Cameras;
using Revolt3.Car;
using Revolt3.Library.Input;
using Revolt3.Race;
using Revolt3.Sound;
using Revolt3.User;
using System;
using System.Collections.Generic;
using UISystem;
using UnityEngine;

namespace Revolt3
{
    /// <summary>
    /// Persists across scene loads once Awake runs, and every other system reaches it through the
    /// static Instance.
    /// </summary>
    public class GameManager : MonoBehaviour
    {
        /// <summary>
        /// Sender ID used twice in Awake: by ValuePotionManager.InitGCM and by GCM.Register.
        /// </summary>
        public string m_Android_Gcm_SenderID;
        private int lastNotificationId = 0;
        /// <summary>
        /// Set by OnDeviceTokenReceived from the iOS notification controller and sent to the server
        /// with NetworkManager.RegisterGCM when it is connected.
        /// </summary>
        public string iOSToken { get; private set; }

        /// <summary>
        /// Schedules the same three reminders as OnApplicationPause(true), then restores the time
        /// scale and the sleep timeout, unbinds Cancel and clears the singleton. The early returns
        /// for loading screens and tutorial races also skip that cleanup.
        /// </summary>
        void OnDestroy()
        {
            // 씬이 변경되고 GameManager 가 없어지는 경우에는 처리 안함
            if (UIManager.Instance == null)
                return;

            // While a download or load screen is the main UI, the object is being torn down as
            // part of a transition, so nothing is scheduled.
            switch (UIManager.Instance.GetCurMainUIType())
            {
                case eMainUI.MU_DOWNLOAD:
                case eMainUI.MU_LOADLOBBY:
                case eMainUI.MU_LOAD_TUTORIAL_RACE:
                    return;
            }

            // Inside a running tutorial race, no reminders are scheduled.
            if (UIManager.Instance.GetCurMainUIType() != eMainUI.MU_LOADLOBBY && CurrentRaceMode != ePlayType.None && uStage.UI != null && uStage.Instance.IsTutorial == true)
            {
                //  tutorial
                return;
            }

            if (GCM.GetNotificationsEnabled())
            {
                // A positive value is a pending delay until the battery is full. Zero or less
                // means nothing is recharging, so no reminder is set.
                long fullChargeTime = UserData.BatteryFullChargeTime(eTicketType.Battery);
                if (fullChargeTime > 0)
                {
                    Debug.Log("!!! 1 BatteryFullChargeTime = " + fullChargeTime);

                    // Each reminder kind uses a fixed id (1 battery, 2 standard gacha, 3 premium
                    // gacha), so a later call reuses the same id. The delay is the reported time
                    // plus 60; a time of 300 is scheduled at 360.
                    GCM.SendNotification(1, fullChargeTime + 60, Constants.STR.PushNotification_FullBatteryTitle, Constants.STR.PushNotification_FullBattery);
                }

                long freeStandartGachaTime = uGachaBtn.FreeStandartGachaTime();
                if (freeStandartGachaTime > 0)
                {
                    Debug.Log("!!! 2 FreeStandartGachaTime = " + freeStandartGachaTime);

                    GCM.SendNotification(2, freeStandartGachaTime + 60, Constants.STR.PushNotification_FreeGachaTitle, Constants.STR.PushNotification_FreeStandardGacha);
                }

                long freePremiumGachaTime = uGachaBtn.FreePremiumGachaTime();
                if (freePremiumGachaTime > 0)
                {
                    Debug.Log("!!! 3 FreePremiumGachaTime = " + freePremiumGachaTime);

                    GCM.SendNotification(3, freePremiumGachaTime + 60, Constants.STR.PushNotification_FreeGachaTitle, Constants.STR.PushNotification_FreePremiumGacha);
                }
            }

            Time.timeScale = 1f;
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
            CrossPlatformInputManager.DeleteClickEvent(Constants.Input.Cancel, OnCancelBtn);

            instance_ = null;
        }

        #region Enum Scene

		/// <summary>
		/// Values run from None = 0 through Intro = 1, Lobby = 2, Showroom = 3 and Race = 4.
		/// </summary>
		public enum Scene
		{
			None = 0,
			Intro,

			Lobby,
			Showroom,
			Race
		}

		#endregion

		/// <summary>
		/// Default nation. It is replaced in Awake when the Android locale's ISO3 country code
		/// parses as an eNationType, and in GetLocale from the iOS locale.
		/// </summary>
		public eNationType myNation = eNationType.GBR;
		public float BodyScale = 3.0f;
		public float ExcellentStartBoosterTime = 4.0f; //EXCELLENT
		public float GoodStartBoosterTime = 2.0f;       //GOOD

		/// <summary>
		/// Main UI that Start opens first.
		/// </summary>
		[SerializeField]
		private eMainUI startUI_ = eMainUI.MU_LOGO_DORSAREN;   // main start
		public bool IsAutoFlip = true;
		public bool IsAutoRace = false;
		public bool IsAutoNewCarOff = false;

		/// <summary>
		/// Set back to true in Awake and on UserLogout.
		/// </summary>
		public bool IsFirstMoveLobby = true;  // 첫 로딩시 로비 이동
		// 챕터 스테이지 정보 인덱스값.
		int currentChapterNum_ = -1;
		/// <summary>
		/// -1 means no chapter or stage has been selected yet.
		/// </summary>
		int currentStageNum_ = -1;

		// 챕터 스테이지 정보
		public int CurrentStageID = -1; // 만약 값이 바뀐다면 StageInfo의 index값과 exceldata에서 가져온 값이 필요함 

		/// <summary>
		/// Only read through IsCampaignClear and IsCampaignEnter. Nothing in this class writes it,
		/// so its value comes from the inspector.
		/// </summary>
		[SerializeField]
		bool campaignAllClear_ = false;
		[SerializeField]
		bool campaignAllEnter_ = false;

		/// <summary>
		/// Read once in Start to reset or force the "tutorial_clear" PlayerPrefs key.
		/// </summary>
		[SerializeField]
		private bool InitTutorial_ = false;
		[SerializeField]
		private bool SkipTutorial_ = false;

		[HideInInspector]
		public int CurrentLimitGroupID		 = -1;
		[HideInInspector]
		public int CurrentLimitGroupSlot	 = -1;
		/// <summary>
		/// Created in Awake, and also created lazily by the CurrentRaceMode setter.
		/// </summary>
		public Revolt3.Race.RaceManager RaceManager { get; private set; }

		public Data UserData { get; private set; }
		public OptionInfo OptionInfo { get; private set; }

        //////////////////////
        //	Instance
        //////////////////////
        static GameManager instance_ = null;
		public static GameManager Instance
		{
			get { return instance_; }
		}
		/// <summary>
		/// Protected so that other code cannot call new on this class; Unity creates the component.
		/// </summary>
		protected GameManager() { }

		//////////////////////
		//	Properties
		//////////////////////
		public eGameMode CurrentGameMode // 게임 모드 (레이싱, 챌린지)
		{
			// Forwards directly to RaceManager without a null check, so it depends on Awake having
			// run.
			get { return RaceManager.GameMode; }
			set { RaceManager.GameMode = value; }
		}
		public ePlayType CurrentRaceMode // 경기 모드 (드라이브, 스피드, 서바이벌, 항목, 33283, 랭킹 )
		{
			get
			{
				// Reports None before any RaceManager exists, so callers such as OnDestroy can
				// query the mode safely.
				if (RaceManager == null) return ePlayType.None;
				return RaceManager.Mode;
			}
			set
			{
				// Setting a mode creates the RaceManager on demand, so the setter never hits a
				// null RaceManager.
				if (RaceManager == null)
					RaceManager = new Revolt3.Race.RaceManager();
				RaceManager.Mode = value;
			}
		}

		[HideInInspector]
        bool m_IsTutorialRace = false;
		public bool TutorialRace
		{
			get { return m_IsTutorialRace; }
			set { m_IsTutorialRace = value; }
		}

		public int CurrentChapterNum
		{
			get { return currentChapterNum_; }
			set { currentChapterNum_ = value; }
		}
		public int CurrentStageNum
		{
			get { return currentStageNum_; }
			set { currentStageNum_ = value; }
		}

		//////////////////////
		//	Initialize Function
		//////////////////////
		void Awake()
		{
			// The instance is assigned before any other setup, so code called during Awake can
			// already reach GameManager.Instance.
			instance_ = this;
			DontDestroyOnLoad(gameObject);

			// 게임 퀄리티 설정
			CheckGameQuality();

			//////////////////////
			// Value Potion 설정
			ValuePotionManager.Initialize();
			// Reward grants from ValuePotionManager arrive in OnVPRequestReward.
			ValuePotionManager.OnRequestRewards += OnVPRequestReward;
			ValuePotionManager.SetPushEnable(true);
			ValuePotionManager.InitGCM(m_Android_Gcm_SenderID);
			//////////////////////

			/////////////////////////////////////////////////////////
			// 국가코드 가져오기
			AndroidJavaClass localeClass = new AndroidJavaClass("java.util.Locale");
			// Both using blocks dispose the Java proxies once the country code has been read.
			using (localeClass)
			{
				using (AndroidJavaObject aj_LocaleObject = localeClass.CallStatic<AndroidJavaObject>("getDefault"))
				{
					Debug.Log("current Nation = " + aj_LocaleObject.Call<string>("getDisplayCountry") + ", " + aj_LocaleObject.Call<string>("getISO3Country"));

					// getISO3Country returns a three-letter code such as "GBR". Enum.TryParse only
					// succeeds when an eNationType member has that exact name, since the parse is
					// case-sensitive.
					string countryCode = aj_LocaleObject.Call<string>("getISO3Country");
					Debug.Log("Select Nation : " + countryCode);
					// A country code with no matching eNationType member keeps the default nation.
					eNationType l_Nation;
					if (Enum.TryParse(countryCode, out l_Nation))
						myNation = l_Nation;
				}
			}
			/////////////////////////////////////////////////////////

			GCM.Initialize();
			GCM.Register(new string[] { m_Android_Gcm_SenderID });
			// The GCM error, message, register, unregister and delete callbacks below only log
			// what they receive.
			GCM.SetErrorCallback((string errorId) =>
			{
				Debug.Log("Error!!! " + errorId);
			});
			GCM.SetMessageCallback((Dictionary<string, object> table) =>
			{
				Debug.Log("Message!!! " + table.ToString());
			});
			GCM.SetRegisteredCallback((string registrationId) =>
			{
				Debug.Log("Registered!!! " + registrationId);
			});
			GCM.SetUnregisteredCallback((string registrationId) =>
			{
				Debug.Log("Unregistered!!! " + registrationId);
			});
			GCM.SetDeleteMessagesCallback((int total) =>
			{
				Debug.Log("DeleteMessages!!! " + total);
			});
			// OnDeviceTokenReceived, OnNotificationScheduleResult and GetLocale each unsubscribe
			// themselves after their first call. The local-notification handler stays subscribed.
			IOSNotificationController.OnDeviceTokenReceived += OnDeviceTokenReceived;
			IOSNotificationController.OnNotificationScheduleResult += OnNotificationScheduleResult;
			IOSNotificationController.OnLocalNotificationReceived += HandleOnLocalNotificationReceived;
			IOSNativeUtility.OnLocaleLoaded += GetLocale;

			IsFirstMoveLobby = true;
			// The screen stays awake while the game runs. OnDestroy puts back the system setting.
			Screen.sleepTimeout = SleepTimeout.NeverSleep;

			// Replaces any RaceManager that the CurrentRaceMode setter may already have created.
			RaceManager = new Revolt3.Race.RaceManager();

			// Bound here and removed in OnDestroy with the same handler, so Cancel reaches
			// OnCancelBtn only while this object lives.
			CrossPlatformInputManager.SetClickEvent(Constants.Input.Cancel, OnCancelBtn);
			SoundMgr.Init();

			// The player list is cleared before user info loads, so no players remain from an
			// earlier state.
			PlayerManager.Instance.Clear();
			InitUserInfo();
		}

		/// <summary>
		/// 게임 퀄리티 가져오기
		/// </summary>
		/// <param name="eQuality">현재 게임 퀄리티</param>
		/// <returns>아이템, effect 생성 여부</returns>
		public bool IsGameQuality(eGameQuality eQuality)
		{
			// Compares by the enum's declared order. On a LOW device, asking for HIGH returns
			// false and asking for LOW returns true.
			return m_GameQuality >= eQuality;
		}
		eGameQuality m_GameQuality;

		/// <summary>
		/// 게임 퀄리티 체크
		/// </summary>
		private void CheckGameQuality()
		{
			// Starts at HIGH. Only OpenGLES2 lowers it; Metal, OpenGLES3 and any graphics API not
			// listed keep HIGH.
			eGameQuality eQuality = eGameQuality.HIGH;
			switch (SystemInfo.graphicsDeviceType)
			{
				case UnityEngine.Rendering.GraphicsDeviceType.Metal:
				case UnityEngine.Rendering.GraphicsDeviceType.OpenGLES3:
					break;

				case UnityEngine.Rendering.GraphicsDeviceType.OpenGLES2:
					eQuality = eGameQuality.LOW;
					break;
			}
			m_GameQuality = eQuality;
		}

		/// <summary>
		/// Going to the background schedules the battery and gacha reminders. Coming back clears
		/// every pending notification, so none fire while the game is open.
		/// </summary>
		void OnApplicationPause(bool pauseStatus)
		{
			switch (UIManager.Instance.GetCurMainUIType())
			{
				case eMainUI.MU_DOWNLOAD :
				case eMainUI.MU_LOADLOBBY:
                case eMainUI.MU_LOAD_TUTORIAL_RACE:
					return;
			}

			if (UIManager.Instance.GetCurMainUIType() != eMainUI.MU_LOADLOBBY &&
                CurrentRaceMode != ePlayType.None && uStage.UI != null &&
                uStage.Instance.IsTutorial == true)
			{
				//  tutorial
				return;
			}

			// The scheduling below matches OnDestroy, including the fixed ids and the added 60.
			if (pauseStatus == true)
			{
				if (GCM.GetNotificationsEnabled())
				{
					long fullChargeTime = UserData.BatteryFullChargeTime(eTicketType.Battery);
					if (fullChargeTime > 0)
					{
						Debug.Log("!!! l_fullChargeTime = " + fullChargeTime);

						GCM.SendNotification(1, fullChargeTime + 60, Constants.STR.PushNotification_FullBatteryTitle, Constants.STR.PushNotification_FullBattery);
					}

					long freeStandartGachaTime = uGachaBtn.FreeStandartGachaTime();
					if (freeStandartGachaTime > 0)
					{
						Debug.Log("!!! l_FreeStandartGachaTime = " + freeStandartGachaTime);

						GCM.SendNotification(2, freeStandartGachaTime + 60, Constants.STR.PushNotification_FreeGachaTitle, Constants.STR.PushNotification_FreeStandardGacha);
					}

					long freePremiumGachaTime = uGachaBtn.FreePremiumGachaTime();
					if (freePremiumGachaTime > 0)
					{
						Debug.Log("!!! l_FreePremiumGachaTime = " + freePremiumGachaTime);

						GCM.SendNotification(3, freePremiumGachaTime + 60, Constants.STR.PushNotification_FreeGachaTitle, Constants.STR.PushNotification_FreePremiumGacha);
					}
				}			
			}
			else
			{
				// Any resume clears all notifications, including ones scheduled by an earlier
				// pause.
				GCM.ClearAllNotifications();
			}
		}

        void Start()
		{
			// Removes notifications left over from a previous session before the first UI opens.
			GCM.ClearAllNotifications();

			// 튜토리얼 초기화 설정
			if (InitTutorial_ == true)
			{
				// Resetting also turns skipping off, so when both flags are set the reset wins and
				// the tutorial stays uncleared.
				PlayerPrefs.SetInt("tutorial_clear", 0);
				SkipTutorial_ = false;
			}

			// 튜토리얼 스킵
			if (SkipTutorial_ == true)
			{
				PlayerPrefs.SetInt("tutorial_clear", 1);
			}

			// Opening the first main UI here, not in Awake, means the UIManager instance is
			// expected to exist by Start.
			UIManager.Instance.OpenMainUI(startUI_);
			UIManager.Instance.SetDbgCode("Graphic = " + SystemInfo.graphicsDeviceType.ToString());
		}

		public bool              IsDeviceTokenReceived { get; private set; }

        #region IOS
		/// <summary>
		/// Keeps only the first token, since the handler unsubscribes itself. When the network is
		/// not connected, the token is only stored in iOSToken and IsDeviceTokenReceived is set.
		/// </summary>
		void OnDeviceTokenReceived(IOSNotificationDeviceToken token)
		{
			Debug.Log("OnTokenReceived : " + token.tokenString);
			iOSToken = token.tokenString;

			IOSNotificationController.OnDeviceTokenReceived -= OnDeviceTokenReceived;
			IsDeviceTokenReceived = true;

			if (NetworkManager.Instance.IsConnected)
			{
				NetworkManager.Instance.RegisterGCM(iOSToken);
			}
		}

		void HandleOnLocalNotificationReceived(ISN_LocalNotification notification)
		{
			Debug.Log("Notification Received : Messgae: " + notification.Message + "\nNotification Data: " + notification.Data);
		}

		/// <summary>
		/// Handles a single result and unsubscribes. On success, it tests each UserNotificationType
		/// bit in AllowedNotificationsType and lists the allowed ones in the log; for example, a
		/// mask with only the Alert and Badge bits logs "Alert Badge ".
		/// </summary>
		void OnNotificationScheduleResult(ISN_Result res)
		{
			IOSNotificationController.OnNotificationScheduleResult -= OnNotificationScheduleResult;

			string  _result = string.Empty;
			if( res.IsSucceeded ) {
				_result += "Notification was successfully scheduled\n allowed notifications types: \n";
				if ((IOSNotificationController.AllowedNotificationsType & ((int)UserNotificationType.Alert)) != 0){
					_result += "Alert ";
				}
				if ((IOSNotificationController.AllowedNotificationsType & ((int)UserNotificationType.Sound)) != 0){
					_result += "Sound ";
				}
				if ((IOSNotificationController.AllowedNotificationsType & ((int)UserNotificationType.Badge)) != 0){
					_result += "Badge ";
				}
			} else {
				_result += "Notification scheduling failed";
			}
			Debug.Log("On Notification Schedule Result : " + _result);
		}

		void GetLocale(ISN_Locale locale)
		{
			Debug.Log("GetLocale : " + locale.CountryCode);

			// The code is parsed as eNationType2 and cast through int, which assumes both enums
			// share the same numeric values. An unknown code keeps the current nation.
			eNationType2 l_Nation;
			if (Enum.TryParse(locale.CountryCode, out l_Nation))
				myNation = (eNationType)(int)l_Nation;

			IOSNativeUtility.OnLocaleLoaded -= GetLocale;
		}
        #endregion

		/// <summary>
		/// Order matters here. The car is released and user and network data are reset before
		/// MU_LOADLOBBY opens, so the loading lobby starts from empty state. Clearing
		/// IsInitFriendList lets the next SendFriendList fetch again.
		/// </summary>
		public void UserLogout()
		{
			if (FaceBookMgr.IsLoggedIn == true)
				FaceBookMgr.LogOut();

			LobbyManager.Instance.ReleasePlayerCar();

			IsFirstMoveLobby = true;

			// 유저 데이터 초기화
			UserData.InitData();
			NetworkManager.Instance.InitData();

			IsInitFriendList = false;

			UIManager.Instance.OpenMainUI(eMainUI.MU_LOADLOBBY);
		}

		public bool IsCampaignClear
		{
			get { return campaignAllClear_; }
		}
		public bool IsCampaignEnter
		{
			get { return campaignAllEnter_; }
		}

		/// <summary>
		/// The Data component is looked up by tag only while UserData is null. If no object has the
		/// tag, UserData stays null and the next call tries again. OptionInfo is created once, but
		/// RoadData runs on every call.
		/// </summary>
		public void InitUserInfo()
		{
			if (UserData == null)
			{
				// 유저 데이터 로딩
				var go = GameObject.FindGameObjectWithTag(Constants.Tag.UserData);
				if (go != null)
				{
					UserData = go.GetComponent<Data>();
				}
			}

			if (OptionInfo == null)
			{
				OptionInfo = new OptionInfo();
			}
			OptionInfo.RoadData();
		}

		//////////////////////
		//	UnityEngine Function
		//////////////////////

		void FixedUpdate()
		{
			// Unity input is polled at the physics rate here and at the frame rate in Update.
			CrossPlatformInputManager.FixedUpdateUnityInput();
		}

		void Update()
		{
			// The race advances before input is polled for the same frame.
			if (RaceManager != null)
				RaceManager.Update();

			CrossPlatformInputManager.UpdateUnityInput();
		}
		public MyData.Data.RV3_CampaignModeTable GetCurrentCampaignModeTable()
		{
			// Both lookups use CurrentStageID, so a stage must be chosen first. GetTrackDifficulty
			// reads the table with no null check.
			return DataManager.GetRV3_CampaignModeTable(CurrentStageID);
		}
		public float GetTrackDifficulty()
		{
			return DataManager.GetRV3_CampaignModeTable(CurrentStageID).TrackDifficulty;
		}

		//////////////////////
		//	Public Function
		//////////////////////

		public void InitLoad()
		{
		}

		/// <summary>
		/// Set only after a successful response, so a failed request lets the next call try again,
		/// while a success blocks repeat fetches until logout.
		/// </summary>
		bool IsInitFriendList = false;
		public void SendFriendList()
		{
			if (IsInitFriendList == true)
				return;

			if (NetworkManager.Instance.connectServer_ == true)
			{
				// Sends only when connectServer_ is true. On failure, an error popup opens instead
				// of storing a list.
				NetworkManager.Instance.SendFriendList(0, (NetworkManager.HttpResult _err, JSONObject _json) =>
				{
					if (_err == NetworkManager.HttpResult.SUCCEED)
					{
						IsInitFriendList = true;
						Instance.UserData.FromJsonObjectFriendList(_json);
					}
					else
					{
						UIManager.OpenErrorPopup(_err);
					}
				});
			}
		}

		public void Exit()
		{
			Application.Quit();
		}

		public void StartCountDown()
		{
			RaceManager.ReadyRace();
		}

		/// <summary>
		/// Live play resets and restarts replay recording, while replay mode turns recording off.
		/// After that, replay playback, the race and the camera are reset in that order.
		/// </summary>
		public void Restart()
		{
			if (uStage.UI != null)
				uStage.UI.Reset();

			if ( ReplayMgr.Ins.IsReplayMode_ == false )
			{
				ReplayMgr.Ins.ResetRecording();
				ReplayMgr.Ins.SetRecording(true);
			}
			else
			{
				ReplayMgr.Ins.SetRecording(false);
			}

			ReplayMgr.Ins.ResetUpdate();
			RaceManager.Restart();

            CameraManager.Instance.Init();
		}

		/// <summary>
		/// Only the Speed and Item modes link the stage UI delegates. Other modes do nothing here.
		/// </summary>
		public void ReadyRace()
		{
			switch (CurrentRaceMode)
			{
				case ePlayType.Speed:
				case ePlayType.Item:
					if (uStage.UI != null)
						uStage.UI.LinkDelegate();

					break;
			}
		}

		//////////////////////
		//	Delegate,Event
		//////////////////////

		#region InputForKeyCode
		void OnCancelBtn()
		{
			// Priority order: an open exit menu is closed with Continue; if the waiting overlay is
			// up, the exit menu's cancel handler runs; otherwise escape goes to the open sub UI,
			// or else to the main UI.
			if( uExitMenu.Instance.activeSelf == true )
			{
				uExitMenu.Instance.OnClick_Continue();
				return;
			}
			else if (uWating.Instance.activeSelf == true)
			{
				uExitMenu.Instance.Event_CancelBtn();
				return;
			}

			if( UIManager.Instance.GetCurSubUIType() != eSubUI.None )
			{
				UIManager.Instance.GetCurSubUI().OnKeyEscape();
			}
			else
			{
				UIManager.Instance.GetCurMainUI().OnKeyEscape();
			}
		}
		#endregion

		//////////////////////
		//	기타
		//////////////////////

		// 게임 설정
		static MyData.Data.RV3_NitroChargeSpeedTable[] NitroChargeSpeedTables;
		/// <summary>
		/// Static caches filled by SetRaceTable. The getters below index them directly, so
		/// SetRaceTable must run first.
		/// </summary>
		static MyData.Data.RV3_NitroChargeTimeTable[] NitroChargeTimeTables;
		/// <summary>
		/// Loads each table only while it is null or empty, so repeated calls do not reload it.
		/// </summary>
		static public void SetRaceTable()
		{
			if ((null == NitroChargeSpeedTables) || (NitroChargeSpeedTables.Length <= 0))
				NitroChargeSpeedTables = MyData.Data.DataManager.GetRV3_NitroChargeSpeedTables();

			if ((null == NitroChargeTimeTables) || (NitroChargeTimeTables.Length <= 0))
				NitroChargeTimeTables = MyData.Data.DataManager.GetRV3_NitroChargeTimeTables();
		}
		static public MyData.Data.RV3_NitroChargeSpeedTable GetNitroChargeSpeedTable(int _Index)
		{
			// An index past the end is clamped to the last row. With 5 rows, index 7 returns row
			// 4.
			if (_Index >= NitroChargeSpeedTables.Length)
				return NitroChargeSpeedTables[(NitroChargeSpeedTables.Length - 1)];
			return NitroChargeSpeedTables[_Index];
		}
		static public MyData.Data.RV3_NitroChargeTimeTable GetNitroChargeTimeTables(int _Index)
		{
			if (_Index >= NitroChargeTimeTables.Length)
				return NitroChargeTimeTables[(NitroChargeTimeTables.Length - 1)];
			return NitroChargeTimeTables[_Index];
		}
		static public int GetNitroChargeTimeTablesCount()
		{
			// Returns 0 before SetRaceTable has loaded the time table.
			if( NitroChargeTimeTables == null )
				return 0;

			return NitroChargeTimeTables.Length;
		}
		static public string GetEnumString(string v_ID)
		{
			RV3_StringEnumTable Table = DataManager.GetRV3_StringEnumTable(v_ID);
			// A missing entry falls back to the ID itself, so the caller still gets printable
			// text.
			if (Table == null)
				return v_ID;
			return DataManager.GetRV3_StringEnumTable(v_ID).Desc;
		}

		static public string GetString(int v_ID)
		{
			RV3_StringTable Table = DataManager.GetRV3_StringTable(v_ID);
			// A missing entry logs an error and returns an empty string.
			if (Table == null)
			{
				Debug.LogError("Not Find StringTable : ID = " + v_ID);
				return string.Empty;
			}

			return DataManager.GetRV3_StringTable(v_ID).Desc;
		}

		static public int GetBodyDecalTableIndex(MyData.Data.RV3_CarDecalGroupTable _Table, int _Slot)
		{
			// Slots 0 to 9 map to Index1 to Index10; for example, slot 3 returns Index4. Any other
			// slot returns 0.
			switch (_Slot)
			{
				case 0:
					{
						return _Table.Index1;
					}

				case 1:
					{
						return _Table.Index2;
					}

				case 2:
					{
						return _Table.Index3;
					}

				case 3:
					{
						return _Table.Index4;
					}

				case 4:
					{
						return _Table.Index5;
					}

				case 5:
					{
						return _Table.Index6;
					}

				case 6:
					{
						return _Table.Index7;
					}

				case 7:
					{
						return _Table.Index8;
					}

				case 8:
					{
						return _Table.Index9;
					}

				case 9:
					{
						return _Table.Index10;
					}
			}
			return 0;
		}

		static public void ResetProjector(Transform v_Obj)
		{
			// Passing true includes projectors on inactive children.
			Projector[] TempProjectors = v_Obj.GetComponentsInChildren<Projector> ( true );
			for ( int i = 0 ; i < TempProjectors.Length ; ++i )
			{
				if (TempProjectors[i] == null)
					continue;
				// A projector with no material is skipped. The log names the parent CarController
				// when there is one, otherwise the projector.
				if (TempProjectors[i].material == null)
				{
					CarController _con = TempProjectors[i].GetComponentInParent<CarController>();
					if (_con != null)
						Debug.LogError(" ResetProjector : Projector material == null : Car name = " + _con.name);
					else
						Debug.LogError(" ResetProjector : Projector material == null : name = " + TempProjectors[i].name);
					
					continue;
				}
				string l_ShaderName = TempProjectors[i].material.shader.name;

				// Shaders whose names contain "Standard", "Mobile/" or "Legacy Shaders/" are left
				// as they are.
				if (l_ShaderName.Contains("Standard") || l_ShaderName.Contains("Mobile/") || (l_ShaderName.Contains("Legacy Shaders/")))
					continue;

				// Assigns whatever Shader.Find returns for the shader's own name.
				TempProjectors[i].material.shader = Shader.Find(l_ShaderName);
			}
		}

		static public void ResetProjector(GameObject v_Obj)
		{
			ResetProjector(v_Obj.transform);
		}

		public void ShowLoading(bool IsShow)
		{
			// Shows or hides the same waiting overlay that OnCancelBtn checks.
			uWating.Instance.SetActive(IsShow);
		}

		public bool IsShowDebugCode { get { return m_ShowDebugCode; } }
		[SerializeField]
		private bool m_ShowDebugCode = false;

		#region ValuePotion 관련 함수
		/// <summary>
		/// An empty array is ignored. Only the first entry is used, and it must contain
		/// "campaignId", "name" and "quantity", with quantity cast directly to int.
		/// </summary>
		void OnVPRequestReward(string strPlacement, Dictionary<string, object>[] itemDic)
		{
			if (itemDic.Length.Equals(0))
				return;

			VPRequestReward(itemDic[0]["campaignId"].ToString(), itemDic[0]["name"].ToString(), (int)itemDic[0]["quantity"]);
		}

		void VPRequestReward(string strToken, string strName, int iCount)
		{
			// The name is lowercased before it is compared with the eVPEventItem names. Names that
			// match nothing return before any request is sent.
			string strType = strName.ToLower();

			string realType = eRewardType.None.ToString();
			int itemID = 0;

			if (strType.Equals(Constants.eVPEventItem.coin.ToString()))
				realType = eRewardType.Coin.ToString();
			else if (strType.Equals(Constants.eVPEventItem.gem.ToString()))
				realType = eRewardType.Gem.ToString();
			else if (strType.Equals(Constants.eVPEventItem.token.ToString()))
				realType = eRewardType.Token.ToString();
			else if (strType.Equals(Constants.eVPEventItem.ticket.ToString()))
				realType = eRewardType.Ticket.ToString();
			else if (strType.Equals(Constants.eVPEventItem.battery.ToString()))
				realType = eRewardType.Battery.ToString();
			else if (strType.Equals(Constants.eVPEventItem.iron1.ToString()))
			{
				// Material rewards are all sent as Item with a fixed item ID per name. Every other
				// recognised name keeps itemID at 0.
				realType = eRewardType.Item.ToString();
				itemID = 11001;
			}
			else if (strType.Equals(Constants.eVPEventItem.iron2.ToString()))
			{
				realType = eRewardType.Item.ToString();
				itemID = 11002;
			}
			else if (strType.Equals(Constants.eVPEventItem.plastic1.ToString()))
			{
				realType = eRewardType.Item.ToString();
				itemID = 12001;
			}
			else if (strType.Equals(Constants.eVPEventItem.plastic2.ToString()))
			{
				realType = eRewardType.Item.ToString();
				itemID = 12002;
			}
			else if (strType.Equals(Constants.eVPEventItem.rubber1.ToString()))
			{
				realType = eRewardType.Item.ToString();
				itemID = 13001;
			}
			else if (strType.Equals(Constants.eVPEventItem.rubber2.ToString()))
			{
				realType = eRewardType.Item.ToString();
				itemID = 13002;
			}
			else if (strType.Equals(Constants.eVPEventItem.carbon1.ToString()))
			{
				realType = eRewardType.Item.ToString();
				itemID = 14001;
			}
			else if (strType.Equals(Constants.eVPEventItem.carbon2.ToString()))
			{
				realType = eRewardType.Item.ToString();
				itemID = 14002;
			}
			else if (strType.Equals(Constants.eVPEventItem.titanium1.ToString()))
			{
				realType = eRewardType.Item.ToString();
				itemID = 15001;
			}
			else if (strType.Equals(Constants.eVPEventItem.titanium2.ToString()))
			{
				realType = eRewardType.Item.ToString();
				itemID = 15002;
			}
			else if (strType.Equals(Constants.eVPEventItem.vipcard1.ToString()))
				realType = eRewardType.VipCard1.ToString();
			else if (strType.Equals(Constants.eVPEventItem.vipcard2.ToString()))
				realType = eRewardType.VipCard2.ToString();
			else if (strType.Equals(Constants.eVPEventItem.vipcard3.ToString()))
				realType = eRewardType.VipCard3.ToString();
			else
				return;

			// An empty campaign token or a zero count stops the request even for a recognised
			// name.
			if (strToken.Length.Equals(0) || iCount.Equals(0))
				return;

				// The server's reply is handled by ReceiveVPReward.
				NetworkManager.Instance.SendVPEventItem(strToken, realType, itemID, iCount, ReceiveVPReward);
		}

		void ReceiveVPReward(NetworkManager.HttpResult _err, JSONObject _json)
		{
			// Only a successful reply opens the confirmation box. Failures show nothing.
			if (_err == NetworkManager.HttpResult.SUCCEED)
			{
				uMsgBox_Ok.Value Value = new uMsgBox_Ok.Value( Constants.STR.VP_ReceiveEventItem_Success_Title, Constants.STR.VP_ReceiveEventItem_Success_Msg );
				UIManager.Instance.OpenSubUI(eSubUI.SU_MSGBOX_OK, Value);
			}
		}
		#endregion
	}
}

/// <summary>
/// Holds the Android and iOS codes and a test device ID set in the inspector, and exposes the
/// last-awakened instance through Instance.
/// </summary>
public class GoogleAdsManager : MonoBehaviour
{
	#region member
	[SerializeField]
	private string m_AndroidCode = string.Empty;
	[SerializeField]
	private string m_iOSCode = string.Empty;
	[SerializeField]
	private string m_TestDeviceID = string.Empty;
	#endregion

	private static GoogleAdsManager m_Instance = null;
	public static GoogleAdsManager Instance { get { return m_Instance; } }

	void Awake()
	{
		m_Instance = this;	
	}

	void Start()
	{
		
	}

	public void Show()
	{
		return;
	}
}
/// <summary>
/// Creates the analytics object from a prefab in Awake and starts a session, then stops the session
/// in OnDestroy.
/// </summary>
public class GoogleAnalyticsManager : MonoBehaviour
{
	private static GoogleAnalyticsManager m_Instance = null;
	public static GoogleAnalyticsManager Instance { get { return m_Instance; } }

	[SerializeField]
	private GameObject m_GoogleAnalytics;
	private GoogleAnalyticsV4 m_GA;

	void Awake()
	{
		m_Instance = this;

		// Without a prefab, m_GA stays null, so OnDestroy and LogEvent return at once.
		if(m_GoogleAnalytics == null)
			return;

		var go = Instantiate(m_GoogleAnalytics) as GameObject;
		if (go != null)
			m_GA = go.GetComponent<GoogleAnalyticsV4>();
		else
			Debug.LogError("Don't Find Googgle Analytics GameObject!!");

		if (m_GA != null)
			m_GA.StartSession();
		else
			Debug.LogError("Don't Find Googgle Analytics V4!!");

		Debug.Log("GA StartSession()");
	}

	void OnDestroy()
	{
		if (m_GA == null)
			return;

		m_GA.StopSession();

		Debug.Log("GA StopSession()");
	}

	public void LogEvent(string Category, string Action, string Label, long Value)
	{
		if (m_GA == null)
			return;

		m_GA.LogEvent(Category, Action, Label, Value);
	}
}
/// <summary>
/// Keeps one loaded light object per eLightType under this transform and turns on only the
/// requested one.
/// </summary>
public class LightManager : MonoBehaviour
{
	private static LightManager instance_ = null;
	public static LightManager Intance { get { return instance_; } }

	private eLightType curLight_;
	private GameObject curLightObj_;
	Dictionary<eLightType, GameObject> lightDic_ = new Dictionary<eLightType, GameObject>();

	void Awake()
	{
		instance_ = this;
	}
	
	/// <summary>
	/// Asking again for the current type only reactivates its object.
	/// </summary>
	public void ChangeLight(eLightType _type)
	{
		if (curLight_.Equals(_type))
		{
			if (curLightObj_ != null)
				curLightObj_.SetActive(true);
			return;
		}

		switch (_type)
		{
			// Default turns off every cached light but leaves curLight_ and curLightObj_
			// unchanged. A later request for the previous type therefore takes the early branch
			// above and turns only that light back on.
			case eLightType.Default:
				foreach (var _light in lightDic_)
					_light.Value.SetActive(false);
				break;

			default:
				GameObject _obj;
				// A light is loaded and parented under this manager the first time its type is
				// requested. After that, it is reused from the dictionary.
				if (!lightDic_.ContainsKey(_type))
				{
					_obj = ResourceManager.Instance.LoadLight(_type);
					_obj.transform.parent = this.transform;
					lightDic_.Add(_type, _obj);
				}

				// Every cached light except the requested one is turned off.
				foreach (var _light in lightDic_)
					_light.Value.SetActive(_light.Key == _type);

				curLightObj_ = lightDic_[_type];
				curLight_ = _type;
				break;
		}
	}
}
