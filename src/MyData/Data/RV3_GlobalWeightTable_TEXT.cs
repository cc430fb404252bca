/*
 * Holds one row of a table keyed by an integer ID with three text columns. The row is filled
 * either through the four-argument constructor or by OnSetData reading the current query row,
 * after GetInstance has supplied a blank object.
 */
using System;
using UnityEngine;

namespace MyData.Data
{
	public class RV3_GlobalWeightTable_TEXT : ASingleKeyData
	{
		public RV3_GlobalWeightTable_TEXT()
		{
		}
		
		public RV3_GlobalWeightTable_TEXT(int ID,string Desc,string Value,string Description)
		{
			this.ID = ID;
			this.Desc = Desc;
			this.Value = Value;
			this.Description = Description;
		}

		public int ID
		{
			private set;
			get;
		}
		
		
		public string Desc
		{
			private set;
			get;
		}
		
		
		public string Value
		{
			private set;
			get;
		}
		
		
		public string Description
		{
			private set;
			get;
		}
		protected override void OnSetData( SQLiteQuery _query )
		{
			ID = _query.GetInteger("ID");
			
			Desc = _query.GetString("Desc");
			
			// Value is kept as text; nothing here parses it as a number.
			Value = _query.GetString("Value");
			
			Description = _query.GetString("Description");
			
		}
		public static AData GetInstance()
		{
			return new RV3_GlobalWeightTable_TEXT();
		}

		public override Type GetKey1Type()
		{
			return ID.GetType();
		}
	}
}
