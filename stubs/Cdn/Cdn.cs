// Stand-in for the game's CDN: builds in a new folder the files it would deliver, from the text under data/.
using System;
using System.IO;
using Microsoft.Data.Sqlite;

public static class Cdn
{
	public static string BuildDatabase(string _sqlPath)
	{
		string l_Folder = Path.Combine(Path.GetTempPath(), "gamedb_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(l_Folder);
		using (SqliteConnection l_Db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = Path.Combine(l_Folder, "SqliteData.db"), Pooling = false }.ToString()))
		{
			l_Db.Open();
			SqliteCommand l_Command = l_Db.CreateCommand();
			l_Command.CommandText = File.ReadAllText(_sqlPath);
			l_Command.ExecuteNonQuery();
		}
		return l_Folder;
	}
}
