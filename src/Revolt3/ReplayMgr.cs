/*
 * Counts frames in Update: recorded frames while recording is on, and replay frames only while
 * recording is off and IsReplayMode_ is set. Recording therefore wins when both are on. Each
 * counter has its own reset method.
 */
using UnityEngine;

namespace Revolt3
{
	public class ReplayMgr : MonoBehaviour
	{
		public static ReplayMgr Ins { get; private set; }

		public bool IsReplayMode_ = false;
		public bool IsRecording { get; private set; }
		public int RecordedFrames { get; private set; }
		public int ReplayFrame { get; private set; }

		void Awake()
		{
			Ins = this;
		}

		void Update()
		{
			if (IsRecording)
				++RecordedFrames;
			else if (IsReplayMode_)
				++ReplayFrame;
		}

		public void ResetRecording()
		{
			RecordedFrames = 0;
		}

		public void SetRecording(bool _on)
		{
			IsRecording = _on;
		}

		public void ResetUpdate()
		{
			ReplayFrame = 0;
		}
	}
}
