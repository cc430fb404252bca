/*
 * Holds a nitro's capacity, added top speed and added torque, plus a finish callback that Reset
 * leaves in place.
 */
namespace Revolt3.Race.Skill
{
	public class NitroSkill
	{
		public delegate void onFinish();

		public float MaxCapacity;
		public float AddTopSpeed;
		public float AddTorque;
		public onFinish OnFinish;

		public void Reset()
		{
			MaxCapacity = 0f;
			AddTopSpeed = 0f;
			AddTorque = 0f;
		}
	}
}
