// Stand-in for the game's CDN: builds in a new folder the files it would deliver, from the text under data/.
using System;
using System.IO;
using System.IO.Compression;
using Microsoft.Data.Sqlite;

public static class Cdn
{
	public static string BuildDatabase(string _sqlPath)
	{
		string l_Folder = Path.Combine(Path.GetTempPath(), "gamedb_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(l_Folder);
		WriteDatabase(Path.Combine(l_Folder, "SqliteData.db"), _sqlPath);
		return l_Folder;
	}

	/// <summary>
	/// Lays out data/cdn in a new folder: each folder named *.zip becomes that zip, and beside each
	/// string.dat lies SqliteData.db built from data/SqliteData.sql.
	/// </summary>
	public static string Build(string _dataPath)
	{
		string l_Folder = Path.Combine(Path.GetTempPath(), "cdn_" + Guid.NewGuid().ToString("N"));
		CopyFolder(Path.Combine(_dataPath, "cdn"), l_Folder);
		foreach (string l_Zip in Directory.GetDirectories(l_Folder, "*.zip", SearchOption.AllDirectories))
		{
			ZipFile.CreateFromDirectory(l_Zip, l_Zip + ".tmp");
			Directory.Delete(l_Zip, true);
			File.Move(l_Zip + ".tmp", l_Zip);
		}
		foreach (string l_StringDat in Directory.GetFiles(l_Folder, "string.dat", SearchOption.AllDirectories))
		{
			WriteDatabase(Path.Combine(Path.GetDirectoryName(l_StringDat), "SqliteData.db"), Path.Combine(_dataPath, "SqliteData.sql"));
		}
		return l_Folder;
	}

	static void CopyFolder(string _from, string _to)
	{
		Directory.CreateDirectory(_to);
		foreach (string l_File in Directory.GetFiles(_from))
			File.Copy(l_File, Path.Combine(_to, Path.GetFileName(l_File)));
		foreach (string l_Folder in Directory.GetDirectories(_from))
			CopyFolder(l_Folder, Path.Combine(_to, Path.GetFileName(l_Folder)));
	}

	static void WriteDatabase(string _dbPath, string _sqlPath)
	{
		using (SqliteConnection l_Db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = _dbPath, Pooling = false }.ToString()))
		{
			l_Db.Open();
			SqliteCommand l_Command = l_Db.CreateCommand();
			l_Command.CommandText = File.ReadAllText(_sqlPath);
			l_Command.ExecuteNonQuery();
		}
	}
}
