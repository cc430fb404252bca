/*
 * Holds one reward as a type together with its Index and Value fields.
 */
using MyData.Data;

namespace Revolt3.Mode
{
	public class ResultReward
	{
		public eRewardType Type;
		public int Index;
		public int Value;
	}
}
