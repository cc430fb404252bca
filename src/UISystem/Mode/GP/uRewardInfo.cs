using MyData.Data;
using UnityEngine;

namespace UISystem.Mode.GP
{
	/// <summary>
	/// The reward buttons of a grand prix; each opens the reward list of its day type.
	/// </summary>
	public class uRewardInfo : MonoBehaviour
	{
		eGPType type_;

		public void Set(eGPType _type)
		{
			type_ = _type;
		}

		public void OnClick_Daily()
		{
			UIManager.Instance.OpenSubUI(eSubUI.SU_POPUP_MODE_REWARDS, new uPopupMode_Rewards.Value(eRaceDayType.Daily, type_));
		}

		public void OnClick_RaceEnds()
		{
			UIManager.Instance.OpenSubUI(eSubUI.SU_POPUP_MODE_REWARDS, new uPopupMode_Rewards.Value(eRaceDayType.Weekly, type_));
		}
	}
}
