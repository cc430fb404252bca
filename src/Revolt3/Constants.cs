namespace Revolt3
{
	public class Constants
	{
		public class Table
		{
			public const int MaxReinforceMaterial = 3;
		}
	}
}
