/*
 * Declares OptionInfo with an empty RoadData method that does nothing when called.
 */
namespace Revolt3
{
	public class OptionInfo
	{
		public void RoadData()
		{
		}
	}
}
