/*
 * Shows the box reward step of a race result. In career and limit modes, the first box reward from
 * CampaignMgr's result goes on a card that flips one second after opening, and the Continue button
 * appears once the flip ends. With no box reward, MoveNext moves on without any animation.
 * Continue and MoveNext pick the next screen the same way. On success the order is potential
 * rewards when random rewards exist, then the second potential-rewards screen when the lottery
 * holds at least 3, then level rewards. Failure leads to the finish screen.
 */
using UnityEngine;
using System.Collections;
using Revolt3;

namespace UISystem
{
    public class uRaceRsult_Box_Rewards : SubUIBase
    {
        /// <summary>
        /// Result passed to OnOpen and reused by OnClick_Continue and MoveNext.
        /// </summary>
        private UIRaceRsultValue Value_;

        [SerializeField]
        private Revolt3.UI.Card.Main Reward;

        [SerializeField]
        private GameObject ContinueBtn;

        #region SubUIBase

        public override eSubUI GetUIType() { return eSubUI.SU_RACE_RESULT_BOX_REWARDS; }

        public override IEnumerator OnOpen( UIValueBase _value )
        {
            // Kept hidden until FinishRotation runs.
            if( ContinueBtn )
            {
                ContinueBtn.SetActive( false );
            }

            // Any other UIValueBase subtype throws InvalidCastException here.
            Value_ = (UIRaceRsultValue)_value;

            bool l_PlayAni = true;
            {
                Reward.VisibleBack();

                // In other game modes the card is not filled, but the flip animation still plays.
                if( Value_.GameMode_ == eGameMode.CAREER ||
                    Value_.GameMode_ == eGameMode.LIMIT )
                {
                    if( Revolt3.Mode.CampaignMgr.Instance.Result.BoxReward.Count > 0 )
                    {
                        Revolt3.Mode.ResultReward l_Reward = Revolt3.Mode.CampaignMgr.Instance.Result.BoxReward[ 0 ];
                        Reward.Set( l_Reward.Type, l_Reward.Index, l_Reward.Value );
                    }
                    else
                    {
                        StartCoroutine( MoveNext() );
                        l_PlayAni = false;
                    }
                }
            }

            if( l_PlayAni )
            {
                StartCoroutine( StartAni() );
            }

            yield return null;
        }

        /// <summary>
        /// Escape goes to the exit menu's cancel handler.
        /// </summary>
        public override void OnKeyEscape()
        {
            uExitMenu.Instance.Event_CancelBtn();
        }

        #endregion

        /// <summary>
        /// Waits one second, disables the card's buttons, then flips it over 0.5 s with
        /// FinishRotation as the completion callback.
        /// </summary>
        private IEnumerator StartAni()
        {
            yield return new WaitForSeconds( 1.0f );

            Reward.EnableBtn( false );
            Reward.Set( true );
            Reward.StartTweenRotation( 0.5f, true, FinishRotation );
		}

        private void FinishRotation()
        {
            if( ContinueBtn )
            {
                ContinueBtn.SetActive( true );
            }
        }

        /// <summary>
        /// Example: a success with no random rewards and 3 lottery rewards opens the second
        /// potential-rewards screen. The return value of CloseSubUI is ignored here.
        /// </summary>
        public void OnClick_Continue()
		{
            if( Value_.IsSuccess )
            {
                Revolt3.Mode.CampaignMgr.ResultInfo l_Result = Revolt3.Mode.CampaignMgr.Instance.Result;
                if( l_Result.RndReward.Count > 0 )
                {
                    UIManager.Instance.CloseSubUI( 1, new OpenSubUIValue( eSubUI.SU_RACE_RESULT_POTENTIAL_REWARDS, Value_ ) );
                }
                else if( l_Result.LotteryReward.Reward.Count >= 3 )
                {
                    UIManager.Instance.CloseSubUI( 1, new OpenSubUIValue( eSubUI.SU_RACE_RESULT_POTENTIAL_REWARDS2, Value_ ) );
                }
                else
                {
                    Revolt3.Mode.CampaignMgr.Instance.OpenRaceResult_LevelRewards( Value_);
                }
            }
            else
            {
                UIManager.Instance.CloseSubUI( 1, new OpenSubUIValue( eSubUI.SU_RACE_RESULT_FINISH, Value_ ) );
            }
        }

        /// <summary>
        /// Chooses the same target as OnClick_Continue, but retries at the end of each frame until
        /// the chosen call returns true.
        /// </summary>
        private IEnumerator MoveNext()
        {
            bool l_Waiting = true;
            while( l_Waiting )
            {
                if( Value_.IsSuccess )
                {
                    Revolt3.Mode.CampaignMgr.ResultInfo l_Result = Revolt3.Mode.CampaignMgr.Instance.Result;
                    if( l_Result.RndReward.Count > 0 )
                    {
                        if( UIManager.Instance.CloseSubUI( 1, new OpenSubUIValue( eSubUI.SU_RACE_RESULT_POTENTIAL_REWARDS, Value_ ) ) )
                        {
                            l_Waiting = false;
                        }
                    }
                    else if( l_Result.LotteryReward.Reward.Count >= 3 )
                    {
                        if( UIManager.Instance.CloseSubUI( 1, new OpenSubUIValue( eSubUI.SU_RACE_RESULT_POTENTIAL_REWARDS2, Value_ ) ) )
                        {
                            l_Waiting = false;
                        }
                    }
                    else
                    {
                        if( Revolt3.Mode.CampaignMgr.Instance.OpenRaceResult_LevelRewards( Value_ ) )
                        {
                            l_Waiting = false;
                        }
                    }
                }
                else
                {
                    if( UIManager.Instance.CloseSubUI( 1, new OpenSubUIValue( eSubUI.SU_RACE_RESULT_FINISH, Value_ ) ) )
                    {
                        l_Waiting = false;
                    }
                }

                yield return new WaitForEndOfFrame();
            }
        }
    }
}
