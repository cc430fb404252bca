using System.Collections;
using System.IO;
using AssetBundles;

namespace Revolt3
{
	/// <summary>
	/// Knows the asset bundles the downloaded platform manifest lists, one name a line.
	/// </summary>
	public class BundleMgr
	{
		static BundleMgr ins_;
		public static BundleMgr Ins { get { return ins_ ?? (ins_ = new BundleMgr()); } }

		string[] bundleNames_ = new string[0];

		public IEnumerator Initialize()
		{
			bundleNames_ = File.ReadAllLines(Utility.Combine(AssetBundleManager.BaseDownloadingURL, Utility.GetPlatformName()));
			yield break;
		}
	}
}
