using MyData.Data;
using Revolt3.Library;
using Revolt3.Mode;

namespace UISystem
{
	/// <summary>
	/// Picks the car rank of the WGP. A pick locks the popup until the WGP popup it opens has closed.
	/// </summary>
	public class uPopupModeSelectWgpRank : SubUIBase
	{
		public bool bLock_;

		public override eSubUI GetUIType()
		{
			return eSubUI.SU_POPUP_SELECT_WGP_RANK;
		}

		public void OnClick_Rank(int _rank)
		{
			if(bLock_)
			{
				return;
			}
			bLock_ = true;
			Singleton<GPMgr>.Instance.curGpxCarRank = (eCarRankType)_rank;
			UIManager.Instance.OpenSubUI(eSubUI.SU_POPUP_MODE_WGP, new uPopupMode_Wgp.Value(true));
		}

		public void TryUnlock()
		{
			bLock_ = false;
		}
	}
}
