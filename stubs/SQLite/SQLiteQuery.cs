// Replacement for the SQLite kit's SQLiteQuery: steps the rows of one query and reads columns by name, over Microsoft.Data.Sqlite.
using Microsoft.Data.Sqlite;

public class SQLiteQuery
{
	SqliteCommand m_Command;
	SqliteDataReader m_Reader;

	public SQLiteQuery( SqliteConnection _db, string _query )
	{
		m_Command = _db.CreateCommand();
		m_Command.CommandText = _query;
		m_Reader = m_Command.ExecuteReader();
		Names = new string[m_Reader.FieldCount];
		for( int i = 0; i < Names.Length; ++i )
		{
			Names[i] = m_Reader.GetName( i );
		}
	}

	public string[] Names { get; private set; }

	public bool Step()
	{
		return m_Reader.Read();
	}

	public void Release()
	{
		m_Reader.Dispose();
		m_Command.Dispose();
	}

	public int GetInteger( string _column )
	{
		return m_Reader.GetInt32( m_Reader.GetOrdinal( _column ) );
	}

	public double GetDouble( string _column )
	{
		return m_Reader.GetDouble( m_Reader.GetOrdinal( _column ) );
	}

	public string GetString( string _column )
	{
		return m_Reader.GetString( m_Reader.GetOrdinal( _column ) );
	}
}
