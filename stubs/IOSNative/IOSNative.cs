// Stand-in for the iOS Native plugin: its locale and notification events, raised only by the host or a test.
using System;

public enum UserNotificationType
{
	None = 0,
	Badge = 1,
	Sound = 2,
	Alert = 4
}

public class IOSNativeUtility
{
	public static Action<ISN_Locale> OnLocaleLoaded;
}

public class IOSNotificationController
{
	public static Action<IOSNotificationDeviceToken> OnDeviceTokenReceived;
	public static Action<ISN_Result> OnNotificationScheduleResult;
	public static Action<ISN_LocalNotification> OnLocalNotificationReceived;
	public static int AllowedNotificationsType { get; set; }
}

public class IOSNotificationDeviceToken
{
	public string tokenString { get; private set; }

	public IOSNotificationDeviceToken(string _tokenString) { tokenString = _tokenString; }
}

public class ISN_Locale
{
	public string CountryCode { get; private set; }

	public ISN_Locale(string _countryCode) { CountryCode = _countryCode; }
}

public class ISN_LocalNotification
{
	public string Data { get; private set; }
	public string Message { get; private set; }

	public ISN_LocalNotification(string _message, string _data) { Message = _message; Data = _data; }
}

public class ISN_Result
{
	public bool IsSucceeded { get; private set; }

	public ISN_Result(bool _isSucceeded) { IsSucceeded = _isSucceeded; }
}
