/*
 * Runs the action bubble shown for a friend entry in the leaderboard. Open places the bubble in
 * the top or bottom slot and remembers the selected entry index, which View Stats later passes
 * back to the parent uLeaderboard. Unfriend goes through a confirmation message box that calls
 * Unfriend on OK.
 */
using UnityEngine;


namespace UISystem.Lobby {
    public class uFriendView : MonoBehaviour
    {
        [SerializeField] private uLeaderboard parent_;

        // 이동시킬 말풍선 transform
        [SerializeField] private Transform trans_;

        // TEXT
        [SerializeField] private UILabel labCars_;
        [SerializeField] private UILabel labStats_;
        [SerializeField] private UILabel labDone_;

        private GameObject gameObj_;
        private int selectIndex_;

        // 말풍선 위치
        private Vector3 topPos_ = Values.vector3Zero_;
        /// <summary>
        /// The lower slot sits 185 units down on y.
        /// </summary>
        private Vector3 bottomPos_ = new Vector3(0, -185, 0);

        void Awake()
        {
            // Open, Close and the click handlers all toggle this cached object, so Awake must run
            // before them.
            gameObj_ = trans_.gameObject;
        }

        public void Open(bool _topPosition, int _selectIndex)
        {
            if (_topPosition)
            {
                trans_.localPosition = topPos_;
            }
            else
            {
                trans_.localPosition = bottomPos_;
            }

            // Kept so OnClick_ViewStats can tell the parent which entry to open.
            selectIndex_ = _selectIndex;

            gameObj_.SetActive(true);
        }

        public void Close()
        {
            gameObj_.SetActive(false);
        }

        public void OnClick_Done()
        {
            gameObj_.SetActive(false);
        }

        public void OnClick_ViewCars()
        {
        }

        public void OnClick_ViewStats()
        {
            // 유저 정보창 open

            parent_.OpenFriendInfo(selectIndex_);
        }

        public void OnClick_Unfriend()
        {
            // The message box value wraps Unfriend as the callback to run when the user confirms.
            uMsgBox_Unfriend.Value msgValue = new uMsgBox_Unfriend.Value(Unfriend);
            UIManager.Instance.OpenSubUI(eSubUI.SU_MSGBOX_UNFRIEND, msgValue);
        }

        //------------------------------------------------------------------------

        // 팝업 푸쉬 ok
        private void Unfriend()
        {
            Debug.Log("Unfriend!");
        }
    }
}
