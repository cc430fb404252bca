// Stand-in for the ValuePotion ads/analytics SDK: shows no ad, keeps the last interstitial placement asked and logs the rest.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class ValuePotionManager
{
	public static Action<string, Dictionary<string, object>[]> OnRequestRewards;
	public static string LastInterstitialPlacement;

	public static void Initialize()
	{
		Debug.Log("ValuePotion Initialize");
	}

	public static void SetPushEnable(bool _enable)
	{
		Debug.Log("ValuePotion SetPushEnable " + _enable);
	}

	public static void InitGCM(string _senderId)
	{
		Debug.Log("ValuePotion InitGCM " + _senderId);
	}

	public static void OpenInterstitial(string _placement)
	{
		LastInterstitialPlacement = _placement;
		Debug.Log("ValuePotion OpenInterstitial " + _placement);
	}

	public static void TrackEvent(string _category, string _action, string _label, double _value)
	{
		Debug.Log("ValuePotion TrackEvent " + _category + " / " + _action + " / " + _label + " / " + _value);
	}
}
