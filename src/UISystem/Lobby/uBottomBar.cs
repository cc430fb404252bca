/*
 * Drives the lobby's bottom navigation bar. Init lights the tab icon for the current main UI, then
 * refreshes the car count and the "new" badges for cargo and upgrades. The click handlers open the
 * matching main screen or popup. Badge state comes from static checks on uUpgrade against the
 * selected car. Each setter is public, so other screens can refresh one badge without a full Init,
 * and the customize badge is set only from outside through SetNewCustomize.
 */
using UnityEngine;

using Revolt3;
using Revolt3.User;
using static Revolt3.Constants;

namespace UISystem.Lobby
{
    public class uBottomBar : MonoBehaviour
    {
        [SerializeField] private UILabel labCargo_;
        [SerializeField] private UILabel labCargoCount_;
        [SerializeField] private UILabel labCustomize_;
        [SerializeField] private UILabel labUpgrade_;
        [SerializeField] private UILabel labModeSelect_;

        [SerializeField] private GameObject objNewCargo_;
        [SerializeField] private GameObject objNewCustomize_;
        [SerializeField] private GameObject objNewUpgrade_;
        [SerializeField] private GameObject objNewRace_;

        /// <summary>
        /// Order matters: index 0 is lobby, 1 is upgrade and 2 is customize, matching the values
        /// Init passes to SetIconSelect.
        /// </summary>
        [SerializeField] private UISprite[] iconSelect_;


        private void Start() { }

        public void Init()
        {
            // Main UI types other than the three listed leave every icon as it was.
            switch (UIManager.Instance.GetCurMainUIType())
            {
                case eMainUI.MU_LOBBY://로비
                    SetIconSelect(0);
                    break;
                case eMainUI.MU_UPGRADE://강화
                    SetIconSelect(1);
                    break;
                case eMainUI.MU_CUSTOMIZE://치장
                    SetIconSelect(2);
                    break;
            }

            SetCarCount();
            SetNewCargo();
            SetNewUpgrade();
        }

        public void SetCarCount() {
            // The "00" format pads to two digits, so 7 shows as "07" and 123 shows as "123".
            labCargoCount_.text = Data.Instance.MyCarCount.ToString("00");
        }

        public void SetNewCargo() {
            objNewCargo_.SetActive(uUpgrade.CheckUpgradeCars());
        }

        public void SetNewCustomize(bool _new) {
            objNewCustomize_.SetActive(_new);
        }

        public void SetNewUpgrade() {
            //강화 파츠에 업글이  있는지 체크.
            int _count = 0;
            // Casts 0 to 3 to ePartsType and asks, for the selected car, whether each part can be
            // upgraded. All four are checked even after a hit, and one hit is enough to show the
            // badge.
            for (int i = 0; i < 4; ++i)
            {
                if (uUpgrade.CheckUpgradeParts(GameManager.Instance.UserData.SelectedCarTableData, (ePartsType)i) == true)
                {
                    ++_count;
                }
            }

            if (_count > 0)
            {
                objNewUpgrade_.SetActive(true);
                return;
            }

            objNewUpgrade_.SetActive(false);
            return;
        }

        public void SetNewRace() {
        }


        public void OnClick_Lobby() {
            UIManager.Instance.OpenMainUI(eMainUI.MU_LOBBY);
        }

        /// <summary>
        /// Cargo and mode select open as sub UI popups over the current screen, while lobby,
        /// upgrade and customize replace the main UI. Every handler except the lobby one calls
        /// OpenInterstitial with its own entry key first.
        /// </summary>
        public void OnClick_Cargo() {
            ValuePotionManager.OpenInterstitial(Ananlytics.PM_Entry_Cargo);
            UIManager.Instance.OpenSubUI(eSubUI.SU_POPUP_CARGO);
        }

        public void OnClick_Upgrade() {
            ValuePotionManager.OpenInterstitial(Ananlytics.PM_Entry_Upgrade);
            UIManager.Instance.OpenMainUI(eMainUI.MU_UPGRADE);
        }

        public void OnClick_Customize() {
            ValuePotionManager.OpenInterstitial(Ananlytics.PM_Entry_Customize);
            UIManager.Instance.OpenMainUI(eMainUI.MU_CUSTOMIZE);
        }

        public void OnClick_Next() {
            ValuePotionManager.OpenInterstitial(Ananlytics.PM_Entry_ModeSelect);
            UIManager.Instance.OpenSubUI(eSubUI.SU_POPUP_SELECT_MODE);
        }

        private void SetIconSelect(int _index)
        {
            // An index outside the array turns every icon off.
            for (int i = 0; i < iconSelect_.Length; ++i)
            {
                if (i == _index)
                {
                    iconSelect_[i].spriteName = "bar_menu_lighton";
                    continue;
                }

                iconSelect_[i].spriteName = "bar_menu_lightoff";
            }
        }
    }
}
