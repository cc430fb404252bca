/*
 * Gives each T one instance, created with new T() the first time Instance is read.
 */
namespace Revolt3.Library
{
	public class Singleton<T> where T : class, new()
	{
		static T instance_ = null;
		public static T Instance
		{
			get
			{
				if (instance_ == null)
					instance_ = new T();
				return instance_;
			}
		}
	}
}
