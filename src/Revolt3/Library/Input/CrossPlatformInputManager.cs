/*
 * Queues button names given to SetButtonDown and, on each UpdateUnityInput call, invokes the click
 * callbacks registered under every queued name. All handlers for one name are combined into a
 * single multicast delegate, which SetClickEvent adds to and DeleteClickEvent removes from. A name
 * pressed twice before an update fires its callbacks twice.
 */
using System;
using System.Collections.Generic;

namespace Revolt3.Library.Input
{
	public static class CrossPlatformInputManager
	{
		static Dictionary<string, Action> clickEvents_ = new Dictionary<string, Action>();
		static List<string> pressed_ = new List<string>();

		public static void SetClickEvent(string _name, Action _callback)
		{
			Action l_events;
			clickEvents_.TryGetValue(_name, out l_events);
			// For a new name, l_events is null, and null plus a callback is just that callback.
			clickEvents_[_name] = l_events + _callback;
		}

		public static void DeleteClickEvent(string _name, Action _callback)
		{
			Action l_events;
			if (clickEvents_.TryGetValue(_name, out l_events))
				clickEvents_[_name] = l_events - _callback;
		}

		public static void SetButtonDown(string _name)
		{
			pressed_.Add(_name);
		}

		public static void FixedUpdateUnityInput()
		{
		}

		public static void UpdateUnityInput()
		{
			// Because the queue is copied and then cleared, presses queued by a callback wait for
			// the next update instead of changing the list being looped over.
			string[] l_pressed = pressed_.ToArray();
			pressed_.Clear();
			foreach (string l_name in l_pressed)
			{
				Action l_events;
				if (clickEvents_.TryGetValue(l_name, out l_events) && l_events != null)
					l_events();
			}
		}
	}
}
