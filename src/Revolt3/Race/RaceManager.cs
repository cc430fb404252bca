/*
 * Runs a race's clock. ReadyRace zeroes it, starts a three-second countdown and notifies
 * GameManager. Update then counts the countdown down by the frame time and, once it ends,
 * accumulates race time.
 */
using MyData.Data;
using UnityEngine;

namespace Revolt3.Race
{
	public class RaceManager
	{
		public const float CountDownTime = 3f;

		public eGameMode GameMode { get; set; }
		public ePlayType Mode { get; set; }
		public float CountDown { get; private set; }
		public float RaceTime { get; private set; }
		public bool IsRacing { get; private set; }

		public void ReadyRace()
		{
			Restart();
			CountDown = CountDownTime;
			GameManager.Instance.ReadyRace();
		}

		public void Restart()
		{
			CountDown = 0f;
			RaceTime = 0f;
			IsRacing = false;
		}

		public void Update()
		{
			if (IsRacing)
			{
				RaceTime += Time.deltaTime;
				return;
			}
			if (CountDown <= 0f)
				return;

			CountDown -= Time.deltaTime;
			// Any overshoot past zero is dropped, so race time starts counting from zero on the
			// next update. For example, 0.02 left minus a 0.03 frame leaves 0.
			if (CountDown <= 0f)
			{
				CountDown = 0f;
				IsRacing = true;
			}
		}
	}
}
