using Boomlagoon.JSON;
using Revolt3.Library;
using UISystem;

namespace Revolt3.Mode
{
	public class MultiMgr : Singleton<MultiMgr>
	{
		/// <summary>
		/// Leaves the multiplayer room; only a failed reply shows anything (the error popup).
		/// </summary>
		public void SendExitRoom()
		{
			NetworkManager.Instance.Send("exitRoom", null, ReceiveExitRoom);
		}

		void ReceiveExitRoom(NetworkManager.HttpResult _err, JSONObject _json)
		{
			if (_err != NetworkManager.HttpResult.SUCCEED)
				UIManager.OpenErrorPopup(_err);
		}
	}
}
