using Facebook.Unity;
using UnityEngine;

namespace Revolt3
{
	public class FaceBookMgr : MonoBehaviour
	{
		public delegate void ResultCallback(NetworkManager.HttpResult _err, string _ErrorMsg);

		public static FaceBookMgr Ins { get; private set; }

		public static bool IsLoggedIn { get { return FB.IsLoggedIn; } }

		void Awake()
		{
			Ins = this;
		}

		public static void LogOut()
		{
			FB.LogOut();
		}
	}
}
