// Stand-in for the Google Analytics for Unity (GAv4) plugin: logs, and keeps the session flag and the last event.
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
	public bool IsSessionActive { get; private set; }
	public string LastEvent { get; private set; }

	public void StartSession()
	{
		IsSessionActive = true;
		Debug.Log("GAv4 StartSession");
	}

	public void StopSession()
	{
		IsSessionActive = false;
		Debug.Log("GAv4 StopSession");
	}

	public void LogEvent(string _eventCategory, string _eventAction, string _eventLabel, long _value)
	{
		LastEvent = _eventCategory + "/" + _eventAction + "/" + _eventLabel + "/" + _value;
		Debug.Log("GAv4 LogEvent " + LastEvent);
	}
}
