using Revolt3;

namespace UISystem
{
	/// <summary>
	/// The box offering to refill a mode's tickets.
	/// </summary>
	public class uTicketCharge : SubUIBase
	{
		public class Value : UIValueBase
		{
			public eGameMode mode_;
			public int count_;

			public Value(eGameMode _mode, int _count)
			{
				mode_ = _mode;
				count_ = _count;
			}
		}

		public override eSubUI GetUIType()
		{
			return eSubUI.SU_MSGBOX_TICKETS_REFRESH;
		}
	}
}
