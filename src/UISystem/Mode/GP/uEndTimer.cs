using System;
using MyData.Data;
using Revolt3.Library;
using Revolt3.Mode;
using UnityEngine;

namespace UISystem.Mode.GP
{
	/// <summary>
	/// Counts down to the end of the grand prix day, every frame.
	/// </summary>
	public class uEndTimer : MonoBehaviour
	{
		[SerializeField] UILabel labTime_;

		GPMgr.GPInfo info_;

		public void Set(eGPType _type)
		{
			info_ = Singleton<GPMgr>.Instance.GetInfo(_type);
			Update();
		}

		void Update()
		{
			if(info_ != null)
			{
				labTime_.text = TimeSpan.FromSeconds(Math.Max(0, (int)(info_.ToDayEndTime - Time.realtimeSinceStartup))).ToString();
			}
		}
	}
}
