/*
 * Shows the race finish screen, choosing the uFinish setup by game mode: a campaign setup with the
 * success flag for career and limit, and separate setups for multiplay, IGP and WGP. Other modes
 * leave Finish as it is. Escape goes to the exit menu's cancel handler.
 */
using UnityEngine;
using System.Collections;
using Revolt3;

namespace UISystem
{
    public class uRaceRsult_Finish : SubUIBase
    {
        private UIRaceRsultValue Value_;

        [SerializeField]
        private Revolt3.UI.RaceResult.uFinish Finish;

        #region SubUIBase


        public override eSubUI GetUIType() { return eSubUI.SU_RACE_RESULT_FINISH; }

        public override IEnumerator OnOpen( UIValueBase _value )
        {
            // Any other UIValueBase subtype throws InvalidCastException here.
            Value_ = (UIRaceRsultValue)_value;

            if( Value_.GameMode_ == eGameMode.CAREER ||
                    Value_.GameMode_ == eGameMode.LIMIT )
            {
                Finish.CampaignSet( Value_.IsSuccess );
            }
            else if( Value_.GameMode_ == eGameMode.MULTIPLAY )
            {
                Finish.MultiSet();
            }
            else if( Value_.GameMode_ == eGameMode.IGP )
            {
                Finish.IGPSet();
            }
            else if( Value_.GameMode_ == eGameMode.WGP )
            {
                Finish.WGPSet();
            }


            // Yields once without calling the base OnOpen.
            yield return null;
        }

        public override void OnKeyEscape()
        {
            uExitMenu.Instance.Event_CancelBtn();
        }

        #endregion
	}
}
