/*
 * Holds one row of a material table keyed by an integer ID. The row carries a material type enum,
 * integer name and description values, an icon string, a grade, a CarConnect value, four
 * acquisition-condition triplets and a sell price. Rows come from the full constructor, or from
 * GetInstance followed by OnSetData, which reads the current query row by column name. The two
 * enums, eMaterialType and eGetConditionType, are stored as integers and cast on load.
 */
using System;
using UnityEngine;

namespace MyData.Data
{
	public class RV3_ItemTable : ASingleKeyData
	{
		public RV3_ItemTable()
		{
		}
		
		public RV3_ItemTable(int ID,eMaterialType MaterialType,int MaterialName,int MaterialDesc,string MaterialIcon,int MaterialGrade,int CarConnect,eGetConditionType GetCondition1,int GetCondition1Desc,int DetailCondition1,eGetConditionType GetCondition2,int GetCondition2Desc,int DetailCondition2,eGetConditionType GetCondition3,int GetCondition3Desc,int DetailCondition3,eGetConditionType GetCondition4,int GetCondition4Desc,int DetailCondition4,int SellPrice)
		{
			this.ID = ID;
			this.MaterialType = MaterialType;
			this.MaterialName = MaterialName;
			this.MaterialDesc = MaterialDesc;
			this.MaterialIcon = MaterialIcon;
			this.MaterialGrade = MaterialGrade;
			this.CarConnect = CarConnect;
			this.GetCondition1 = GetCondition1;
			this.GetCondition1Desc = GetCondition1Desc;
			this.DetailCondition1 = DetailCondition1;
			this.GetCondition2 = GetCondition2;
			this.GetCondition2Desc = GetCondition2Desc;
			this.DetailCondition2 = DetailCondition2;
			this.GetCondition3 = GetCondition3;
			this.GetCondition3Desc = GetCondition3Desc;
			this.DetailCondition3 = DetailCondition3;
			this.GetCondition4 = GetCondition4;
			this.GetCondition4Desc = GetCondition4Desc;
			this.DetailCondition4 = DetailCondition4;
			this.SellPrice = SellPrice;
		}

		public int ID
		{
			private set;
			get;
		}
		
		
		public eMaterialType MaterialType
		{
			private set;
			get;
		}
		
		
		/// <summary>
		/// MaterialName and MaterialDesc are ints, not text, and are read with GetInteger.
		/// </summary>
		public int MaterialName
		{
			private set;
			get;
		}
		
		
		public int MaterialDesc
		{
			private set;
			get;
		}
		
		
		public string MaterialIcon
		{
			private set;
			get;
		}
		
		
		public int MaterialGrade
		{
			private set;
			get;
		}
		
		
		public int CarConnect
		{
			private set;
			get;
		}
		
		
		/// <summary>
		/// Triplets 1 to 4 group GetConditionN, GetConditionNDesc and DetailConditionN by their
		/// shared number. Each triplet is held in separate members rather than a list, so a fifth
		/// condition would need new properties, constructor parameters and reads.
		/// </summary>
		public eGetConditionType GetCondition1
		{
			private set;
			get;
		}
		
		
		public int GetCondition1Desc
		{
			private set;
			get;
		}
		
		
		public int DetailCondition1
		{
			private set;
			get;
		}
		
		
		public eGetConditionType GetCondition2
		{
			private set;
			get;
		}
		
		
		public int GetCondition2Desc
		{
			private set;
			get;
		}
		
		
		public int DetailCondition2
		{
			private set;
			get;
		}
		
		
		public eGetConditionType GetCondition3
		{
			private set;
			get;
		}
		
		
		public int GetCondition3Desc
		{
			private set;
			get;
		}
		
		
		public int DetailCondition3
		{
			private set;
			get;
		}
		
		
		public eGetConditionType GetCondition4
		{
			private set;
			get;
		}
		
		
		public int GetCondition4Desc
		{
			private set;
			get;
		}
		
		
		public int DetailCondition4
		{
			private set;
			get;
		}
		
		
		public int SellPrice
		{
			private set;
			get;
		}
		protected override void OnSetData( SQLiteQuery _query )
		{
			ID = _query.GetInteger("ID");
			
			// Integer columns are cast straight to the enum types, here and for each GetCondition
			// below. A number with no named member is kept as it is, without error.
			MaterialType = (eMaterialType)_query.GetInteger("MaterialType");
			
			MaterialName = _query.GetInteger("MaterialName");
			
			MaterialDesc = _query.GetInteger("MaterialDesc");
			
			MaterialIcon = _query.GetString("MaterialIcon");
			
			MaterialGrade = _query.GetInteger("MaterialGrade");
			
			CarConnect = _query.GetInteger("CarConnect");
			
			GetCondition1 = (eGetConditionType)_query.GetInteger("GetCondition1");
			
			GetCondition1Desc = _query.GetInteger("GetCondition1Desc");
			
			DetailCondition1 = _query.GetInteger("DetailCondition1");
			
			GetCondition2 = (eGetConditionType)_query.GetInteger("GetCondition2");
			
			GetCondition2Desc = _query.GetInteger("GetCondition2Desc");
			
			DetailCondition2 = _query.GetInteger("DetailCondition2");
			
			GetCondition3 = (eGetConditionType)_query.GetInteger("GetCondition3");
			
			GetCondition3Desc = _query.GetInteger("GetCondition3Desc");
			
			DetailCondition3 = _query.GetInteger("DetailCondition3");
			
			GetCondition4 = (eGetConditionType)_query.GetInteger("GetCondition4");
			
			GetCondition4Desc = _query.GetInteger("GetCondition4Desc");
			
			DetailCondition4 = _query.GetInteger("DetailCondition4");
			
			// Last column read; its position matches the constructor's final parameter.
			SellPrice = _query.GetInteger("SellPrice");
			
		}
		/// <summary>
		/// Returns an empty row whose enums hold their zero value until it is filled.
		/// </summary>
		public static AData GetInstance()
		{
			return new RV3_ItemTable();
		}

		/// <summary>
		/// typeof(int) for every row.
		/// </summary>
		public override Type GetKey1Type()
		{
			return ID.GetType();
		}
	}
}
