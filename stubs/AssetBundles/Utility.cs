// Replacement for the AssetBundle Manager sample's Utility, as the game extended it: the platform folder, path joining, and the line prefixes of the CDN's path_version.dat.
namespace AssetBundles
{
	public class Utility
	{
		/// <summary>
		/// Prefix of the path_version.dat line that holds the CDN's "high.low" version.
		/// </summary>
		public static string VersionType { get { return "Version="; } }

		/// <summary>
		/// Prefix of the path_version.dat line that says whether the server is closed (1).
		/// </summary>
		public static string CheckServerType { get { return "CheckServer="; } }

		public static string GetPlatformName()
		{
			return "Android";
		}

		/// <summary>
		/// Joins a folder path or URL and a name with one '/'.
		/// </summary>
		public static string Combine( string path, string name )
		{
			return path.TrimEnd( '/' ) + "/" + name;
		}
	}
}
