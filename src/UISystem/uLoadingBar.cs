/*
 * Drives the loading screen's progress bar for downloads and scene loads. Callers set a goal with
 * SetPercent, and Update moves the shown percent toward it in small steps measured in real time.
 * SetCurrPercent pushes each value to the slider, the lightning fill, the percent label, the thumb
 * and the car icon. The message text, Wi-Fi icon, download count and animated dots sit in one row,
 * and SetObjectPos recomputes their x positions from the label sizes whenever the text changes.
 * Init must run first to pick the type and reset the progress state.
 */
using UnityEngine;

namespace UISystem
{
    public class uLoadingBar : MonoBehaviour
    {
        // 멤버 변수
        [SerializeField] private UISlider slider_;
        [SerializeField] private GameObject thumb_;
        [SerializeField] private UILabel loadingMsg_;
        [SerializeField] private UILabel loadingMsg_Count_;
        [SerializeField] private UISprite wifiIcon_;

        [SerializeField] private UILabel percentMsg_;

        // 동적 로딩바
        [SerializeField] private uLoadingDot dot_;

        // 로딩 Car
        [SerializeField] private Transform loadCar_;

        // 로딩 번개 부분
        [SerializeField] private UISprite lightning_;

        // 로딩 메세지
        private string loadMsg_;

        // 로딩바 타입
        private eLoadingBarType type_;

        // 현재 다운로드 중인 리소스 총 개수
        private int totalCount_;


        // 목표로 하는 로딩바 퍼센트.
        private float m_GoalPercent;
        // 현재 로딩바 퍼센트
        private float m_CurrPercent;
        /// <summary>
        /// Real time of the last step. A value of 0 means timing has not started, and Update then
        /// starts timing from the current frame.
        /// </summary>
        private float m_UpdateTime;

        /// <summary>
        /// These are the step interval in seconds and the step size as a fraction of the bar; see
        /// Update for the resulting speed.
        /// </summary>
        private float MAX_BAR_UPDATE_TIME = 0.005f;
        private float MAX_BAR_INCREASE_SIZE = 0.002f;

        //----------------------------------------------------------------
        // 로딩바 초기화
        //----------------------------------------------------------------
        public void Init(eLoadingBarType _type)
        {
            type_ = _type;

            switch (type_)
            {
                // About Resource
                case eLoadingBarType.DOWNLOAD:
                    loadingMsg_.text = "DOWNLOAD";
                    loadingMsg_Count_.text = string.Format("({0}/{1})", 0, 0);
                    SetPercent(0.0f);
                    break;
                // About Scene
                case eLoadingBarType.LOAD:
                // Any type other than DOWNLOAD falls through to the LOADING text with no count.
                default:
                    loadingMsg_.text = "LOADING";
                    loadingMsg_Count_.text = string.Empty;
                    SetPercent(0.0f);
                    break;
            }

            SetObjectPos();

            // Clears the goal, the shown percent and the step timer, so a reused bar starts over
            // from empty.
            m_GoalPercent = m_CurrPercent = m_UpdateTime = 0.0f;
        }

        //----------------------------------------------------------------
        // 로딩바 위치 셋팅
        //----------------------------------------------------------------
        public void SetObjectPos()
        {
            // 셋팅 타입 확인.
            switch (type_)
            {
                case eLoadingBarType.DOWNLOAD:
                    loadingMsg_Count_.cachedGameObject.SetActive(true);
                    // Only on a local area network connection is the Wi-Fi icon placed between the
                    // message and the count; otherwise it is hidden and the count follows the
                    // message directly.
                    if (Application.internetReachability.Equals(NetworkReachability.ReachableViaLocalAreaNetwork))
                    {
                        // LOADING ==> loadingMsg_
                        float wifiPosX = loadingMsg_.cachedTransform.localPosition.x + loadingMsg_.localSize.x + 9;
                        Vector3 wifiPos = wifiIcon_.cachedTransform.localPosition;
                        wifiPos.x = wifiPosX;
                        // LOADING ==> wifiIcon_
                        wifiIcon_.cachedTransform.localPosition = wifiPos;
                        wifiIcon_.cachedGameObject.SetActive(true);
                        float countPosX = wifiIcon_.cachedTransform.localPosition.x + wifiIcon_.localSize.x + 9;
                        Vector3 countPos = loadingMsg_Count_.cachedTransform.localPosition;
                        countPos.x = countPosX;
                        // wifiIcon_ ==> loadingMsg_Count_
                        loadingMsg_Count_.cachedTransform.localPosition = countPos;
                    }
                    else
                    {
                        // Disable Wifi Icon.
                        wifiIcon_.gameObject.SetActive(false);

                        // LOADING ==> loadingMsg_
                        float posX = loadingMsg_.cachedTransform.localPosition.x + loadingMsg_.localSize.x + 9;
                        Vector3 pos = loadingMsg_Count_.cachedTransform.localPosition;
                        pos.x = posX;
                        // LOADING ==> loadingMsg_Count_
                        loadingMsg_Count_.cachedTransform.localPosition = pos;
                    }

                    // loadingMsg_Count_ ==> dot_
                    float iconPosX = loadingMsg_Count_.cachedTransform.localPosition.x;
                    // The dots follow the count with a 10-unit gap.
                    iconPosX += loadingMsg_Count_.localSize.x + 10;
                    Vector3 dotPos = dot_.transform.localPosition;
                    dotPos.x = iconPosX;
                    dot_.transform.localPosition = dotPos;
                    break;
                case eLoadingBarType.LOAD:
                    {
                        // The null checks let a bar without an icon or count still lay out its
                        // dots.
                        if (wifiIcon_)
                        {
                            wifiIcon_.cachedGameObject.SetActive(false);
                        }
                        if (loadingMsg_Count_)
                        {
                            loadingMsg_Count_.cachedGameObject.SetActive(false);
                        }
                        // loadingMsg_ ==> dot_
                        float posX = loadingMsg_.cachedTransform.localPosition.x;
                        // In load mode the dots follow the message with a 15-unit gap.
                        posX += loadingMsg_.localSize.x + 15;
                        Vector3 pos = dot_.transform.localPosition;
                        pos.x = posX;
                        dot_.transform.localPosition = pos;
                    }
                    break;
            }
        }

        public void SetTotalCount(int _totalCount) {
            // Used as the denominator in SetLoadCount, so it should be set before counts are
            // shown; until then it is 0.
            totalCount_ = _totalCount;
        }

        public void SetLoadingMsg(string _msg) {
            loadingMsg_.text = _msg;
            // Layout is redone because the new text changes the label's width.
            SetObjectPos();
        }

        public void SetLoadCount(int _count) {
            loadingMsg_Count_.text = string.Format("({0}/{1})", _count, totalCount_);
            SetObjectPos();
        }

        //----------------------------------------------------------------
        // 퍼센트에 따른 로딩바 채우기 ( ** 목표로 하는 로딩바 설정 **)
        //----------------------------------------------------------------
        public void SetPercent(float fPercent)
        {
            // Clamps the goal to the range 0 to 1.
            if (fPercent > 1.0f) fPercent = 1.0f;
            else if (fPercent < 0.0f) fPercent = 0.0f;

            // A goal of exactly 1 first moves the shown percent to the previous goal; Update then
            // jumps straight to full instead of stepping up to it.
            if (fPercent.Equals(1.0f))
                m_CurrPercent = m_GoalPercent;

            m_GoalPercent = fPercent;
        }

        //----------------------------------------------------------------
        // 퍼센트에 따른 로딩바 채우기 ( ** 현재 로딩 중인 로딩 바 설정 **)
        //----------------------------------------------------------------
        private void SetCurrPercent(float fPercent)
        {
            // Skips redrawing an unchanged value, except while the goal is 1, when the full bar is
            // re-applied every frame.
            if (m_CurrPercent.Equals(fPercent) && !m_GoalPercent.Equals(1.0f))
                return;

            m_CurrPercent = fPercent;

            // Rounds to a whole percent, so 0.456 shows as "46%".
            percentMsg_.text = string.Format("{0:0}%", fPercent * 100.0f);

            slider_.value = fPercent;
            lightning_.fillAmount = fPercent;

            if (fPercent >= 1.0f)
            {
                // The thumb hides once the bar is full.
                thumb_.SetActive(false);
            }
            else
            {
                thumb_.SetActive(true);
            }

            // Car Move.
            if (loadCar_)
            {
                // The car sits 54 units left of the thumb, clamped to the range 0 to 1130. A thumb
                // at x 300 puts the car at 246, and a thumb at x 20 puts it at 0.
                float localX = thumb_.transform.localPosition.x - 54;
                if (localX < 0)
                {
                    localX = 0;
                }
                else if (localX > 1130)
                {
                    localX = 1130;
                }
                loadCar_.localPosition = new Vector3(localX, 0, 0);
            }
        }

        //----------------------------------------------------------------
        // 업데이트 (목표치 갱신에 맞춰 로딩바도 상승.)
        //----------------------------------------------------------------
        private void Update()
        {
            // realtimeSinceStartup ignores Time.timeScale, so the bar keeps moving while the game
            // is paused.
            float currTime = Time.realtimeSinceStartup;
            float percent = m_CurrPercent;

            // m_UpdateTime == 0에 대한 예외처리
            // 만약 m_UpdateTime == 0이면 첫 실행이므로 m_UpdateTime를 currTime값으로 갱신.
            if (m_UpdateTime.Equals(0.0f))
                m_UpdateTime = currTime;

            // m_GoalPercent == 1.0f에 대한 예외처리
            if (m_GoalPercent.Equals(1.0f))
                percent = m_GoalPercent;

            // The bar takes at most one step per frame, so with frames longer than 0.005 s the
            // speed depends on frame rate. At 60 fps the bar gains 0.002 per frame and needs 500
            // frames, about 8.3 s, to go from 0 to 1.
            if ((currTime - m_UpdateTime) >= MAX_BAR_UPDATE_TIME)
            {
                m_UpdateTime = currTime;
                percent += MAX_BAR_INCREASE_SIZE;

                // Capping at the goal also pulls the bar down at the next step if the goal was
                // lowered below the current value.
                if (percent >= m_GoalPercent)
                    percent = m_GoalPercent;
            }

            SetCurrPercent(percent);
        }
    }
}
