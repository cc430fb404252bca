/*
 * Holds one row of a language table: an integer ID, an eLanguageType read from an integer column
 * and a name string. The row is filled by the constructor or by OnSetData from the current query
 * row.
 */
using System;
using UnityEngine;

namespace MyData.Data
{
	public class RV3_LanguageTable : ASingleKeyData
	{
		public RV3_LanguageTable()
		{
		}
		
		public RV3_LanguageTable(int ID,eLanguageType Alpha2,string LanguageName)
		{
			this.ID = ID;
			this.Alpha2 = Alpha2;
			this.LanguageName = LanguageName;
		}

		public int ID
		{
			private set;
			get;
		}
		
		
		public eLanguageType Alpha2
		{
			private set;
			get;
		}
		
		
		public string LanguageName
		{
			private set;
			get;
		}
		protected override void OnSetData( SQLiteQuery _query )
		{
			ID = _query.GetInteger("ID");
			
			// The stored integer becomes the enum value directly, whether or not it has a named
			// member.
			Alpha2 = (eLanguageType)_query.GetInteger("Alpha2");
			
			LanguageName = _query.GetString("LanguageName");
			
		}
		public static AData GetInstance()
		{
			return new RV3_LanguageTable();
		}

		public override Type GetKey1Type()
		{
			return ID.GetType();
		}
	}
}
