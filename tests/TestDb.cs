using System;
using System.IO;
using AssetBundles;
using Microsoft.Data.Sqlite;
using MyData.Data;

/// <summary>
/// Builds SqliteData.db from data/SqliteData.sql in a new temp folder and points the game at it.
/// </summary>
public static class TestDb
{
	public static string Build()
	{
		string folder = Path.Combine( Path.GetTempPath(), "gamedb_" + Guid.NewGuid().ToString( "N" ) );
		Directory.CreateDirectory( folder );
		string path = Path.Combine( folder, "SqliteData.db" );
		using( SqliteConnection db = new SqliteConnection( new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString() ) )
		{
			db.Open();
			SqliteCommand command = db.CreateCommand();
			command.CommandText = File.ReadAllText( Path.Combine( AppContext.BaseDirectory, "data", "SqliteData.sql" ) );
			command.ExecuteNonQuery();
		}
		DataManager.CloseDB();
		AssetBundleManager.BaseDownloadingURL = folder;
		return folder;
	}
}
