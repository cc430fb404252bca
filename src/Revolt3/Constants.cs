/*
 * Game-wide constants and small helpers: version numbers, tag, input and preference key names,
 * analytics labels, string IDs and English texts. The helpers map enums to table rows, icon names
 * or result values, and the nested classes only group names.
 */
using UnityEngine;
using MyData.Data;
using Revolt3.Car;

namespace Revolt3
{
	public class Constants
	{
		public const int LocalGameVersion = 1;
		public const int LocalHighVersion = 0;
		public const int LocalLowVersion = 0;
		/// <summary>
		/// Static rather than const, so it can be changed at run time.
		/// </summary>
		public static int PatchPathType = 0;
		public const int Total_Friends_Count = 50;

		public static string GetCarClassIcon(CarTableData _data)
		{
			// CarGrade is cast to eCarRankType, so a grade of 2 gives Icon_Class_B.
			return "Icon_Class_" + ((eCarRankType)_data.BodyTable.CarGrade).ToString();
		}

		public static RV3_DrawingTable GetMyGachaTable(eDrawingType _type)
		{
			// Drawing rows are keyed from 1, so Normal reads row 1 and Premium reads row 2.
			return DataManager.GetTable<RV3_DrawingTable>((int)_type + 1);
		}

		public static float GetSpeedFactor()
		{
			return 3.6f;
		}

		/// <summary>
		/// Timing below 0 gives 2, from 0 up to 0.1 gives 0, from 0.1 up to 0.3 gives 1, and 0.3 or
		/// more gives 2; 0.15, for example, gives 1.
		/// </summary>
		public static float GetStartBoosterResult(float _timing)
		{
			if (_timing < 0f)
				return 2f;
			if (_timing < 0.1f)
				return 0f;
			if (_timing < 0.3f)
				return 1f;
			return 2f;
		}

		public class Table
		{
			public const int MaxReinforceMaterial = 3;
		}

		public class Tag
		{
			/// <summary>
			/// Program sets this tag on the object that holds the user Data.
			/// </summary>
			public const string UserData = "UserData";
		}

		public class Input
		{
			public const string Cancel = "Cancel";
		}

		public class PlayerPrefs
		{
			public const string MyLanguage = "MyLanguage";
		}

		public class Vec3
		{
			public static Vector3 One = new Vector3(1f, 1f, 1f);
		}

		/// <summary>
		/// Declaration order fixes the values: coin is 0, iron1 is 5 and vipcard3 is 17.
		/// </summary>
		public enum eVPEventItem
		{
			coin,
			gem,
			token,
			ticket,
			battery,
			iron1,
			iron2,
			plastic1,
			plastic2,
			rubber1,
			rubber2,
			carbon1,
			carbon2,
			titanium1,
			titanium2,
			vipcard1,
			vipcard2,
			vipcard3,
		}

		public class Ananlytics
		{
			public const string Category_Game = "Game";
			public const string Action_WGPMode = "WGPMode";
			public const string Action_Car = "Car";
			public const string Label_StagePlay = "StagePlay";
			public const string Label_TotalPlay = "TotalPlay";
			public const int Value_Count = 1;

			public const string PM_Entry_Cargo = "entry_cargo";
			public const string PM_Entry_Upgrade = "entry_upgrade";
			public const string PM_Entry_Customize = "entry_customize";
			public const string PM_Entry_ModeSelect = "entry_modeselect";
			public const string PM_Entry_ExclusiveItem = "entry_exclusiveitem";
		}

		public class STR
		{
			/// <summary>
			/// Integer IDs numbered from 1001 to 1005; the string constants below hold text.
			/// </summary>
			public const int REWARDS = 1001;
			public const int RACE_ENDS_LEADERBOARDR_EWARDS = 1002;
			public const int Done = 1003;
			public const int Daily_Pos_Comma_Rewards = 1004;
			public const int NumberNo = 1005;

			public const string Error = "Error";
			public const string PlayerID = "PlayerID";
			public const string Select_All = "Select all ";
			/// <summary>
			/// Both format strings take two arguments; string.Format(FormatCount, 3, 50) gives
			/// 3/50.
			/// </summary>
			public const string FormatCount = "{0}/{1}";
			public const string Friends_Total = "Friends {0}/{1}";
			public const string Friends_TotalAcceptRequest = "Requests {0}/{1}";
			public const string Title_Internal = "Internal";
			public const string Title_Grand = "Grand";
			public const string Title_Prix = "Prix";
			public const string PushNotification_FullBatteryTitle = "Battery full";
			public const string PushNotification_FullBattery = "Your battery is fully charged. Time to race!";
			public const string PushNotification_FreeGachaTitle = "Free draw";
			public const string PushNotification_FreeStandardGacha = "A free standard draw is ready.";
			public const string PushNotification_FreePremiumGacha = "A free premium draw is ready.";
			public const string VP_ReceiveEventItem_Success_Title = "Reward";
			public const string VP_ReceiveEventItem_Success_Msg = "Your reward has been delivered.";
		}
	}
}
