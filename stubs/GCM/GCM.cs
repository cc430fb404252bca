// Stand-in for the GCM push plugin: keeps the scheduled local notifications as the device's pending list.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GCM
{
	public class Notification
	{
		public int Id;
		public long DelaySeconds;
		public string Title;
		public string Message;
	}

	public static readonly List<Notification> Pending = new List<Notification>();
	public static bool NotificationsEnabled = true;

	public static string[] SenderIds;
	public static Action<string> ErrorCallback;
	public static Action<Dictionary<string, object>> MessageCallback;
	public static Action<string> RegisteredCallback;
	public static Action<string> UnregisteredCallback;
	public static Action<int> DeleteMessagesCallback;

	public static void Initialize()
	{
		Debug.Log("GCM Initialize");
	}

	public static void Register(params string[] _senderIds)
	{
		// Register does not call RegisteredCallback with a registration id, as the plugin does
		// once GCM answers.
		SenderIds = _senderIds;
		Debug.Log("GCM Register " + string.Join(",", _senderIds));
	}

	public static void SetErrorCallback(Action<string> _callback) { ErrorCallback = _callback; }
	public static void SetMessageCallback(Action<Dictionary<string, object>> _callback) { MessageCallback = _callback; }
	public static void SetRegisteredCallback(Action<string> _callback) { RegisteredCallback = _callback; }
	public static void SetUnregisteredCallback(Action<string> _callback) { UnregisteredCallback = _callback; }
	public static void SetDeleteMessagesCallback(Action<int> _callback) { DeleteMessagesCallback = _callback; }

	public static bool GetNotificationsEnabled()
	{
		return NotificationsEnabled;
	}

	public static void SendNotification(int _id, long _delaySeconds, string _title, string _message)
	{
		Pending.RemoveAll(n => n.Id == _id);
		Pending.Add(new Notification { Id = _id, DelaySeconds = _delaySeconds, Title = _title, Message = _message });
		Debug.Log("GCM SendNotification " + _id + " in " + _delaySeconds + "s : " + _title + " / " + _message);
	}

	public static void ClearAllNotifications()
	{
		Pending.Clear();
		Debug.Log("GCM ClearAllNotifications");
	}
}
