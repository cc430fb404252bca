/*
 * Base stores an item's type and level for its subclasses. BoosterItem adds a torque and a
 * duration, which Set writes together; the duration can also be written on its own.
 */
namespace Revolt3.Race.Item
{
	public class Base
	{
		public enum TYPE
		{
			Booster
		}

		protected TYPE type_;
		protected int level_;

		public Base(TYPE _type, int _level)
		{
			type_ = _type;
			level_ = _level;
		}
	}

	public class BoosterItem : Base
	{
		public float Torque { get; private set; }
		public float DurationTime { get; set; }

		public BoosterItem(TYPE _type, int _level) : base(_type, _level)
		{
		}

		public void Set(float _torque, float _duration)
		{
			Torque = _torque;
			DurationTime = _duration;
		}
	}
}
