using MyData.Data;
using UnityEngine;

namespace UISystem.Mode.GP
{
	/// <summary>
	/// A grand prix's track and laps; the track is null while the popup shows info not yet received.
	/// </summary>
	public class uTrackInfo : MonoBehaviour
	{
		[SerializeField] UILabel labTrack_;
		[SerializeField] UILabel labLap_;

		public void Set(RV3_TrackTable _track, int _lap, bool _flag)
		{
			labTrack_.text = _track != null ? _track.Desc : string.Empty;
			labLap_.text = _lap.ToString();
		}
	}
}
