// Stand-in for the Facebook SDK for Unity (Facebook.Unity): sign-in state the host sets, logout, the Graph API's friend lists over a few made-up friends (paged) and app requests; billing answers unpaid unless a test sets FB.Canvas.TestPaymentId. Callbacks answer on the next frame, as the SDK's do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public interface IResult
	{
		string Error { get; }
		string RawResult { get; }
		IDictionary<string, object> ResultDictionary { get; }
	}

	public interface IPayResult : IResult
	{
	}

	public interface IGraphResult : IResult
	{
	}

	public interface IAppRequestResult : IResult
	{
	}

	public enum HttpMethod
	{
		GET,
		POST,
		DELETE,
	}

	internal class GraphResult : IGraphResult, IAppRequestResult
	{
		public string Error { get; private set; }
		public string RawResult { get; private set; }
		public IDictionary<string, object> ResultDictionary { get; private set; }

		public GraphResult(string _error, Dictionary<string, object> _result)
		{
			Error = _error;
			ResultDictionary = _result;
			RawResult = JsonSerializer.Serialize(_result);
		}
	}

	internal class PayResult : IPayResult
	{
		public string Error { get; private set; }
		public string RawResult { get; private set; }
		public IDictionary<string, object> ResultDictionary { get; private set; }

		public PayResult(string _error, Dictionary<string, object> _result)
		{
			Error = _error;
			ResultDictionary = _result;
			RawResult = JsonSerializer.Serialize(_result);
		}
	}

	public static class FB
	{
		/// <summary>
		/// Here any code can set sign-in directly; in the Facebook SDK this property is read-only
		/// and turns true only after a login call succeeds.
		/// </summary>
		public static bool IsLoggedIn { get; set; }

		// The signed-in player's friends: the first six play the game, the others can be invited.
		private static readonly string[] s_friends = { "Ava Brooks", "Ben Cole", "Cara Diaz", "Dev Ellis", "Eli Ford", "Fay Grant", "Gus Hale", "Ivy Jones", "Jon Kerr", "Kim Lowe", "Leo Mann", "Mia Nash" };
		private const int PlayingCount = 6;
		private static int s_requests;

		/// <summary>
		/// Answers "/me/friends" (friends who play) and "/me/invitable_friends" a page at a time:
		/// "limit" entries from the "after" cursor, with "paging.next" while more remain.
		/// </summary>
		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
		{
			// The method and formData are ignored, so POST and DELETE get the same friend page as
			// GET, unlike the SDK, which sends them to the Graph API.
			string[] l_Parts = query.Split('?');
			string l_Path = l_Parts[0].TrimStart('/');
			Dictionary<string, string> l_Args = (l_Parts.Length > 1 ? l_Parts[1] : "").Split('&').Select(a => a.Split('=')).Where(a => a.Length == 2).ToDictionary(a => a[0], a => a[1]);
			List<object> l_Data = new List<object>();
			for (int i = 0; i < s_friends.Length; ++i)
			{
				if (l_Path == "me/friends" && i < PlayingCount)
					l_Data.Add(new Dictionary<string, object> { { "id", (101 + i).ToString() }, { "name", s_friends[i] } });
				else if (l_Path == "me/invitable_friends" && i >= PlayingCount)
					l_Data.Add(new Dictionary<string, object> { { "id", "invite-" + (i + 1) }, { "name", s_friends[i] } });
			}

			GraphResult l_Result = new GraphResult("not logged in", new Dictionary<string, object>());
			if (IsLoggedIn)
			{
				int l_After = l_Args.ContainsKey("after") && l_Args["after"].Length > 0 ? Math.Min(int.Parse(l_Args["after"]), l_Data.Count) : 0;
				int l_End = Math.Min(l_Data.Count, l_After + (l_Args.ContainsKey("limit") ? int.Parse(l_Args["limit"]) : 25));
				Dictionary<string, object> l_Paging = new Dictionary<string, object> { { "cursors", new Dictionary<string, object> { { "after", l_End.ToString() } } } };
				if (l_End < l_Data.Count)
					l_Paging["next"] = l_Parts[0] + "?after=" + l_End;
				l_Result = new GraphResult(null, new Dictionary<string, object> { { "data", l_Data.GetRange(l_After, l_End - l_After) }, { "paging", l_Paging } });
			}
			if (callback != null)
				Frames.s_later.Add(() => callback(l_Result));
		}

		public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null, IEnumerable<string> excludeIds = null, int? maxRecipients = null, string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null)
		{
			Debug.Log("FB.AppRequest " + message);
			// No request dialog is shown, unlike the SDK; when signed in, each call succeeds with
			// the next request number.
			GraphResult l_Result = IsLoggedIn
				? new GraphResult(null, new Dictionary<string, object> { { "request", (++s_requests).ToString() }, { "to", to.ToList() } })
				: new GraphResult("not logged in", new Dictionary<string, object>());
			if (callback != null)
				Frames.s_later.Add(() => callback(l_Result));
		}

		public static void LogOut()
		{
			Debug.Log("FB.LogOut");
			IsLoggedIn = false;
		}

		public static class Canvas
		{
			public static string TestPaymentId;

			public static void Pay(string product, string action = "purchaseitem", int quantity = 1, int? quantityMin = null, int? quantityMax = null, string requestId = null, string pricepointId = null, string testCurrency = null, FacebookDelegate<IPayResult> callback = null)
			{
				Debug.Log("FB.Canvas.Pay " + product);

				PayResult l_Result;
				// No payment dialog opens, unlike the SDK; a set TestPaymentId gives one completed
				// payment and is then cleared, so the next call answers canceled again.
				if (TestPaymentId != null)
				{
					l_Result = new PayResult(null, new Dictionary<string, object> { { "payment_id", TestPaymentId }, { "quantity", quantity }, { "request_id", requestId }, { "status", "completed" } });
					TestPaymentId = null;
				}
				else
				{
					l_Result = new PayResult("User canceled the order", new Dictionary<string, object> { { "error_code", 1383010 }, { "error_message", "User canceled the order" } });
				}

				if (callback != null)
					Frames.s_later.Add(() => callback(l_Result));
			}
		}
	}
}
