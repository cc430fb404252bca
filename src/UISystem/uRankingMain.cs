/*
 * OnOpen keeps the Value with the chosen tab in the public value_ before the base open runs.
 */
using System.Collections;
using Revolt3.UI.Ranking;

namespace UISystem
{
	/// <summary>
	/// The ranking popup, opened on a tab.
	/// </summary>
	public class uRankingMain : SubUIBase
	{
		public class Value : UIValueBase
		{
			public eTAB_TYPE tab_;

			public Value(eTAB_TYPE _tab)
			{
				tab_ = _tab;
			}
		}

		public Value value_;

		public override eSubUI GetUIType()
		{
			return eSubUI.SU_POPUP_RANKING;
		}

		public override IEnumerator OnOpen(UIValueBase _value)
		{
			// Throws if the value is not a uRankingMain.Value.
			value_ = (Value)_value;
			return base.OnOpen(_value);
		}
	}
}
