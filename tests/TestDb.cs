using System;
using System.IO;
using AssetBundles;
using MyData.Data;

/// <summary>
/// Builds SqliteData.db from data/SqliteData.sql in a new temp folder and points the game at it.
/// </summary>
public static class TestDb
{
	public static string Build()
	{
		string folder = Cdn.BuildDatabase( Path.Combine( AppContext.BaseDirectory, "data", "SqliteData.sql" ) );
		DataManager.CloseDB();
		AssetBundleManager.BaseDownloadingURL = folder;
		return folder;
	}
}
