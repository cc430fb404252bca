/*
 * Reads the game's SQLite tables and serves them as typed rows, loading each table on first use
 * and caching it. Load opens a read-only connection to SqliteData.db under
 * AssetBundleManager.BaseDownloadingURL the first time it is needed, so that folder must be set
 * before any lookup. It then picks the table name (the language table set by SetMyLanguage,
 * otherwise the row class's name) and builds each row through SetData. Every GetTable and
 * GetTables overload, and the named wrappers, go through Load. SetMyLanguage drops the cached
 * language tables so they reload under new names; CloseDB disposes the connection and clears every
 * cache.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AssetBundles;
using Microsoft.Data.Sqlite;
using UnityEngine;

namespace MyData.Data
{
	/// <summary>
	/// Serves the rows of SqliteData.db, which lies in AssetBundleManager.BaseDownloadingURL. The
	/// database opens on first use and each table loads whole on first use, into a row list and a
	/// key map. A missing row gives null.
	/// </summary>
	public static class DataManager
	{
		/// <summary>
		/// One loaded table: rows in query order for the list getters, and a map from each row's
		/// Key for single lookups.
		/// </summary>
		class Table
		{
			public List<AData> Rows = new List<AData>();
			public Dictionary<object, AData> Keys = new Dictionary<object, AData>();
		}

		/// <summary>
		/// Opened by the first Load and reset to null by CloseDB, so the next Load opens it again.
		/// </summary>
		static SqliteConnection m_DB;
		static Dictionary<Type, Table> m_Tables = new Dictionary<Type, Table>();
		/// <summary>
		/// Row class to its language-specific table name; empty until SetMyLanguage runs, so before
		/// that every class reads the table named after itself.
		/// </summary>
		static Dictionary<Type, string> m_LanguageTables = new Dictionary<Type, string>();

		/// <summary>
		/// Language to table-name suffix; both Chinese and ChineseSimplified map to _CN.
		/// </summary>
		static readonly Dictionary<SystemLanguage, string> m_Suffixes = new Dictionary<SystemLanguage, string>
		{
			{ SystemLanguage.English, "_EN" }, { SystemLanguage.Korean, "_KR" },
			{ SystemLanguage.Chinese, "_CN" }, { SystemLanguage.ChineseSimplified, "_CN" }, { SystemLanguage.ChineseTraditional, "_TW" },
			{ SystemLanguage.German, "_DE" }, { SystemLanguage.Spanish, "_ES" }, { SystemLanguage.French, "_FR" },
			{ SystemLanguage.Italian, "_IT" }, { SystemLanguage.Japanese, "_JP" }, { SystemLanguage.Portuguese, "_PT" },
			{ SystemLanguage.Russian, "_RU" }, { SystemLanguage.Turkish, "_TR" },
		};

		/// <summary>
		/// Puts the language's tables behind the string, string enum and tutorial rows; a language
		/// with no table gets English, and the tutorial has only English and Korean.
		/// </summary>
		public static void SetMyLanguage( SystemLanguage _language )
		{
			string suffix;
			// A language missing from the map, such as SystemLanguage.Dutch, falls back to the
			// English tables.
			if( false == m_Suffixes.TryGetValue( _language, out suffix ) )
			{
				suffix = "_EN";
			}
			m_LanguageTables[typeof(RV3_StringTable)] = "RV3_StringTable" + suffix;
			// The string enum table takes _PO for Portuguese where the other tables use _PT,
			// giving RV3_StringEnumTable_PO.
			m_LanguageTables[typeof(RV3_StringEnumTable)] = "RV3_StringEnumTable" + ("_PT" == suffix ? "_PO" : suffix);
			// Only Korean has its own tutorial table; every other suffix, including the English
			// fallback, reads RV3_TutorialScenarioTable_EN.
			m_LanguageTables[typeof(RV3_TutorialScenarioTable)] = "RV3_TutorialScenarioTable" + ("_KR" == suffix ? "_KR" : "_EN");
			// Removing only the language tables makes the next lookup reload them under the new
			// names, while other cached tables stay loaded.
			foreach( Type type in m_LanguageTables.Keys )
			{
				m_Tables.Remove( type );
			}
		}

		public static void CloseDB()
		{
			if( null != m_DB )
			{
				m_DB.Dispose();
				m_DB = null;
			}
			// The caches go too, so every table is read again from the reopened database.
			m_Tables.Clear();
		}

		static Table Load<T>() where T : AData, new()
		{
			Table table;
			// A cached table is returned as is until SetMyLanguage or CloseDB drops it.
			if( m_Tables.TryGetValue( typeof(T), out table ) )
			{
				return table;
			}
			if( null == m_DB )
			{
				string path = Path.Combine( AssetBundleManager.BaseDownloadingURL, "SqliteData.db" );
				// With pooling off, Dispose in CloseDB closes the connection instead of keeping it
				// in a pool.
				m_DB = new SqliteConnection( new SqliteConnectionStringBuilder { DataSource = path, Mode = SqliteOpenMode.ReadOnly, Pooling = false }.ToString() );
				m_DB.Open();
			}
			string name;
			if( false == m_LanguageTables.TryGetValue( typeof(T), out name ) )
			{
				name = typeof(T).Name;
			}

			table = new Table();
			// The whole table is read at once; the name comes from the language map or the class,
			// such as RV3_ModeTable.
			SQLiteQuery query = new SQLiteQuery( m_DB, "SELECT * FROM " + name );
			while( query.Step() )
			{
				AData row = new T();
				// SetData fills the fields before it sets the keys, so Key is only valid after
				// this call.
				row.SetData( query );
				table.Rows.Add( row );
				// If two rows share a Key, the later one replaces the earlier here, while Rows
				// keeps both.
				table.Keys[row.Key] = row;
			}
			query.Release();
			m_Tables[typeof(T)] = table;
			return table;
		}

		public static T GetTable<T>( object _key ) where T : AData, new()
		{
			AData row;
			// A missing key leaves row null, so the caller gets null. The key must be boxed as the
			// key type the row reports: an int ID matches a boxed int, but not a long or an enum
			// with the same value.
			Load<T>().Keys.TryGetValue( _key, out row );
			return (T)row;
		}

		public static T GetTable<T>( object _key1, object _key2 ) where T : ADoubleKeyData, new()
		{
			// Double-key rows store Key as a (Key1, Key2) tuple, so the pair is packed the same
			// way; each part is compared with Equals on its boxed value.
			return GetTable<T>( (_key1, _key2) );
		}

		public static T[] GetTables<T>() where T : AData, new()
		{
			return Load<T>().Rows.Cast<T>().ToArray();
		}

		/// <summary>
		/// Every row whose first key is _key1, in table order.
		/// </summary>
		public static T[] GetTables<T>( object _key1 ) where T : ADoubleKeyData, new()
		{
			// A linear scan in table order that compares Key1 with Equals, so _key1 must have the
			// boxed type of the first key.
			return Load<T>().Rows.Where( row => row.Key1.Equals( _key1 ) ).Cast<T>().ToArray();
		}

		public static RV3_CampaignModeTable GetRV3_CampaignModeTable( int _id ) => GetTable<RV3_CampaignModeTable>( _id );
		public static RV3_CarBodyTable GetRV3_CarBodyTable( int _id ) => GetTable<RV3_CarBodyTable>( _id );
		public static RV3_CarControlTable GetRV3_CarControlTable( int _id ) => GetTable<RV3_CarControlTable>( _id );
		public static RV3_CarFrameTable GetRV3_CarFrameTable( int _id ) => GetTable<RV3_CarFrameTable>( _id );
		public static RV3_CarOperationTable GetRV3_CarOperationTable( int _id ) => GetTable<RV3_CarOperationTable>( _id );
		public static RV3_CarTireTable GetRV3_CarTireTable( int _id ) => GetTable<RV3_CarTireTable>( _id );
		public static RV3_ItemTable GetRV3_ItemTable( int _id ) => GetTable<RV3_ItemTable>( _id );
		public static RV3_ModeTable GetRV3_ModeTable( int _id ) => GetTable<RV3_ModeTable>( _id );
		public static RV3_TrackTable GetRV3_TrackTable( int _id ) => GetTable<RV3_TrackTable>( _id );
		public static RV3_WGPTable GetRV3_WGPTable( int _id ) => GetTable<RV3_WGPTable>( _id );
		public static RV3_StringTable GetRV3_StringTable( int _id ) => GetTable<RV3_StringTable>( _id );
		public static RV3_StringEnumTable GetRV3_StringEnumTable( string _id ) => GetTable<RV3_StringEnumTable>( _id );

		public static RV3_CarControlStepTable GetRV3_CarControlStepTable( int _id, ePartsPostion _pos ) => GetTable<RV3_CarControlStepTable>( _id, _pos );
		public static RV3_CarOperationStepTable GetRV3_CarOperationStepTable( int _id, ePartsPostion _pos ) => GetTable<RV3_CarOperationStepTable>( _id, _pos );
		public static RV3_CarTireStepTable GetRV3_CarTireStepTable( int _id, ePartsPostion _pos ) => GetTable<RV3_CarTireStepTable>( _id, _pos );
		/// <summary>
		/// These variants return every row whose first key is _id, whatever its position.
		/// </summary>
		public static RV3_CarControlStepTable[] GetRV3_CarControlStepTable_ID( int _id ) => GetTables<RV3_CarControlStepTable>( _id );
		public static RV3_CarOperationStepTable[] GetRV3_CarOperationStepTable_ID( int _id ) => GetTables<RV3_CarOperationStepTable>( _id );
		public static RV3_CarTireStepTable[] GetRV3_CarTireStepTable_ID( int _id ) => GetTables<RV3_CarTireStepTable>( _id );

		public static RV3_MultiplayRankRewardTable[] GetRV3_MultiplayRankRewardTables() => GetTables<RV3_MultiplayRankRewardTable>();
		public static RV3_NitroChargeSpeedTable[] GetRV3_NitroChargeSpeedTables() => GetTables<RV3_NitroChargeSpeedTable>();
		public static RV3_NitroChargeTimeTable[] GetRV3_NitroChargeTimeTables() => GetTables<RV3_NitroChargeTimeTable>();
		public static RV3_WGPRewardTable[] GetRV3_WGPRewardTables() => GetTables<RV3_WGPRewardTable>();
	}
}
