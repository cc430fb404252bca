/*
 * Camera singleton set in Awake that tracks only whether nitro is on; Init turns it off again.
 */
using UnityEngine;

namespace Revolt3.Cameras
{
	public class CameraManager : MonoBehaviour
	{
		public static CameraManager Instance { get; private set; }

		public bool UseNitro { get; private set; }

		void Awake()
		{
			Instance = this;
		}

		public void Init()
		{
			UseNitro = false;
		}

		public void SetUseNitro(bool _use)
		{
			UseNitro = _use;
		}
	}
}
