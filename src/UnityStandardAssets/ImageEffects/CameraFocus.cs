/*
 * Each frame, eases a depth-of-field focal length toward the distance of whatever the camera is
 * looking at.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
#pragma warning disable 618
#pragma warning disable 168

namespace UnityStandardAssets.ImageEffects
{
    public sealed class CameraFocus : MonoBehaviour
    {
        [SerializeField]
        private Camera m_camera;
        [SerializeField]
        private UnitySampleAssets.ImageEffects.DepthOfField m_depthOfField;
        [SerializeField]
        private float m_focusDelay;

        /// <summary>
        /// The lerp moves m_focusDelay × deltaTime of the gap per frame: 5 × 0.02 closes 10%. When
        /// the ray hits nothing, the focus stays unchanged.
        /// </summary>
        private void Update()
        {
            var t = m_camera.transform;

            RaycastHit hit;

            if (Physics.Raycast(t.position, t.forward, out hit))
            {
                m_depthOfField.focalLength = Mathf.Lerp(m_depthOfField.focalLength, hit.distance, Time.deltaTime * m_focusDelay);
            }

        }
    }
}
