/*
 * Shows a count in a badge whose box is sized by hand for one or two digits.
 */
using UnityEngine;

namespace UISystem.Lobby
{
    public class uIconNumberBox : MonoBehaviour
    {
        [SerializeField] private UISprite numberBox_;
        [SerializeField] private UILabel labValue_;

        public void Set(int _count)
        {
            labValue_.text = _count.ToString();

            //완전 수동 정렬
            if (_count < 1)
            {
                // A count of zero or below hides the badge, though the text is still updated.
                gameObject.SetActive(false);
            }
            else
            {
                gameObject.SetActive(true);
            }

            if (_count < 10)
            {
                // The width changes only when crossing between one and two digits, and the label
                // moves only then. For example, 12 on a 20-wide box sets the width to 30 and
                // centres the label at x 15.
                if (numberBox_.width > 20)
                {
                   numberBox_.width = 20;
                    labValue_.transform.localPosition = new Vector3(numberBox_.width * 0.5f, 1f, 0);
                }
            }
            else
            {
                if (numberBox_.width < 30)
                {
                    numberBox_.width = 30;
                    labValue_.transform.localPosition = new Vector3(numberBox_.width * 0.5f, 1f, 0);
                }
            }
        }
    }
}
