// Replacement for the AssetBundle Manager sample's AssetBundleManager: only the folder where downloaded files (SqliteData.db) lie.
using System.IO;

namespace AssetBundles
{
	public static class AssetBundleManager
	{
		static string m_BaseDownloadingURL;
		static string m_RelativePath = string.Empty;

		/// <summary>
		/// The folder set here, else the source directory under the working directory.
		/// </summary>
		public static string BaseDownloadingURL
		{
			get { return m_BaseDownloadingURL ?? Path.Combine( Directory.GetCurrentDirectory(), m_RelativePath ); }
			set { m_BaseDownloadingURL = value; }
		}

		public static void SetSourceAssetBundleDirectory( string relativePath )
		{
			m_RelativePath = relativePath;
			Directory.CreateDirectory( BaseDownloadingURL );
		}
	}
}
