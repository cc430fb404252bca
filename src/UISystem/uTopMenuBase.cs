using UnityEngine;

namespace UISystem
{
	/// <summary>
	/// One tab of a popup's top menu: a click hands the tab's index to the popup, which then marks
	/// the chosen tab on and the others off.
	/// </summary>
	public class uTopMenuBase : MonoBehaviour
	{
		[SerializeField] private GameObject objOn_;
		[SerializeField] private GameObject objOff_;

		private int index_;
		private DelegateInt onClick_;

		public void Set(int _index, DelegateInt _onClick)
		{
			index_ = _index;
			onClick_ = _onClick;
		}

		public void SetActive(bool _on)
		{
			objOn_.SetActive(_on);
			objOff_.SetActive(!_on);
		}

		public void OnClick()
		{
			if (onClick_ != null)
				onClick_(index_);
		}
	}

	public class uTopMenuWidget : uTopMenuBase
	{
	}
}
