/*
 * Holds the local player as a LocalPlayerT, which stays null until Clear creates a new one.
 */
using Revolt3.Library;

namespace Revolt3
{
	public class PlayerManager : Singleton<PlayerManager>
	{
		public class LocalPlayerT
		{
			public void ResetControl()
			{
			}
		}

		public LocalPlayerT LocalPlayer { get; private set; }

		public void Clear()
		{
			LocalPlayer = new LocalPlayerT();
		}
	}
}
