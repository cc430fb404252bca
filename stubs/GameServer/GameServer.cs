// Stand-in for the game server: answers the game's JSON commands over HTTP on 127.0.0.1 from a few players and the grand prix kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Boomlagoon.JSON;

namespace GameServer
{
	public class Ticket
	{
		public int Count, Max;
		public TimeSpan Interval;
		public DateTime ChargeFrom;

		public void Charge(DateTime _now)
		{
			int l_Charged = Count >= Max ? 0 : Math.Min(Max - Count, (int)((_now - ChargeFrom).Ticks / Interval.Ticks));
			Count += l_Charged;
			ChargeFrom = Count >= Max ? _now : ChargeFrom + l_Charged * Interval;
		}

		public double FullChargeSeconds(DateTime _now)
		{
			return Count >= Max ? 0 : ((Max - Count) * Interval - (_now - ChargeFrom)).TotalSeconds;
		}
	}

	public class Car
	{
		public int JointID = 3, OperationLevel = 101, ControlLevel = 201, TireLevel = 301, UpgradeLevel = 1, DecalSlot;
		public int[] OperationStep = new int[4], ControlStep = new int[4], TireStep = new int[4];
	}

	public class Player
	{
		public string ID, Device, Nickname, GcmToken;
		public int CarCount = 1, StandardCount = 1, PremiumCount = 1;
		public int Coin;
		public Dictionary<int, int> Items = new Dictionary<int, int>();
		public DateTime StandardRefresh, PremiumRefresh;
		public List<string> Friends = new List<string>(), Requests = new List<string>(), Tokens = new List<string>();
		public Dictionary<string, Ticket> Tickets = new Dictionary<string, Ticket>();
		public Dictionary<string, int> Rewards = new Dictionary<string, int>();
		public Dictionary<string, string> Payments = new Dictionary<string, string>();
		public Car Car = new Car();
	}

	public class GrandPrix
	{
		public int ID, Season, Lap;
		public int[] Tracks;
		public DateTime Start;
		public TimeSpan DayLength;
	}

	public class Server
	{
		public const int FriendPageSize = 20;

		public readonly List<Player> Players = new List<Player>();
		public readonly Dictionary<string, GrandPrix> GP = new Dictionary<string, GrandPrix>();
		private HttpListener m_Listener;

		public Server()
		{
			DateTime l_Now = DateTime.Now;
			foreach (string l_Nick in new[] { "Blaze", "Comet", "Drift", "Echo" })
			{
				AddPlayer("device-" + (Players.Count + 1), l_Nick, l_Now).CarCount = 3;
			}
			Players[0].Friends.AddRange(new[] { Players[1].ID, Players[2].ID });
			Players[1].Friends.Add(Players[0].ID);
			Players[2].Friends.Add(Players[0].ID);
			Players[0].Requests.Add(Players[3].ID);
			Players[0].Tickets["Battery"].Count = 2;
			GP["IGP"] = new GrandPrix { ID = 1, Season = 1, Lap = 3, Tracks = new[] { 1, 2 }, Start = l_Now.Date, DayLength = TimeSpan.FromDays(1) };
			GP["WGP"] = new GrandPrix { ID = 1, Season = 1, Lap = 5, Tracks = new[] { 2, 1 }, Start = l_Now.Date, DayLength = TimeSpan.FromDays(1) };
		}

		public Player AddPlayer(string _device, string _nickname, DateTime _now)
		{
			Player l_Player = new Player { ID = (1001 + Players.Count).ToString(), Device = _device, Nickname = _nickname, StandardRefresh = _now.AddDays(-1), PremiumRefresh = _now.AddDays(-1) };
			l_Player.Tickets["Battery"] = new Ticket { Count = 5, Max = 5, Interval = TimeSpan.FromMinutes(10), ChargeFrom = _now };
			l_Player.Tickets["Ticket"] = new Ticket { Count = 3, Max = 3, Interval = TimeSpan.FromHours(1), ChargeFrom = _now };
			Players.Add(l_Player);
			return l_Player;
		}

		public string Start()
		{
			TcpListener l_Probe = new TcpListener(IPAddress.Loopback, 0);
			l_Probe.Start();
			int l_Port = ((IPEndPoint)l_Probe.LocalEndpoint).Port;
			l_Probe.Stop();
			m_Listener = new HttpListener();
			m_Listener.Prefixes.Add("http://127.0.0.1:" + l_Port + "/");
			m_Listener.Start();
			m_Listener.BeginGetContext(OnContext, null);
			return "http://127.0.0.1:" + l_Port;
		}

		public void Stop()
		{
			m_Listener.Close();
		}

		private void OnContext(IAsyncResult _ar)
		{
			HttpListenerContext l_Context;
			try
			{
				l_Context = m_Listener.EndGetContext(_ar);
				m_Listener.BeginGetContext(OnContext, null);
			}
			catch (Exception)
			{
				return;
			}
			JSONObject l_Body = JSONObject.Parse(new StreamReader(l_Context.Request.InputStream).ReadToEnd()) ?? new JSONObject();
			JSONObject l_Reply;
			lock (Players)
			{
				l_Reply = Answer(l_Context.Request.Url.AbsolutePath.Trim('/'), l_Body, DateTime.Now);
			}
			byte[] l_Bytes = Encoding.UTF8.GetBytes(l_Reply.ToString());
			l_Context.Response.ContentType = "application/json";
			l_Context.Response.OutputStream.Write(l_Bytes, 0, l_Bytes.Length);
			l_Context.Response.Close();
		}

		public JSONObject Answer(string _command, JSONObject _body, DateTime _now)
		{
			if (_command == "login")
			{
				string l_Device = _body.GetString("device");
				return UserReply(Players.Find(p => p.Device == l_Device) ?? AddPlayer(l_Device, "Guest" + (1001 + Players.Count), _now), _now);
			}
			Player l_Player = Players.Find(p => p.ID == _body.GetString("uid"));
			if (l_Player == null)
				return Error("unknown user");

			switch (_command)
			{
				case "gcm":
					l_Player.GcmToken = _body.GetString("token");
					return Reply();
				case "nick":
					string l_Nick = _body.GetString("nick");
					if (l_Nick.Length == 0 || Players.Any(p => p != l_Player && p.Nickname == l_Nick))
						return Error("nickname not available");
					l_Player.Nickname = l_Nick;
					return UserReply(l_Player, _now);
				case "friendList":
					int l_Page = (int)_body.GetNumber("page");
					JSONObject l_List = Reply();
					l_List.Add("page", l_Page);
					l_List.Add("total", l_Player.Friends.Count);
					l_List.Add("friends", Describe(l_Player.Friends.Skip(l_Page * FriendPageSize).Take(FriendPageSize).Select(id => Players.Find(p => p.ID == id))));
					l_List.Add("requests", Describe(l_Player.Requests.Select(id => Players.Find(p => p.ID == id))));
					return l_List;
				case "friendSearch":
					string l_Text = _body.GetString("nick");
					JSONObject l_Found = Reply();
					l_Found.Add("players", Describe(Players.Where(p => p != l_Player && p.Nickname.IndexOf(l_Text, StringComparison.OrdinalIgnoreCase) >= 0)));
					return l_Found;
				case "vpEventItem":
					string l_Token = _body.GetString("token");
					int l_Count = (int)_body.GetNumber("count");
					if (l_Player.Tokens.Contains(l_Token))
						return Error("reward already received");
					l_Player.Tokens.Add(l_Token);
					string l_Key = _body.GetString("type") + ((int)_body.GetNumber("itemId") != 0 ? ":" + _body.GetNumber("itemId") : "");
					l_Player.Rewards[l_Key] = (l_Player.Rewards.TryGetValue(l_Key, out int l_Had) ? l_Had : 0) + l_Count;
					return Reply();
				case "shopBuy":
					string l_Payment = _body.GetString("paymentId");
					if (l_Payment.Length == 0 || l_Player.Payments.ContainsKey(l_Payment))
						return Error("payment refused");
					l_Player.Payments[l_Payment] = _body.GetString("shopType") + ":" + _body.GetNumber("id");
					return Reply();
				case "igpInfo":
				case "wgpInfo":
					GrandPrix l_GP = GP[_command.Substring(0, 3).ToUpper()];
					int l_Day = (int)((_now - l_GP.Start).Ticks / l_GP.DayLength.Ticks) + 1;
					JSONObject l_Info = Reply();
					l_Info.Add("id", l_GP.ID);
					l_Info.Add("season", l_GP.Season);
					l_Info.Add("day", l_Day);
					l_Info.Add("trackNum", (l_Day - 1) % l_GP.Tracks.Length + 1);
					l_Info.Add("trackId", l_GP.Tracks[(l_Day - 1) % l_GP.Tracks.Length]);
					l_Info.Add("lap", l_GP.Lap);
					l_Info.Add("dayEndTime", (l_GP.Start + l_Day * l_GP.DayLength - _now).TotalSeconds);
					return l_Info;
				case "raceStart":
					Ticket l_Ticket;
					if (!l_Player.Tickets.TryGetValue(_body.GetString("ticket"), out l_Ticket))
						return Error("unknown ticket");
					l_Ticket.Charge(_now);
					if (l_Ticket.Count == 0)
						return Error("no ticket");
					l_Ticket.Count--;
					return UserReply(l_Player, _now);
				case "exitRoom":
					return Reply();
			}
			return Error("unknown command " + _command);
		}

		private static JSONObject Reply()
		{
			JSONObject l_Reply = new JSONObject();
			l_Reply.Add("result", 0);
			return l_Reply;
		}

		private static JSONObject Error(string _message)
		{
			JSONObject l_Reply = new JSONObject();
			l_Reply.Add("result", 1);
			l_Reply.Add("error", _message);
			return l_Reply;
		}

		private static JSONArray Describe(IEnumerable<Player> _players)
		{
			JSONArray l_Array = new JSONArray();
			foreach (Player l_Player in _players)
			{
				JSONObject l_Item = new JSONObject();
				l_Item.Add("id", l_Player.ID);
				l_Item.Add("nickname", l_Player.Nickname);
				l_Array.Add(l_Item);
			}
			return l_Array;
		}

		private static JSONArray Numbers(int[] _values)
		{
			JSONArray l_Array = new JSONArray();
			foreach (int l_Value in _values)
				l_Array.Add(l_Value);
			return l_Array;
		}

		private static JSONObject UserReply(Player _player, DateTime _now)
		{
			JSONObject l_Free = new JSONObject();
			l_Free.Add("standardCount", _player.StandardCount);
			l_Free.Add("premiumCount", _player.PremiumCount);
			l_Free.Add("standardRefreshTime", _player.StandardRefresh.ToString("o"));
			l_Free.Add("premiumRefreshTime", _player.PremiumRefresh.ToString("o"));
			JSONObject l_User = new JSONObject();
			l_User.Add("id", _player.ID);
			l_User.Add("nickname", _player.Nickname);
			l_User.Add("carCount", _player.CarCount);
			l_User.Add("coin", _player.Coin);
			JSONArray l_Items = new JSONArray();
			foreach (KeyValuePair<int, int> l_Pair in _player.Items)
			{
				JSONObject l_Item = new JSONObject();
				l_Item.Add("id", l_Pair.Key);
				l_Item.Add("count", l_Pair.Value);
				l_Items.Add(l_Item);
			}
			l_User.Add("items", l_Items);
			l_User.Add("exclusiveItem", l_Free);
			JSONObject l_Car = new JSONObject();
			l_Car.Add("jointId", _player.Car.JointID);
			l_Car.Add("operationLevel", _player.Car.OperationLevel);
			l_Car.Add("controlLevel", _player.Car.ControlLevel);
			l_Car.Add("tireLevel", _player.Car.TireLevel);
			l_Car.Add("upgradeLevel", _player.Car.UpgradeLevel);
			l_Car.Add("operationStep", Numbers(_player.Car.OperationStep));
			l_Car.Add("controlStep", Numbers(_player.Car.ControlStep));
			l_Car.Add("tireStep", Numbers(_player.Car.TireStep));
			l_Car.Add("decalSlot", _player.Car.DecalSlot);
			l_User.Add("car", l_Car);
			JSONObject l_Battery = new JSONObject();
			foreach (KeyValuePair<string, Ticket> l_Pair in _player.Tickets)
			{
				l_Pair.Value.Charge(_now);
				JSONObject l_Item = new JSONObject();
				l_Item.Add("count", l_Pair.Value.Count);
				l_Item.Add("fullChargeTime", l_Pair.Value.FullChargeSeconds(_now));
				l_Battery.Add(l_Pair.Key, l_Item);
			}
			JSONObject l_Reply = Reply();
			l_Reply.Add("user", l_User);
			l_Reply.Add("battery", l_Battery);
			return l_Reply;
		}
	}
}
