/*
 * Controls the lobby's slide-out reward menu, which holds two offers: a free video and a special
 * offer. Each setter shows or hides its own label and highlight tween, and records a flag. Both
 * flags feed SetBtnRewardMsg, so the shared reward label shows while either offer is on. Opening
 * and closing toggle a position tween, and its finish callback, FinishMenuEvent, completes the
 * close and points the arrow.
 */
using UnityEngine;


namespace UISystem.Lobby
{
    public class uFreeWatch : MonoBehaviour
    {
        /// <summary>
        /// Holds the intended menu state, set at the start of each slide; FinishMenuEvent reads it
        /// to tell which direction just ended.
        /// </summary>
        private bool menuOpen_;
        private bool specialReward_;
        private bool freeReward_;

        [SerializeField] private TweenPosition twPos_;
        [SerializeField] private GameObject objMenu_;

        [SerializeField] private UILabel labFreeVideo_;
        [SerializeField] private TweenAlpha twFreeVideo_;
        [SerializeField] private UILabel labFreeReward_;

        [SerializeField] private UILabel labSpecialOffer_;
        [SerializeField] private TweenAlpha twSpecialOffer_;
        [SerializeField] private UILabel labSpecialReward_;

        [SerializeField] private UILabel labReward_;

        [SerializeField] private Transform arrow_;
        /// <summary>
        /// These Z rotations are 180 degrees apart and are applied when a slide ends.
        /// </summary>
        private Vector3 arrowUp = new Vector3(0, 0, -90);
        private Vector3 arrowDown = new Vector3(0, 0, 90);

        void Awake() {
            // Puts the slide tween at its start, so the first click plays it forward from the
            // closed position.
            twPos_.ResetToBeginning();
            menuOpen_ = false;

            specialReward_ = false;
            freeReward_ = false;
        }

        public void SetSpecialReward(bool _on)
        {
            labSpecialReward_.gameObject.SetActive(_on);
            specialReward_ = _on;

            if (_on)
            {
                twSpecialOffer_.gameObject.SetActive(true);
                // Restarts the highlight from its first frame every time the offer is turned on.
                twSpecialOffer_.ResetToBeginning();
                twSpecialOffer_.PlayForward();
            }
            else
            {
                twSpecialOffer_.gameObject.SetActive(false);
            }

            // Expects a UISprite on the tween's object and calls its Update directly, so the
            // sprite reflects the change in this call.
            UISprite sprite = twSpecialOffer_.GetComponent<UISprite>();
            sprite.Update();

            SetBtnRewardMsg();
        }

        public void SetFreeReward(bool _on)
        {
            labFreeReward_.gameObject.SetActive(_on);
            freeReward_ = _on;

            if (_on)
            {
                twFreeVideo_.gameObject.SetActive(true);
                twFreeVideo_.ResetToBeginning();
                twFreeVideo_.PlayForward();
            }
            else
            {
                twFreeVideo_.gameObject.SetActive(false);
            }

            UISprite sprite = twFreeVideo_.GetComponent<UISprite>();
            sprite.Update();

            SetBtnRewardMsg();
        }

        public void SetBtnRewardMsg() {
            // Either offer alone is enough to show the label.
            if (specialReward_ || freeReward_) {
                labReward_.gameObject.SetActive(true);
            }
            else {
                labReward_.gameObject.SetActive(false);
            }
        }

        public void OnClick_FreeVideo() {
            // Both offers open the same watch-and-earn popup.
            UIManager.Instance.OpenSubUI(eSubUI.SU_POPUP_WATCHEARN);
        }

        public void OnClick_SpecialOffer() {
            UIManager.Instance.OpenSubUI(eSubUI.SU_POPUP_WATCHEARN);
        }


        public void OnClick_MenuButton() {
            // A click during a slide flips the tween's direction from where it currently is.
            Menu(!menuOpen_);
        }

        /// <summary>
        /// Opening shows the menu and slides it in; closing slides it back, and FinishMenuEvent
        /// hides it and flips the arrow when the slide ends.
        /// </summary>
        private void Menu(bool _open)
        {
            if (_open)
            {
                menuOpen_ = true;
                objMenu_.SetActive(true);

                twPos_.PlayForward();
            }
            else
            {
                menuOpen_ = false;

                twPos_.PlayReverse();
            }
        }

        public void FinishMenuEvent() {
            if (menuOpen_) {
                // Only the close hides the menu here; the open already showed it before sliding.
                arrow_.localEulerAngles = arrowUp;
            }
            else {
                objMenu_.SetActive(false);
                arrow_.localEulerAngles = arrowDown;
            }
        }
    }
}
