/*
 * Shows the season leaderboard reward list. On open, a coroutine fills one row per multiplay rank
 * reward table, reusing rows in LPList and instantiating Prefab for the rest. The title labels are
 * localized again on every enable.
 */
using MyData.Data;
using Revolt3;
using Revolt3.UI.Multi;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UISystem
{
	public class uMultiSeasonRewardMain : SubUIBase
	{
		public UILabel UILabel_Title_REWARDS;	
		public UILabel UILabel_Title_RACE_ENDS_LEADERBOARDR_EWARDS;	
		public UILabel UILabel_Title_Done;

		public UIPanel Panel_List;
		public Transform Trans_Parent;
		public GameObject Prefab;

		public List<RewardSeasonItem> LPList = new List<RewardSeasonItem>();

		#region SubUiBase

		public override eSubUI GetUIType() { return eSubUI.SU_POPUP_MULTI_SEASON_REWARD_LIST; }
		public override IEnumerator OnOpen( UIValueBase _value )
		{
			// Set runs as a coroutine, so OnOpen returns before the rows are built.
			StartCoroutine( Set() );

			return base.OnOpen( _value );
		}

		#endregion


		#region Function

		public void OnClick_Back()
		{	
			OnBtnClose();
		}

		private void OnEnable()
		{
			SetText();
		}

		public void SetText()
		{
			// Each label passes Unity's null check before being set, so an unassigned label is
			// skipped.
			if( UILabel_Title_REWARDS )
			{
				UILabel_Title_REWARDS.text = GameManager.GetString( Constants.STR.REWARDS );
			}
			if( UILabel_Title_RACE_ENDS_LEADERBOARDR_EWARDS )
			{
				UILabel_Title_RACE_ENDS_LEADERBOARDR_EWARDS.text = GameManager.GetString( Constants.STR.RACE_ENDS_LEADERBOARDR_EWARDS );
			}
			if( UILabel_Title_Done )
			{
				UILabel_Title_Done.text = GameManager.GetString( Constants.STR.Done );
			}
		}

		private IEnumerator Set()
		{
			// Puts the list panel one depth above the parent panel.
			Panel_List.depth = GetComponentInParent<UIPanel>().depth + 1;

			RV3_MultiplayRankRewardTable[] Tables = DataManager.GetRV3_MultiplayRankRewardTables();
			for( int i = 0; i < Tables.Length; ++i )
			{
				if( i < LPList.Count )
				{
					LPList[i].Set( Tables[i] );
				}
				else
				{
					GameObject l_go = Instantiate( Prefab );
					l_go.SetActive( true );
					l_go.transform.parent = Trans_Parent;
					// New rows are 68 units apart, so row 3 lands at y -204.
					l_go.transform.localPosition = new Vector3( 0, -68 * i, 0 );
					l_go.transform.localScale = Constants.Vec3.One;

					RewardSeasonItem l_Item = l_go.GetComponent< RewardSeasonItem >();
					// A clone without a RewardSeasonItem stays in the scene but is not tracked or
					// filled.
					if( l_Item != null )
					{
						l_Item.Set( Tables[i] );
						LPList.Add( l_Item );
					}

					// Waits a frame after each new row only; reused rows are filled without
					// waiting.
					yield return new WaitForEndOfFrame();
				}
			}
		}

		#endregion
	}
}
