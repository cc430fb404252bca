// Stand-in for the Facebook SDK for Unity (Facebook.Unity): sign-in state the host sets, logout; billing answers unpaid unless a test sets FB.Canvas.TestPaymentId.
using System.Collections.Generic;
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
		public static bool IsLoggedIn { get; set; }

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
					callback(l_Result);
			}
		}
	}
}
