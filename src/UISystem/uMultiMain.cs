/*
 * Runs the multiplayer popup, which shows either the Main or the Match child page. The value
 * passed to OnOpen picks the starting page; null gives Main. While the popup is open, the top
 * bar's ticket set shows its large object for row 3 of the mode table, and closing switches it
 * back to the small one. Back from Match sends an exit-room request and returns to Main; Back from
 * Main closes the popup.
 */
using UnityEngine;
using System.Collections;
using Revolt3;
using Revolt3.Mode;
using MyData.Data;


namespace UISystem
{
    public class uMultiMain : SubUIBase
    {
        #region Member

        public static uMultiMain Ins = null;
        /// <summary>
        /// Current page, read by OnClick_Back to decide between leaving the room and closing.
        /// </summary>
        private eTYPE Type_;

        /// <summary>
        /// Open argument that selects the starting page.
        /// </summary>
        public class Value : UIValueBase
        {
            public eTYPE type_;

            public Value( eTYPE _type ) { type_ = _type; }
        }

        public enum eTYPE
        {
            Main,
            Match,
        }

        public GameObject Main;
        public GameObject Match;

        #endregion


        #region MonoBehaviour

        private void OnDestroy()
        {
            Ins = null;
        }

        private void Awake()
        {
            Ins = this;
        }

        #endregion


        #region SubUIBase

        public override eSubUI GetUIType (){ return eSubUI.SU_POPUP_MULTI_MAIN; }
        
        public override IEnumerator OnOpen( UIValueBase _value )
        {
            if( _value != null )
            {
                // Any other UIValueBase subtype throws InvalidCastException here.
                Value l_Value = (Value)_value;
                ChangePage( l_Value.type_ );
            }
            else
            {
                ChangePage( eTYPE.Main );
            }


            // Row 3 of the mode table supplies the ERType passed to the large ticket display.
            RV3_ModeTable l_Table = DataManager.GetRV3_ModeTable( 3 );
            if( LobbyManager.Instance.TopBar != null )
            {
                LobbyManager.Instance.TopBar.ticketSet_.SetActiveBigObj( l_Table.ERType );
            }

            return base.OnOpen( _value );
        }

        public override IEnumerator OnClose()
        {
            if( LobbyManager.Instance.TopBar != null )
            {
                LobbyManager.Instance.TopBar.ticketSet_.SetActiveSmallObj();
            }

            return base.OnClose();
        }
  
        #endregion

        #region Function

        /// <summary>
        /// Any value other than Main shows Match, so the two objects are never active together.
        /// </summary>
        public void ChangePage( eTYPE _Type )
        {
            Type_ = _Type;
            if( Type_ == eTYPE.Main )
            {
                Main.SetActive( true );
                Match.SetActive( false );
            }
            else
            {
                Main.SetActive( false );
                Match.SetActive( true );
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// Leaving Match asks MultiMgr to exit the room before showing Main again.
        /// </summary>
        public void OnClick_Back()
        {
            if( Type_ == eTYPE.Match )
            {
                Revolt3.Mode.MultiMgr.Instance.SendExitRoom();
                ChangePage( eTYPE.Main );
            }
            else
            {
                OnBtnClose();
            }
        }

        #endregion
    }
}
