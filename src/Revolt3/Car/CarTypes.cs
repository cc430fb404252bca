/*
 * Car handling types: the drive layout enum and two plain data holders. DriftInfo is marked
 * Serializable, and LimitTouque pairs a speed limit with a torque rate.
 */
using System;

namespace Revolt3.Car
{
	public enum DriveType
	{
		FrontWheel,
		RearWheel,
		AllWheel
	}

	[Serializable]
	public class DriftInfo
	{
		public float LimitSpeed;
		public float EndSpeed;
		public float EndCheckTime;
		public float BreakTorque;
		public float HoldTime;
		public float SteerAngle;
		public float MaxAngularVelocity;
		public float SeparationAngle1;
		public float SeparationAngle2;
		public float SeparationAngle3;
		public float SlipRate1;
		public float SlipRate2;
		public float SlipRate3;
		public float SlipRate4;
		public float TransformRotate;
		public float EndBoosterTime;
		public float Distance;
	}

	public class LimitTouque
	{
		public float LimitSpeed;
		public float TouqueRate;
	}
}
