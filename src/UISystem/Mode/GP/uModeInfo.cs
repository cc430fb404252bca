using MyData.Data;
using Revolt3.Library;
using Revolt3.Mode;
using UnityEngine;

namespace UISystem.Mode.GP
{
	/// <summary>
	/// The season of a grand prix.
	/// </summary>
	public class uModeInfo : MonoBehaviour
	{
		[SerializeField] UILabel labSeason_;

		public void Set(eGPType _type)
		{
			labSeason_.text = Singleton<GPMgr>.Instance.GetInfo(_type).Season.ToString();
		}
	}
}
