/*
 * The lobby top bar exposes its ticket set. The ticket set shows either the one big icon whose
 * index equals the ticket type's value, or the small icon alone.
 */
using MyData.Data;
using UnityEngine;

namespace Revolt3.UI.Lobby
{
	public class uTopBar : MonoBehaviour
	{
		public uTicketSet ticketSet_;
	}

	public class uTicketSet : MonoBehaviour
	{
		[SerializeField] GameObject[] objBig_ = new GameObject[2];
		[SerializeField] GameObject objSmall_;

		public void SetActiveBigObj(eTicketType _type)
		{
			for (int i = 0; i < objBig_.Length; ++i)
				objBig_[i].SetActive(i == (int)_type);
			objSmall_.SetActive(false);
		}

		public void SetActiveSmallObj()
		{
			for (int i = 0; i < objBig_.Length; ++i)
				objBig_[i].SetActive(false);
			objSmall_.SetActive(true);
		}
	}
}
