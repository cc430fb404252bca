/*
 * Shows exactly one of five result panels, chosen by race mode and, for the campaign, by success.
 * Show turns off every panel except the one passed to it.
 */
using UnityEngine;

namespace Revolt3.UI.RaceResult
{
	public class uFinish : MonoBehaviour
	{
		[SerializeField] GameObject success_;
		[SerializeField] GameObject fail_;
		[SerializeField] GameObject multi_;
		[SerializeField] GameObject igp_;
		[SerializeField] GameObject wgp_;

		public void CampaignSet(bool _success)
		{
			Show(_success ? success_ : fail_);
		}

		public void MultiSet()
		{
			Show(multi_);
		}

		public void IGPSet()
		{
			Show(igp_);
		}

		public void WGPSet()
		{
			Show(wgp_);
		}

		void Show(GameObject _panel)
		{
			foreach (GameObject panel in new GameObject[] { success_, fail_, multi_, igp_, wgp_ })
				panel.SetActive(panel == _panel);
		}
	}
}
