/*
 * Holds one row of an item-set table made entirely of integers: an ID, a Coin amount, eight
 * ItemID/ItemCount pairs and three members named String1 to String3. The full constructor and
 * OnSetData fill the same members in the same order. OnSetData reads them from the current query
 * row by column name, after GetInstance has supplied an empty object.
 */
using System;
using UnityEngine;

namespace MyData.Data
{
	public class RV3_ItemSET : ASingleKeyData
	{
		public RV3_ItemSET()
		{
		}
		
		public RV3_ItemSET(int ID,int Coin,int ItemID1,int ItemCount1,int ItemID2,int ItemCount2,int ItemID3,int ItemCount3,int ItemID4,int ItemCount4,int ItemID5,int ItemCount5,int ItemID6,int ItemCount6,int ItemID7,int ItemCount7,int ItemID8,int ItemCount8,int String1,int String2,int String3)
		{
			this.ID = ID;
			this.Coin = Coin;
			this.ItemID1 = ItemID1;
			this.ItemCount1 = ItemCount1;
			this.ItemID2 = ItemID2;
			this.ItemCount2 = ItemCount2;
			this.ItemID3 = ItemID3;
			this.ItemCount3 = ItemCount3;
			this.ItemID4 = ItemID4;
			this.ItemCount4 = ItemCount4;
			this.ItemID5 = ItemID5;
			this.ItemCount5 = ItemCount5;
			this.ItemID6 = ItemID6;
			this.ItemCount6 = ItemCount6;
			this.ItemID7 = ItemID7;
			this.ItemCount7 = ItemCount7;
			this.ItemID8 = ItemID8;
			this.ItemCount8 = ItemCount8;
			this.String1 = String1;
			this.String2 = String2;
			this.String3 = String3;
		}

		public int ID
		{
			private set;
			get;
		}
		
		
		public int Coin
		{
			private set;
			get;
		}
		
		
		/// <summary>
		/// Pairs are numbered 1 to 8 and matched by suffix, so ItemCountN belongs with ItemIDN.
		/// Nothing here marks an unused slot; an unused pair simply loads as whatever its columns
		/// hold.
		/// </summary>
		public int ItemID1
		{
			private set;
			get;
		}
		
		
		public int ItemCount1
		{
			private set;
			get;
		}
		
		
		public int ItemID2
		{
			private set;
			get;
		}
		
		
		public int ItemCount2
		{
			private set;
			get;
		}
		
		
		public int ItemID3
		{
			private set;
			get;
		}
		
		
		public int ItemCount3
		{
			private set;
			get;
		}
		
		
		public int ItemID4
		{
			private set;
			get;
		}
		
		
		public int ItemCount4
		{
			private set;
			get;
		}
		
		
		public int ItemID5
		{
			private set;
			get;
		}
		
		
		public int ItemCount5
		{
			private set;
			get;
		}
		
		
		public int ItemID6
		{
			private set;
			get;
		}
		
		
		public int ItemCount6
		{
			private set;
			get;
		}
		
		
		public int ItemID7
		{
			private set;
			get;
		}
		
		
		public int ItemCount7
		{
			private set;
			get;
		}
		
		
		public int ItemID8
		{
			private set;
			get;
		}
		
		
		public int ItemCount8
		{
			private set;
			get;
		}
		
		
		/// <summary>
		/// Despite the name, String1 to String3 are ints and are read with GetInteger below.
		/// </summary>
		public int String1
		{
			private set;
			get;
		}
		
		
		public int String2
		{
			private set;
			get;
		}
		
		
		public int String3
		{
			private set;
			get;
		}
		/// <summary>
		/// Every column, String1 to String3 included, is read as an integer by its column name, in
		/// constructor order.
		/// </summary>
		protected override void OnSetData( SQLiteQuery _query )
		{
			ID = _query.GetInteger("ID");
			
			Coin = _query.GetInteger("Coin");
			
			ItemID1 = _query.GetInteger("ItemID1");
			
			ItemCount1 = _query.GetInteger("ItemCount1");
			
			ItemID2 = _query.GetInteger("ItemID2");
			
			ItemCount2 = _query.GetInteger("ItemCount2");
			
			ItemID3 = _query.GetInteger("ItemID3");
			
			ItemCount3 = _query.GetInteger("ItemCount3");
			
			ItemID4 = _query.GetInteger("ItemID4");
			
			ItemCount4 = _query.GetInteger("ItemCount4");
			
			ItemID5 = _query.GetInteger("ItemID5");
			
			ItemCount5 = _query.GetInteger("ItemCount5");
			
			ItemID6 = _query.GetInteger("ItemID6");
			
			ItemCount6 = _query.GetInteger("ItemCount6");
			
			ItemID7 = _query.GetInteger("ItemID7");
			
			ItemCount7 = _query.GetInteger("ItemCount7");
			
			ItemID8 = _query.GetInteger("ItemID8");
			
			ItemCount8 = _query.GetInteger("ItemCount8");
			
			String1 = _query.GetInteger("String1");
			
			String2 = _query.GetInteger("String2");
			
			String3 = _query.GetInteger("String3");
			
		}
		/// <summary>
		/// Returns an empty set with every value zero until OnSetData runs.
		/// </summary>
		public static AData GetInstance()
		{
			return new RV3_ItemSET();
		}

		/// <summary>
		/// ID is an int, so this is typeof(int) for every row.
		/// </summary>
		public override Type GetKey1Type()
		{
			return ID.GetType();
		}
	}
}
