/*
 * Declares SoundMgr with an empty static Init method.
 */
namespace Revolt3.Sound
{
	public class SoundMgr
	{
		public static void Init()
		{
		}
	}
}
