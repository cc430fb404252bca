/*
 * Shows the challenge button's countdown and a count badge, with a pulsing effect while the count
 * is positive. Clicking opens the daily mission popup.
 */
using UnityEngine;

namespace UISystem.Lobby
{
    public class uChallenge : MonoBehaviour
    {
        [SerializeField] private UILabel labTimeHour_;
        [SerializeField] private UILabel labTimeMin_;
        [SerializeField] private UILabel labTimeSec_;

        [SerializeField] private uIconNumberBox iconCount_;

        [SerializeField] private TweenAlpha twnEffect_;


        public void SetTimer(int _hour, int _min, int _sec) {
            // Values are written without padding, so 5 minutes shows as "5".
            labTimeHour_.text = _hour.ToString();
            labTimeMin_.text = _min.ToString();
            labTimeSec_.text = _sec.ToString();
        }

        public void SetCount(int _count)
        {
            iconCount_.Set(_count);

            // A count of zero or below hides the effect; otherwise the effect restarts from the
            // beginning on each call.
            if (_count < 1) {
                twnEffect_.gameObject.SetActive(false);
            }
            else {
                twnEffect_.gameObject.SetActive(true);
                twnEffect_.ResetToBeginning();
                twnEffect_.PlayForward();
            }
        }

        public void OnClickChallenge() {
            UIManager.Instance.OpenSubUI(eSubUI.SU_POPUP_DAILYMISSION);
        }
    }
}
