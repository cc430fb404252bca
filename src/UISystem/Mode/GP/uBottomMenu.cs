using MyData.Data;
using Revolt3.Library;
using Revolt3.Mode;
using UnityEngine;

namespace UISystem.Mode.GP
{
	/// <summary>
	/// Today's day of a grand prix.
	/// </summary>
	public class uBottomMenu : MonoBehaviour
	{
		[SerializeField] UILabel labDay_;

		public void Set(eGPType _type)
		{
			labDay_.text = Singleton<GPMgr>.Instance.GetInfo(_type).Day.ToString();
		}
	}
}
