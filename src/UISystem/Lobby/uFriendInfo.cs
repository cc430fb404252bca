/*
 * Shows and hides a friend detail panel. Open fills the nickname label and the user info item for
 * the given friend, and isOpen_ reports whether the panel is active.
 */
using UnityEngine;

using Revolt3.User;

namespace UISystem.Lobby
{
    public class uFriendInfo : MonoBehaviour
    {
        [SerializeField] private GameObject gameObj_;
        [SerializeField] private UISprite bg_;

        [SerializeField] private UIScrollView scrollView_;
        [SerializeField] private UIScrollBar scrollBar_;

        [SerializeField] private UILabel labFriendName_;

        [SerializeField] private uUserInfoItem FriendInfo;

        public bool isOpen_ {
            get {
                return gameObj_.activeSelf;
            }
        }

        void Awake()
        {
        }

        void Update()
        {
        }

        public void SetFriendInfo()
        {
            Debug.Log("친구 정보만 Change!");
        }
        public void Open(Data.Friend _Friend)
        {
            // Reads the nickname from the friend's DescInfo_, so that field must be set before
            // Open is called.
            labFriendName_.text = _Friend.DescInfo_.nickname;

            gameObj_.SetActive(true);

            FriendInfo.Set(_Friend);
        }

        public void Close()
        {
            // Closing an already hidden panel does nothing.
            if (!gameObj_.activeSelf)
            {
                return;
            }

            // Refreshes the scroll view panel's anchors just before the panel is hidden.
            scrollView_.panel.UpdateAnchors();
            gameObj_.SetActive(false);
        }
    }
}
