/*
 * Holds the signed-in player's data in one scene object reached through Instance, and fills it
 * from server JSON replies. InitData, run from Awake, resets every field to empty, and the
 * FromJsonObject methods then replace the profile, item counts, car parts, batteries and friend
 * lists as replies arrive. Remaining times from the server are stored as end times on the
 * realtimeSinceStartup clock, so a later read only has to subtract the current clock.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Boomlagoon.JSON;
using MyData.Data;
using Revolt3.Car;
using UnityEngine;

namespace Revolt3.User
{
	public class Data : MonoBehaviour
	{
		public class DescInfo
		{
			public string nickname;
		}

		public class Friend
		{
			public DescInfo DescInfo_;

			public Friend(string _nickname)
			{
				DescInfo_ = new DescInfo();
				DescInfo_.nickname = _nickname;
			}
		}

		public class InviteFBFriend
		{
			public string id;
			public string nickname;
			public bool check;

			public bool ContainsNickname(string _text)
			{
				// Case-insensitive substring test; an empty _text matches every nickname. For
				// example, "ab" matches "xABy".
				return nickname.IndexOf(_text, StringComparison.OrdinalIgnoreCase) >= 0;
			}
		}

		public class Battery
		{
			public int Count;
			/// <summary>
			/// An end time on the realtimeSinceStartup clock, not a duration.
			/// </summary>
			public float FullChargeTime;
		}

		public class UserInfo
		{
			public Dictionary<eTicketType, Battery> battery = new Dictionary<eTicketType, Battery>();
		}

		public class ExclusiveItemInfo
		{
			public int standardCount_;
			public int premiumCount_;
			public DateTime refreshTime_Standard_;
			public DateTime refreshTine_Premium_;
		}

		public static Data Instance { get; private set; }

		public ExclusiveItemInfo exclusiveItemInfo_;
		public string MyID { get; private set; }
		public UserInfo MyInfo { get; private set; }
		public int MyCarCount { get; private set; }
		public int Coin { get; private set; }
		public Dictionary<int, int> Items { get; private set; }
		public int MaxInGameFriendCount { get; private set; }
		public CarTableData SelectedCarTableData { get; set; }
		public List<Friend> FriendList { get; private set; }
		public List<Friend> SearchFriendList { get; private set; }
		public List<Friend> WaitInvateFriendList { get; private set; }
		public List<InviteFBFriend> InviteFBFriendList { get; private set; }

		void Awake()
		{
			Instance = this;
			// The lists and the item dictionary must exist before any FromJsonObject call, because
			// those calls clear them or add to them.
			InitData();
		}

		/// <summary>
		/// Seconds until the battery of this type is full; 0 when full or unknown.
		/// </summary>
		public long BatteryFullChargeTime(eTicketType _type)
		{
			Battery l_Battery;
			if (!MyInfo.battery.TryGetValue(_type, out l_Battery))
				return 0;
			// For example, an end time of 700.9 read at clock 100 gives 600 after truncation. Once
			// the end time has passed, the difference is negative and is raised to 0.
			return Math.Max(0, (long)(l_Battery.FullChargeTime - Time.realtimeSinceStartup));
		}

		public void InitData()
		{
			// Stays null until FromJsonObjectUserData runs.
			exclusiveItemInfo_ = null;
			MyID = string.Empty;
			MyInfo = new UserInfo();
			MyCarCount = 0;
			Coin = 0;
			Items = new Dictionary<int, int>();
			MaxInGameFriendCount = 0;
			SelectedCarTableData = null;
			FriendList = new List<Friend>();
			SearchFriendList = new List<Friend>();
			WaitInvateFriendList = new List<Friend>();
			InviteFBFriendList = new List<InviteFBFriend>();
		}

		#region Json
		public void FromJsonObjectUserData(JSONObject _json)
		{
			JSONObject l_User = _json.GetObject("user");
			MyID = l_User.GetString("id");
			MyCarCount = (int)l_User.GetNumber("carCount");
			Coin = (int)l_User.GetNumber("coin");
			// Items is rebuilt from the reply: ids missing from it are dropped, and an id that
			// appears twice keeps its last count.
			Items.Clear();
			foreach (JSONValue l_Item in l_User.GetArray("items"))
				Items[(int)l_Item.Obj.GetNumber("id")] = (int)l_Item.Obj.GetNumber("count");

			JSONObject l_Free = l_User.GetObject("exclusiveItem");
			exclusiveItemInfo_ = new ExclusiveItemInfo();
			exclusiveItemInfo_.standardCount_ = (int)l_Free.GetNumber("standardCount");
			exclusiveItemInfo_.premiumCount_ = (int)l_Free.GetNumber("premiumCount");
			// RoundtripKind keeps the kind the string states, so a time ending in Z parses as UTC
			// rather than local time.
			exclusiveItemInfo_.refreshTime_Standard_ = DateTime.Parse(l_Free.GetString("standardRefreshTime"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
			exclusiveItemInfo_.refreshTine_Premium_ = DateTime.Parse(l_Free.GetString("premiumRefreshTime"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);

			JSONObject l_Car = l_User.GetObject("car");
			CarParts l_Parts = new CarParts();
			l_Parts.jointid = (int)l_Car.GetNumber("jointId");
			l_Parts.operationLevel = (int)l_Car.GetNumber("operationLevel");
			l_Parts.controlLevel = (int)l_Car.GetNumber("controlLevel");
			l_Parts.tireLevel = (int)l_Car.GetNumber("tireLevel");
			l_Parts.upgradeLevel = (int)l_Car.GetNumber("upgradeLevel");
			l_Parts.operationStep = ReadSteps(l_Car.GetArray("operationStep"));
			l_Parts.controlStep = ReadSteps(l_Car.GetArray("controlStep"));
			l_Parts.tireStep = ReadSteps(l_Car.GetArray("tireStep"));
			l_Parts.decalSlot = (int)l_Car.GetNumber("decalSlot");
			SelectedCarTableData = new CarTableData(l_Parts);
		}

		static int[] ReadSteps(JSONArray _array)
		{
			// Each number is cast to int, which drops any fraction; for example, 2.7 becomes 2.
			return _array.Select(_value => (int)_value.Number).ToArray();
		}

		public void FromJsonObjectBattery(JSONObject _json)
		{
			JSONObject l_Batteries = _json.GetObject("battery");
			// The battery object must hold an entry named after every ticket type, and entries
			// with other names are ignored.
			foreach (eTicketType l_Type in Enum.GetValues(typeof(eTicketType)))
			{
				JSONObject l_Item = l_Batteries.GetObject(l_Type.ToString());
				Battery l_Battery = new Battery();
				l_Battery.Count = (int)l_Item.GetNumber("count");
				// Seconds to full charge become an end time; for example, 120 received at clock 30
				// is stored as 150.
				l_Battery.FullChargeTime = Time.realtimeSinceStartup + (float)l_Item.GetNumber("fullChargeTime");
				MyInfo.battery[l_Type] = l_Battery;
			}
		}

		public void FromJsonObjectFriendList(JSONObject _json)
		{
			// Page 0 starts the list over and later pages append to it, so requesting page 0 again
			// discards what was loaded.
			if (_json.GetNumber("page") == 0)
				FriendList.Clear();
			FriendList.AddRange(ReadFriends(_json.GetArray("friends")));
			// The pending requests and the total are replaced by each page's reply rather than
			// accumulated.
			WaitInvateFriendList = ReadFriends(_json.GetArray("requests"));
			MaxInGameFriendCount = (int)_json.GetNumber("total");
		}

		public void FromJsonObjectFriendSearch(JSONObject _json)
		{
			// Each search replaces the previous results.
			SearchFriendList = ReadFriends(_json.GetArray("players"));
		}

		static List<Friend> ReadFriends(JSONArray _array)
		{
			List<Friend> l_List = new List<Friend>();
			foreach (JSONValue l_Value in _array)
			{
				l_List.Add(new Friend(l_Value.Obj.GetString("nickname")));
			}
			return l_List;
		}
		#endregion
	}
}
