/*
 * Holds one row of an item-stat table addressed by two integer keys, ID and ItemLevel. Beside the
 * keys it carries description, type and icon strings and nine stat slots, each a string type
 * paired with a float value. Rows come from the full constructor, or from GetInstance followed by
 * OnSetData, which reads the current query row by column name. The class derives from
 * ADoubleKeyData and reports both key types through GetKey1Type and GetKey2Type.
 */
using System;
using UnityEngine;

namespace MyData.Data
{
	public class RV3_ItemStatTable : ADoubleKeyData
	{
		public RV3_ItemStatTable()
		{
		}
		
		/// <summary>
		/// Parameters run keys first, then the three strings, then the nine type/value pairs. This
		/// matches the property order and the order of the reads in OnSetData.
		/// </summary>
		public RV3_ItemStatTable(int ID,int ItemLevel,string Desc,string ItemType,string ItemIcon,string ItemStatType1,float ItemStatValue1,string ItemStatType2,float ItemStatValue2,string ItemStatType3,float ItemStatValue3,string ItemStatType4,float ItemStatValue4,string ItemStatType5,float ItemStatValue5,string ItemStatType6,float ItemStatValue6,string ItemStatType7,float ItemStatValue7,string ItemStatType8,float ItemStatValue8,string ItemStatType9,float ItemStatValue9)
		{
			this.ID = ID;
			this.ItemLevel = ItemLevel;
			this.Desc = Desc;
			this.ItemType = ItemType;
			this.ItemIcon = ItemIcon;
			this.ItemStatType1 = ItemStatType1;
			this.ItemStatValue1 = ItemStatValue1;
			this.ItemStatType2 = ItemStatType2;
			this.ItemStatValue2 = ItemStatValue2;
			this.ItemStatType3 = ItemStatType3;
			this.ItemStatValue3 = ItemStatValue3;
			this.ItemStatType4 = ItemStatType4;
			this.ItemStatValue4 = ItemStatValue4;
			this.ItemStatType5 = ItemStatType5;
			this.ItemStatValue5 = ItemStatValue5;
			this.ItemStatType6 = ItemStatType6;
			this.ItemStatValue6 = ItemStatValue6;
			this.ItemStatType7 = ItemStatType7;
			this.ItemStatValue7 = ItemStatValue7;
			this.ItemStatType8 = ItemStatType8;
			this.ItemStatValue8 = ItemStatValue8;
			this.ItemStatType9 = ItemStatType9;
			this.ItemStatValue9 = ItemStatValue9;
		}

		public int ID
		{
			private set;
			get;
		}
		
		
		/// <summary>
		/// Second key; GetKey2Type reports its type.
		/// </summary>
		public int ItemLevel
		{
			private set;
			get;
		}
		
		
		public string Desc
		{
			private set;
			get;
		}
		
		
		public string ItemType
		{
			private set;
			get;
		}
		
		
		public string ItemIcon
		{
			private set;
			get;
		}
		
		
		/// <summary>
		/// Slots 1 to 9 pair ItemStatTypeN with ItemStatValueN. The type is kept as text and is not
		/// checked against any list here.
		/// </summary>
		public string ItemStatType1
		{
			private set;
			get;
		}
		
		
		public float ItemStatValue1
		{
			private set;
			get;
		}
		
		
		public string ItemStatType2
		{
			private set;
			get;
		}
		
		
		public float ItemStatValue2
		{
			private set;
			get;
		}
		
		
		public string ItemStatType3
		{
			private set;
			get;
		}
		
		
		public float ItemStatValue3
		{
			private set;
			get;
		}
		
		
		public string ItemStatType4
		{
			private set;
			get;
		}
		
		
		public float ItemStatValue4
		{
			private set;
			get;
		}
		
		
		public string ItemStatType5
		{
			private set;
			get;
		}
		
		
		public float ItemStatValue5
		{
			private set;
			get;
		}
		
		
		public string ItemStatType6
		{
			private set;
			get;
		}
		
		
		public float ItemStatValue6
		{
			private set;
			get;
		}
		
		
		public string ItemStatType7
		{
			private set;
			get;
		}
		
		
		public float ItemStatValue7
		{
			private set;
			get;
		}
		
		
		public string ItemStatType8
		{
			private set;
			get;
		}
		
		
		public float ItemStatValue8
		{
			private set;
			get;
		}
		
		
		public string ItemStatType9
		{
			private set;
			get;
		}
		
		
		public float ItemStatValue9
		{
			private set;
			get;
		}
		/// <summary>
		/// Fills both keys first, then the rest in declaration order; each literal must match its
		/// column name.
		/// </summary>
		protected override void OnSetData( SQLiteQuery _query )
		{
			ID = _query.GetInteger("ID");
			
			ItemLevel = _query.GetInteger("ItemLevel");
			
			Desc = _query.GetString("Desc");
			
			ItemType = _query.GetString("ItemType");
			
			ItemIcon = _query.GetString("ItemIcon");
			
			ItemStatType1 = _query.GetString("ItemStatType1");
			
			// Narrowed from double to float, as are the other eight values, so a stored 1.3 reads
			// back as about 1.29999995.
			ItemStatValue1 = (float)_query.GetDouble("ItemStatValue1");
			
			ItemStatType2 = _query.GetString("ItemStatType2");
			
			ItemStatValue2 = (float)_query.GetDouble("ItemStatValue2");
			
			ItemStatType3 = _query.GetString("ItemStatType3");
			
			ItemStatValue3 = (float)_query.GetDouble("ItemStatValue3");
			
			ItemStatType4 = _query.GetString("ItemStatType4");
			
			ItemStatValue4 = (float)_query.GetDouble("ItemStatValue4");
			
			ItemStatType5 = _query.GetString("ItemStatType5");
			
			ItemStatValue5 = (float)_query.GetDouble("ItemStatValue5");
			
			ItemStatType6 = _query.GetString("ItemStatType6");
			
			ItemStatValue6 = (float)_query.GetDouble("ItemStatValue6");
			
			ItemStatType7 = _query.GetString("ItemStatType7");
			
			ItemStatValue7 = (float)_query.GetDouble("ItemStatValue7");
			
			ItemStatType8 = _query.GetString("ItemStatType8");
			
			ItemStatValue8 = (float)_query.GetDouble("ItemStatValue8");
			
			ItemStatType9 = _query.GetString("ItemStatType9");
			
			ItemStatValue9 = (float)_query.GetDouble("ItemStatValue9");
			
		}
		public static AData GetInstance()
		{
			return new RV3_ItemStatTable();
		}

		/// <summary>
		/// typeof(int) for every row, since ID is an int.
		/// </summary>
		public override Type GetKey1Type()
		{
			return ID.GetType();
		}
		/// <summary>
		/// Also typeof(int), taken from the int ItemLevel, so both key types are the same.
		/// </summary>
		public override Type GetKey2Type()
		{
			return ItemLevel.GetType() ;
		}
	}
}
