/*
 * Drives the game's screens. MainUIBase and SubUIBase are the hooks each screen overrides, and
 * UIManager instantiates the prefabs it registered in Awake. Opening a main UI replaces the
 * current main screen and can clear the sub UI stack, while sub UIs stack on top and can hide the
 * one beneath. Sub UI opens and closes run as coroutines counted in busy_, and OpenSubUIValue lets
 * a close chain into the next sub UI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Revolt3;

namespace UISystem
{
	public class UIValueBase
	{
	}

	/// <summary>
	/// Names a sub UI and its argument, so that CloseSubUI can open it once closing has finished.
	/// </summary>
	public class OpenSubUIValue : UIValueBase
	{
		public eSubUI type_;
		public UIValueBase value_;

		public OpenSubUIValue(eSubUI _type, UIValueBase _value)
		{
			type_ = _type;
			value_ = _value;
		}
	}

	public class MainUIBase : MonoBehaviour
	{
		public virtual eMainUI GetUIType()
		{
			// Without an override, the screen registers under eMainUI's zero value.
			return default(eMainUI);
		}

		public virtual IEnumerator OnOpen(UIValueBase _value)
		{
			yield break;
		}

		public virtual void OnKeyEscape()
		{
			uExitMenu.Instance.Event_CancelBtn();
		}
	}

	public class SubUIBase : MonoBehaviour
	{
		public virtual eSubUI GetUIType()
		{
			return eSubUI.None;
		}

		public virtual bool IsHideParentUI()
		{
			// When an override returns true, opening this sub UI deactivates the one below it
			// until this one closes.
			return false;
		}

		public virtual IEnumerator OnOpen(UIValueBase _value)
		{
			yield break;
		}

		public virtual IEnumerator OnClose()
		{
			yield break;
		}

		public virtual void OnBtnClose()
		{
			// Closes whichever sub UI is on top, which need not be this one.
			UIManager.Instance.CloseSubUI();
		}

		public virtual void OnKeyEscape()
		{
			OnBtnClose();
		}
	}

	/// <summary>
	/// Opens the screens given as prefabs in screens_: one main UI at a time and a stack of sub UIs.
	/// While a sub UI is opening or closing, CloseSubUI refuses (returns false).
	/// </summary>
	public class UIManager : MonoBehaviour
	{
		public delegate void PopupCallback();

		public static UIManager Instance { get; private set; }

		public List<GameObject> screens_ = new List<GameObject>();

		/// <summary>
		/// Both registries are keyed by the type each screen reports, so a later screen with the
		/// same type replaces an earlier one.
		/// </summary>
		Dictionary<eMainUI, MainUIBase> mainPrefabs_ = new Dictionary<eMainUI, MainUIBase>();
		Dictionary<eSubUI, SubUIBase> subPrefabs_ = new Dictionary<eSubUI, SubUIBase>();
		List<SubUIBase> subUIs_ = new List<SubUIBase>();
		eMainUI curMainUIType_;
		MainUIBase curMainUI_;
		/// <summary>
		/// This is a counter rather than a flag: overlapping opens each add one, and closing is
		/// refused until all of them finish.
		/// </summary>
		int busy_;

		void Awake()
		{
			Instance = this;
			foreach (GameObject screen in screens_)
			{
				SubUIBase sub = screen.GetComponent<SubUIBase>();
				if (sub != null)
					subPrefabs_[sub.GetUIType()] = sub;
				MainUIBase main = screen.GetComponent<MainUIBase>();
				if (main != null)
					mainPrefabs_[main.GetUIType()] = main;
			}
		}

		#region MainUI
		public void OpenMainUI(eMainUI _type)
		{
			OpenMainUI(_type, null, true);
		}

		/// <summary>
		/// _closeSubUIs closes every open sub UI first; the type becomes current even when no screen serves it.
		/// </summary>
		public void OpenMainUI(eMainUI _type, UIValueBase _value, bool _closeSubUIs)
		{
			curMainUIType_ = _type;
			if (_closeSubUIs)
			{
				// Closes from the top down, without waiting for any OnClose to finish.
				for (int i = subUIs_.Count - 1; i >= 0; --i)
				{
					StartCoroutine(subUIs_[i].OnClose());
					Destroy(subUIs_[i].gameObject);
				}
				subUIs_.Clear();
			}
			if (curMainUI_ != null)
				Destroy(curMainUI_.gameObject);

			MainUIBase prefab;
			if (!mainPrefabs_.TryGetValue(_type, out prefab))
			{
				Debug.Log("UIManager: no main UI for " + _type);
				return;
			}
			curMainUI_ = Create(prefab);
			// OnOpen runs on the new screen itself, so its coroutine stops if that screen is
			// destroyed.
			curMainUI_.StartCoroutine(curMainUI_.OnOpen(_value));
		}

		public eMainUI GetCurMainUIType()
		{
			return curMainUIType_;
		}

		public MainUIBase GetCurMainUI()
		{
			return curMainUI_;
		}
		#endregion

		#region SubUI
		public void OpenSubUI(eSubUI _type)
		{
			OpenSubUI(_type, null);
		}

		public void OpenSubUI(eSubUI _type, UIValueBase _value)
		{
			SubUIBase prefab;
			if (!subPrefabs_.TryGetValue(_type, out prefab))
			{
				Debug.Log("UIManager: no sub UI for " + _type);
				return;
			}
			SubUIBase ui = Create(prefab);
			if (ui.IsHideParentUI() && subUIs_.Count > 0)
				subUIs_[subUIs_.Count - 1].gameObject.SetActive(false);
			subUIs_.Add(ui);
			StartCoroutine(Open(ui, _value));
		}

		public bool CloseSubUI()
		{
			return CloseSubUI(1, null);
		}

		/// <summary>
		/// Closes the top _count sub UIs (each parent shown again), then opens _next when given.
		/// </summary>
		public bool CloseSubUI(int _count, OpenSubUIValue _next)
		{
			// For example, while an open is still running busy_ is 1, so nothing closes and the
			// caller gets false.
			if (busy_ > 0)
				return false;
			StartCoroutine(Close(_count, _next));
			return true;
		}

		public SubUIBase FindSubUI(eSubUI _type)
		{
			// Returns the topmost match when the same type is open more than once, or null when
			// none is open.
			return subUIs_.FindLast(ui => ui.GetUIType() == _type);
		}

		public SubUIBase GetCurSubUI()
		{
			return subUIs_.Count > 0 ? subUIs_[subUIs_.Count - 1] : null;
		}

		public eSubUI GetCurSubUIType()
		{
			SubUIBase ui = GetCurSubUI();
			return ui != null ? ui.GetUIType() : eSubUI.None;
		}

		IEnumerator Open(SubUIBase _ui, UIValueBase _value)
		{
			++busy_;
			yield return _ui.StartCoroutine(_ui.OnOpen(_value));
			--busy_;
		}

		IEnumerator Close(int _count, OpenSubUIValue _next)
		{
			++busy_;
			// Stops early once the stack is empty; for example, a _count of 3 with two sub UIs
			// open closes two.
			for (int i = 0; i < _count && subUIs_.Count > 0; ++i)
			{
				SubUIBase ui = subUIs_[subUIs_.Count - 1];
				yield return ui.OnClose();
				subUIs_.Remove(ui);
				Destroy(ui.gameObject);
				// Reactivates the new top, undoing any hide done when it was covered.
				if (subUIs_.Count > 0)
					subUIs_[subUIs_.Count - 1].gameObject.SetActive(true);
			}
			--busy_;
			// For example, CloseSubUI(1, next) with two sub UIs open closes the top one, shows the
			// bottom one again, then opens next above it.
			if (_next != null)
				OpenSubUI(_next.type_, _next.value_);
		}
		#endregion

		T Create<T>(T _prefab) where T : MonoBehaviour
		{
			T ui = Instantiate(_prefab);
			// New screens are parented under the manager and activated even if the prefab was
			// saved inactive.
			ui.transform.parent = transform;
			ui.gameObject.SetActive(true);
			return ui;
		}

		public void SetDbgCode(string _code)
		{
			Debug.Log("DbgCode: " + _code);
		}

		#region Popup
		public static void OpenErrorPopup(NetworkManager.HttpResult _err, PopupCallback _callback = null)
		{
			OpenPopup(Constants.STR.Error, _err.ToString(), _callback);
		}

		public static void OpenErrorPopup(string _msg)
		{
			OpenPopup(Constants.STR.Error, _msg, null);
		}

		public static void OpenPopup(string _title, string _msg, PopupCallback _callback)
		{
			// Every popup is pushed as an SU_MSGBOX_OK sub UI, so UIManager.Instance must already
			// be set.
			Instance.OpenSubUI(eSubUI.SU_MSGBOX_OK, new uMsgBox_Ok.Value(_title, _msg, _callback));
		}
		#endregion
	}
}
