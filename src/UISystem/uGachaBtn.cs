/*
 * Controls the exclusive-item button and decides whether a free draw is available. Standard and
 * premium draws each have a last refresh time, a remaining count and a cooldown taken from their
 * drawing table. A draw is free on a new day, which also refills the count, or when draws remain
 * and the cooldown has passed. When a draw is not free yet, the check schedules SetFreeGachaBtn on
 * the live button, through the static instance_, for the moment that could change. The two public
 * time functions compute the same waits in seconds for display.
 */
using UnityEngine;

using static Revolt3.Constants;

namespace UISystem
{
    public class uGachaBtn : MonoBehaviour
    {
        [SerializeField] private GameObject objFree_;
        [SerializeField] private GameObject objBg_;


        /// <summary>
        /// Set by Awake and cleared by OnDestroy, so the static checks schedule rechecks only on a
        /// button that still exists.
        /// </summary>
        private static uGachaBtn instance_;

        private void Awake()
        {
            instance_ = this;
        }

        private void OnDestroy()
        {
            // Drops any pending recheck so Invoke never fires on the destroyed button.
            CancelInvoke();

            instance_ = null;
        }

        public bool IsFreeGacha_ {
            get { return objFree_.activeSelf; }
        }

        public void OnClick_Gacha()
        {
            // 광고 호출
            ValuePotionManager.OpenInterstitial(Ananlytics.PM_Entry_ExclusiveItem);
            UIManager.Instance.OpenSubUI(eSubUI.SU_POPUP_EXCLUSIVE_ITEMS);
        }

        public void SetFreeGachaBtn()
        {
            // Clears rechecks from earlier calls first, because the checks below schedule fresh
            // ones and would otherwise add duplicates.
            CancelInvoke();
            bool isFree = CheckFreeGacha();
            objFree_.SetActive(isFree);
            objBg_.SetActive(!isFree);
        }

        public static bool CheckFreeGacha()
        {
            if (!Revolt3.NetworkManager.Instance.connectServer_)
                return false;
            // The || short-circuits: when a standard draw is free, CheckPremium does not run, so
            // its count refill and recheck scheduling are skipped for that call.
            return CheckStandard() || CheckPremium();
        }

        public static long FreeStandartGachaTime()
        {
            // Returns 0, meaning no wait, when user data or the exclusive item info is missing.
            if (Revolt3.GameManager.Instance.UserData == null)
            {
                return 0;
            }
            if (Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_ == null)
                return 0;

            MyData.Data.RV3_DrawingTable table = Revolt3.Constants.GetMyGachaTable(MyData.Data.eDrawingType.Normal);
            System.DateTime now = DateClass.Now;
            // Drops the time of day so only calendar dates are compared.
            System.DateTime refreshDay = new System.DateTime(Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.refreshTime_Standard_.Year, Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.refreshTime_Standard_.Month, Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.refreshTime_Standard_.Day);
            System.DateTime today = new System.DateTime(now.Year, now.Month, now.Day);

            // A refresh on an earlier day means a new day has started, so the draw is free now and
            // there is no wait.
            if (System.DateTime.Compare(refreshDay, today) < 0)
            {
                return 0;
            }

            // The cooldown ends FreeDrawingTime minutes after the last refresh.
            var dateTime = Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.refreshTime_Standard_.AddMinutes(table.FreeDrawingTime);

            var timeToGo = dateTime - now;

            // With draws left, the wait runs to the cooldown end; with none, it runs to the next
            // midnight. For example, a refresh at 10:00 with a 240-minute cooldown, now 12:30 and
            // 2 draws left gives 14:00 minus 12:30, which is 5400 seconds. With 0 draws at 22:00
            // the wait is 7200 seconds. Casting to long drops fractional seconds.
            if (Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.standardCount_ > 0 && timeToGo.TotalSeconds > 0)
            {
                return (long)timeToGo.TotalSeconds;
            }
            else if (Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.standardCount_ < 1)
            {
                return (long)(today.AddDays(1) - now).TotalSeconds;
            }

            return 0;
        }

        private static bool CheckStandard()
        {
            MyData.Data.RV3_DrawingTable table = Revolt3.Constants.GetMyGachaTable(MyData.Data.eDrawingType.Normal);
            System.DateTime now = DateClass.Now;
            System.DateTime refreshDay = new System.DateTime(Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.refreshTime_Standard_.Year, Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.refreshTime_Standard_.Month, Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.refreshTime_Standard_.Day);
            System.DateTime today = new System.DateTime(now.Year, now.Month, now.Day);

            if (System.DateTime.Compare(refreshDay, today) < 0)
            {
                // Refills the day's standard draws on the first check of a new day.
                Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.standardCount_ = table.FreeDrawingDailyCount;
                return true;
            }

            var dateTime = Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.refreshTime_Standard_.AddMinutes(table.FreeDrawingTime);

            var timeToGo = dateTime - now;

            if (Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.standardCount_ > 0 && timeToGo.TotalSeconds > 0)
            {
                if (instance_ != null)
                {
                    // Invoke looks the method up by name, so renaming SetFreeGachaBtn stops these
                    // rechecks without a compile error.
                    instance_.Invoke("SetFreeGachaBtn", (float)timeToGo.TotalSeconds);
                }
                return false;
            }
            else if(Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.standardCount_ < 1)
            { 
                // Out of draws: rechecks at the next midnight, when the date comparison above
                // refills the count.
                var t = today.AddDays(1) - now;
                if (instance_ != null)
                {
                    instance_.Invoke("SetFreeGachaBtn", (float)t.TotalSeconds);
                }
                return false;
            }
            // Reached only when draws remain and the cooldown has passed.
            return true;
        }

        /// <summary>
        /// Works the same as FreeStandartGachaTime, using the premium refresh time and count.
        /// </summary>
        public static long FreePremiumGachaTime()
        {
            if (Revolt3.GameManager.Instance.UserData == null)
            {
                return 0;
            }
            if (Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_ == null)
                return 0;

            MyData.Data.RV3_DrawingTable table = Revolt3.Constants.GetMyGachaTable(MyData.Data.eDrawingType.Premium);
            System.DateTime refreshDay = new System.DateTime(Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.refreshTine_Premium_.Year, Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.refreshTine_Premium_.Month, Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.refreshTine_Premium_.Day);
            System.DateTime now = DateClass.Now;
            System.DateTime today = new System.DateTime(now.Year, now.Month, now.Day);

            if (System.DateTime.Compare(refreshDay, today) < 0)
            {
                return 0;
            }

            var dateTime = Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.refreshTine_Premium_.AddMinutes(table.FreeDrawingTime);

            var timeToGo = dateTime - now;

            if (Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.premiumCount_ > 0 && timeToGo.TotalSeconds > 0)
            {
                return (long)timeToGo.TotalSeconds;
            }
            else if (Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.premiumCount_ < 1)
            {
                return (long)(today.AddDays(1) - now).TotalSeconds;
            }

            return 0;
        }

        private static bool CheckPremium()
        {
            MyData.Data.RV3_DrawingTable table = Revolt3.Constants.GetMyGachaTable(MyData.Data.eDrawingType.Premium);
            System.DateTime refreshDay = new System.DateTime(Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.refreshTine_Premium_.Year, Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.refreshTine_Premium_.Month, Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.refreshTine_Premium_.Day);
            System.DateTime now = DateClass.Now;
            System.DateTime today = new System.DateTime(now.Year, now.Month, now.Day);

            if (System.DateTime.Compare(refreshDay, today) < 0)
            {
                // Refills the day's premium draws on the first check of a new day.
                Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.premiumCount_ = table.FreeDrawingDailyCount;
                return true;
            }

            var dateTime = Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.refreshTine_Premium_.AddMinutes(table.FreeDrawingTime);

            var timeToGo = dateTime - now;

            // Not free while cooling down or out of draws; a cooldown with draws left is rechecked
            // when it ends, and the midnight recheck is scheduled only when standard draws remain.
            if (timeToGo.TotalSeconds > 0 || Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.premiumCount_ < 1)
            {
                if (Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.premiumCount_ > 0 && instance_ != null)
                {
                    instance_.Invoke("SetFreeGachaBtn", (float)timeToGo.TotalSeconds);
                }
                if (Revolt3.GameManager.Instance.UserData.exclusiveItemInfo_.standardCount_ > 0)
                {

                    var t = today.AddDays(1) - now;
                    if (instance_ != null)
                    {
                        instance_.Invoke("SetFreeGachaBtn", (float)t.TotalSeconds);
                    }
                }
                return false;
            }
            // Reached only when premium draws remain and the cooldown has passed.
            return true;
        }
    }
}
