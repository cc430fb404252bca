/*
 * Shows one grand prix reward row by its table ID.
 */
using MyData.Data;
using UnityEngine;

namespace UISystem.Mode
{
	public class uRewardItem : MonoBehaviour
	{
		[SerializeField] UILabel labID_;

		public void Set(RV3_WGPRewardTable _table)
		{
			labID_.text = _table.ID.ToString();
		}
	}
}
