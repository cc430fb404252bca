/*
 * Animates the loading dots. A coroutine started in Start hides all dots, then shows the first
 * four one per second and holds the full row for a second. The cycle repeats every five seconds
 * until the object is destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UISystem
{
    public class uLoadingDot : MonoBehaviour
    {
        [SerializeField] private UILabel loadMsg_;
        /// <summary>
        /// Needs at least four entries; the loop hides the whole array but shows only indices 0 to
        /// 3.
        /// </summary>
        [SerializeField] private GameObject[] dots_ = new GameObject[4];

        //----------------------------------------------------------------
        // 메인 함수
        //----------------------------------------------------------------
        void Start()
        {
            StartCoroutine(CorDotLoop());
        }

        // 이펙트 삭제 전에 코루틴 정지.
        void OnDestroy()
        {
            // Ends the endless dot loop together with the object.
            StopAllCoroutines();
        }

        //----------------------------------------------------------------
        // 동적 로딩바 루프 ('.')
        //----------------------------------------------------------------
        IEnumerator CorDotLoop()
        {
            for (; ;)
            {
                for (int i = 0; i < dots_.Length; ++i)
                {
                    dots_[i].SetActive(false);
                }

                // WaitForSeconds uses scaled time, so the dots stop advancing while Time.timeScale
                // is 0.
                yield return new WaitForSeconds(1.0f);
                dots_[0].SetActive(true);

                yield return new WaitForSeconds(1.0f);
                dots_[1].SetActive(true);

                yield return new WaitForSeconds(1.0f);
                dots_[2].SetActive(true);

                yield return new WaitForSeconds(1.0f);
                dots_[3].SetActive(true);

                yield return new WaitForSeconds(1.0f);
            }
        }
    }
}
