/*
 * Keeps the day info for the two grand prix types and sends their server requests. GetInfo returns
 * IGPInfo_ for eGPType.IGP and WGPInfo_ for any other type, and GPInfo.FromJsonObject fills one of
 * them from a reply. Both race start requests go through SendRaceStart and differ only in the mode
 * table row they read.
 */
using Boomlagoon.JSON;
using MyData.Data;
using Revolt3.Library;
using UnityEngine;

namespace Revolt3.Mode
{
	public class GPMgr : Singleton<GPMgr>
	{
		/// <summary>
		/// One grand prix day as the server gives it; ToDayEndTime is on the realtimeSinceStartup clock.
		/// </summary>
		public class GPInfo
		{
			public int Id;
			public int Season;
			public int Day;
			public int TrackNum;
			public int TrackID;
			public int Lap;
			public float ToDayEndTime;

			public void FromJsonObject(JSONObject _json)
			{
				Id = (int)_json.GetNumber("id");
				Season = (int)_json.GetNumber("season");
				Day = (int)_json.GetNumber("day");
				TrackNum = (int)_json.GetNumber("trackNum");
				TrackID = (int)_json.GetNumber("trackId");
				Lap = (int)_json.GetNumber("lap");
				// The server sends the seconds that remain, and adding the current clock turns
				// them into an end time. For example, 3600 received at clock 100 is stored as
				// 3700.
				ToDayEndTime = Time.realtimeSinceStartup + (float)_json.GetNumber("dayEndTime");
			}
		}

		public eCarRankType curGpxCarRank;
		public GPInfo IGPInfo_ = new GPInfo();
		public GPInfo WGPInfo_ = new GPInfo();

		public GPInfo GetInfo(eGPType _type)
		{
			return _type == eGPType.IGP ? IGPInfo_ : WGPInfo_;
		}

		public void SendIGPInfo(NetworkManager.JsonCallback _callback)
		{
			// Send replaces the null body with an empty object, so the request carries only the
			// uid.
			NetworkManager.Instance.Send("igpInfo", null, _callback);
		}

		public void SendWGPInfo(string _rank, NetworkManager.JsonCallback _callback)
		{
			JSONObject l_Body = new JSONObject();
			l_Body.Add("rank", _rank);
			NetworkManager.Instance.Send("wgpInfo", l_Body, _callback);
		}

		public void SendIGPRaceStart(NetworkManager.JsonCallback _callback)
		{
			SendRaceStart(1, _callback);
		}

		public void SendWGPRaceStart(NetworkManager.JsonCallback _callback)
		{
			SendRaceStart(2, _callback);
		}

		/// <summary>
		/// The server spends one ticket of the type the mode row names.
		/// </summary>
		void SendRaceStart(int _modeID, NetworkManager.JsonCallback _callback)
		{
			JSONObject l_Body = new JSONObject();
			l_Body.Add("ticket", DataManager.GetRV3_ModeTable(_modeID).ERType.ToString());
			NetworkManager.Instance.Send("raceStart", l_Body, _callback);
		}
	}
}
