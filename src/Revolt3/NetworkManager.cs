/*
 * Sends each server command as a POST of a JSON body to m_ServerUrl plus "/" plus the command
 * name, then hands the parsed reply and its result code to a callback. Start logs in with the
 * device id. A successful login reply stores the user id, marks the connection and fills Data, and
 * every later request carries that id as uid. Each request runs as its own coroutine, so replies
 * can arrive in any order.
 */
using System.Collections;
using System.Text;
using Boomlagoon.JSON;
using MyData.Data;
using Revolt3.User;
using UnityEngine;

namespace Revolt3
{
	public class NetworkManager : MonoBehaviour
	{
		public enum HttpResult
		{
			SUCCEED,
			/// <summary>
			/// SUCCESS and OK are aliases with the same value as SUCCEED, so a reply whose result
			/// code is 0 matches any of the three.
			/// </summary>
			SUCCESS = SUCCEED,
			OK = SUCCEED,
			FAIL,
			NETWORK_ERROR,
		}

		public delegate void JsonCallback(HttpResult _err, JSONObject _json);

		public static NetworkManager Instance { get; private set; }

		public string m_ServerUrl;
		public string m_DeviceID;
		public bool m_IsLive = false;

		public bool connectServer_;
		public bool IsConnected { get { return connectServer_; } }

		string userID_ = string.Empty;

		void Awake()
		{
			Instance = this;
		}

		void Start()
		{
			JSONObject l_Body = new JSONObject();
			l_Body.Add("device", m_DeviceID);
			Send("login", l_Body, ReceiveLogin);
		}

		void ReceiveLogin(HttpResult _err, JSONObject _json)
		{
			if (_err != HttpResult.SUCCEED)
			{
				Debug.LogError("Login failed : " + (_json == null ? _err.ToString() : _json.GetString("error")));
				return;
			}
			// From here on, each request body carries this id as uid.
			userID_ = _json.GetObject("user").GetString("id");
			connectServer_ = true;
			Data.Instance.FromJsonObjectUserData(_json);
			Data.Instance.FromJsonObjectBattery(_json);
		}

		public bool IsLive()
		{
			return m_IsLive;
		}

		/// <summary>
		/// After this call, requests send an empty uid until a login reply sets the id again.
		/// </summary>
		public void InitData()
		{
			userID_ = string.Empty;
			connectServer_ = false;
		}

		#region Requests
		public void Send(string _command, JSONObject _body, JsonCallback _callback)
		{
			// A null body becomes an empty object because Request always adds the uid to it.
			StartCoroutine(Request(_command, _body ?? new JSONObject(), _callback));
		}

		IEnumerator Request(string _command, JSONObject _body, JsonCallback _callback)
		{
			// The uid is added to the body object the caller passed in.
			_body.Add("uid", userID_);
			WWW l_www = new WWW(m_ServerUrl + "/" + _command, Encoding.UTF8.GetBytes(_body.ToString()));
			yield return l_www;

			// When the request reports an error, nothing is parsed and the result is
			// NETWORK_ERROR. Otherwise the reply's numeric "result" field is cast to HttpResult,
			// so 1 becomes FAIL.
			JSONObject l_json = l_www.error == null ? JSONObject.Parse(l_www.text) : null;
			HttpResult l_result = l_json == null ? HttpResult.NETWORK_ERROR : (HttpResult)(int)l_json.GetNumber("result");
			if (_callback != null)
				_callback(l_result, l_json);
		}

		public void RegisterGCM(string _token)
		{
			JSONObject l_Body = new JSONObject();
			l_Body.Add("token", _token);
			Send("gcm", l_Body, null);
		}

		public void NickChange(string _nick)
		{
			JSONObject l_Body = new JSONObject();
			l_Body.Add("nick", _nick);
			Send("nick", l_Body, null);
		}

		public void SendFriendList(int _page, JsonCallback _callback)
		{
			JSONObject l_Body = new JSONObject();
			l_Body.Add("page", _page);
			Send("friendList", l_Body, _callback);
		}

		public void SendFriendSearch(string _nick, JsonCallback _callback)
		{
			JSONObject l_Body = new JSONObject();
			l_Body.Add("nick", _nick);
			Send("friendSearch", l_Body, _callback);
		}

		public void SendVPEventItem(string _token, string _type, int _itemID, int _count, JsonCallback _callback)
		{
			JSONObject l_Body = new JSONObject();
			l_Body.Add("token", _token);
			l_Body.Add("type", _type);
			l_Body.Add("itemId", _itemID);
			l_Body.Add("count", _count);
			Send("vpEventItem", l_Body, _callback);
		}

		public void ShopBuy_InApp(eShopType _shopType, int _id, string _paymentID, DelegateInt _callback)
		{
			JSONObject l_Body = new JSONObject();
			l_Body.Add("shopType", _shopType.ToString());
			l_Body.Add("id", _id);
			l_Body.Add("paymentId", _paymentID);
			// The shop callback receives only the result code as an int; for example, FAIL arrives
			// as 1.
			Send("shopBuy", l_Body, (HttpResult _err, JSONObject _json) =>
			{
				if (_callback != null)
					_callback((int)_err);
			});
		}
		#endregion
	}
}
