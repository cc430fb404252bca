using MyData.Data;
using UnityEngine;

namespace Revolt3.UI.Multi
{
	/// <summary>
	/// One row of the multiplayer season reward list, showing its reward row's ID.
	/// </summary>
	public class RewardSeasonItem : MonoBehaviour
	{
		[SerializeField] UILabel labID_;

		public void Set(RV3_MultiplayRankRewardTable _table)
		{
			labID_.text = _table.ID.ToString();
		}
	}
}
