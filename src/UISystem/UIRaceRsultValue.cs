/*
 * Open data for a UI: a race's game mode and its success.
 */
using Revolt3;

namespace UISystem
{
	public class UIRaceRsultValue : UIValueBase
	{
		public eGameMode GameMode_;
		public bool IsSuccess;
	}
}
