using System.Collections.Generic;
using Revolt3.Library;
using UISystem;

namespace Revolt3.Mode
{
	public class CampaignMgr : Singleton<CampaignMgr>
	{
		public class LotteryInfo
		{
			public List<ResultReward> Reward = new List<ResultReward>();
		}

		public class ResultInfo
		{
			public List<ResultReward> BoxReward = new List<ResultReward>();
			public List<ResultReward> RndReward = new List<ResultReward>();
			public LotteryInfo LotteryReward = new LotteryInfo();
		}

		public ResultInfo Result { get; set; } = new ResultInfo();

		/// <summary>
		/// Level rewards have no screen of their own: the current result screen gives way to the
		/// finish screen. False while UIManager cannot close it yet.
		/// </summary>
		public bool OpenRaceResult_LevelRewards(UIRaceRsultValue _value)
		{
			return UIManager.Instance.CloseSubUI(1, new OpenSubUIValue(eSubUI.SU_RACE_RESULT_FINISH, _value));
		}
	}
}
