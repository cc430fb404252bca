/*
 * Lists the reward rows for one race day type in a scroll panel. OnOpen shows the daily or
 * race-end title and starts the Set coroutine. Set filters the reward table by the GP manager's
 * current car rank and the given day type. Items in items_ are reused across openings, new ones
 * are instantiated from the prefab only when needed, and leftovers are hidden.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Revolt3;
using UISystem.Mode;

namespace UISystem
{
	public class uPopupMode_Rewards : SubUIBase 
	{
		/// <summary>
		/// Passed to OnOpen to choose the race day type and GP type for the list.
		/// </summary>
		public class Value : UIValueBase
		{
			public MyData.Data.eGPType mode_;
			public MyData.Data.eRaceDayType type_;

			public Value(MyData.Data.eRaceDayType _type, MyData.Data.eGPType _mode){
				type_	= _type;
				mode_	= _mode;
			}
		}

		[SerializeField] UILabel		labTitleRewards_;
		[SerializeField] UILabel		labTitle_RaceEnds_;
		[SerializeField] UILabel		labTitle_DailyPos_;		

		[SerializeField] UILabel		labDone_;

		[SerializeField] UIPanel		panelScroll_;
		[SerializeField] Transform		traParent_;
		[SerializeField] GameObject		prefab_;
		
		public List<uRewardItem> items_	= new List<uRewardItem>();
		
		public override eSubUI GetUIType()
		{    
			return eSubUI.SU_POPUP_MODE_REWARDS;
		} 	

		public override IEnumerator OnOpen(UIValueBase _value)
		{
			Value value = (Value)_value;
			// Daily shows the daily position title. Any other day type shows the race-ends title.
			if(value.type_ == MyData.Data.eRaceDayType.Daily){
				labTitle_RaceEnds_.cachedGameObject.SetActive(false);
				labTitle_DailyPos_.cachedGameObject.SetActive(true);
			}
			else {
				labTitle_RaceEnds_.cachedGameObject.SetActive(true);
				labTitle_DailyPos_.cachedGameObject.SetActive(false);
			}

			// The list fills over several frames while base.OnOpen proceeds.
			StartCoroutine(Set(value.type_, value.mode_));
			return base.OnOpen(_value);
		}

		void OnEnable()
		{
			// The texts are set on every enable, not only on open.
			labTitleRewards_.text		= GameManager.GetString(Constants.STR.REWARDS);
			labTitle_RaceEnds_.text		= GameManager.GetString(Constants.STR.RACE_ENDS_LEADERBOARDR_EWARDS);
			labTitle_DailyPos_.text		= GameManager.GetString(Constants.STR.Daily_Pos_Comma_Rewards);
			labDone_.text				= GameManager.GetString(Constants.STR.Done);
		}
		
		IEnumerator Set(MyData.Data.eRaceDayType _type, MyData.Data.eGPType _mode)
		{
			// The scroll panel is drawn one depth above the enclosing panel.
			panelScroll_.depth = GetComponentInParent<UIPanel>().depth + 1;
			MyData.Data.RV3_WGPRewardTable[] list = MyData.Data.DataManager.GetRV3_WGPRewardTables();
			int itemIndex	= 0;
			int count = list.Length;
			for(int i = 0; i < count; ++i)
			{
				// A row must match both the current car rank and the day type. The table's row
				// order is the display order.
				if(list[i].RankType == Revolt3.Library.Singleton<Revolt3.Mode.GPMgr>.Instance.curGpxCarRank &&
					list[i].RaceDayType == _type)
				{
					// Existing items are refilled in order first; new ones are made only when the
					// list outgrows them. Surplus old items are hidden after the loop.
					if(itemIndex < items_.Count)
					{
						items_[itemIndex].gameObject.SetActive(true);
						items_[itemIndex++].Set(list[i]);
					}
					else {
						GameObject objItem = GameObject.Instantiate<GameObject>(prefab_);
						objItem.SetActive(true);
						objItem.transform.parent = traParent_;
						// New items stack downward 68 units apart, so the item at index 2 sits at
						// y -136. Reused items keep the position they got when they were created.
						objItem.transform.localPosition = new Vector3(0.0f, -68.0f * itemIndex++, 0.0f);
						objItem.transform.localScale = Constants.Vec3.One;
						uRewardItem l_Item = objItem.GetComponent<uRewardItem>();
						if(l_Item != null){
							l_Item.Set(list[i]);
							items_.Add(l_Item);
						}
						// Waits one frame after each new item, so a long first fill is spread over
						// several frames. Reused items need no wait.
						yield return new WaitForEndOfFrame();
					}
				}
			}
			for(int i = itemIndex; i < items_.Count; ++i)
			{
				items_[i].gameObject.SetActive(false);
			}
		}
	}
}
