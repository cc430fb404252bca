/*
 * Holds one row of an item-probability table: an integer ID, a description, an integer type code,
 * a float rate and fourteen integer weights ending with MaxWeight. A row is built either by the
 * full constructor or by taking the empty object from GetInstance and letting OnSetData fill it
 * from the current query row by column name. The private setters keep the values fixed once
 * loaded.
 */
using System;
using UnityEngine;

namespace MyData.Data
{
	public class RV3_ItemProbTable : ASingleKeyData
	{
		public RV3_ItemProbTable()
		{
		}
		
		public RV3_ItemProbTable(int ID,string Desc,int ItemProbType,float CurrentRankRate,int FireworkWeight,int WaterBombWeight,int StarWeight,int PowerRocketWeight,int ShockwaveWeight,int ElectropulseWeight,int IceBulletWeight,int MagneticBombWeight,int ButterWeight,int ShieldWeight,int SuperBoosterWeight,int NitroFuelWeight,int FogWeight,int MaxWeight)
		{
			this.ID = ID;
			this.Desc = Desc;
			this.ItemProbType = ItemProbType;
			this.CurrentRankRate = CurrentRankRate;
			this.FireworkWeight = FireworkWeight;
			this.WaterBombWeight = WaterBombWeight;
			this.StarWeight = StarWeight;
			this.PowerRocketWeight = PowerRocketWeight;
			this.ShockwaveWeight = ShockwaveWeight;
			this.ElectropulseWeight = ElectropulseWeight;
			this.IceBulletWeight = IceBulletWeight;
			this.MagneticBombWeight = MagneticBombWeight;
			this.ButterWeight = ButterWeight;
			this.ShieldWeight = ShieldWeight;
			this.SuperBoosterWeight = SuperBoosterWeight;
			this.NitroFuelWeight = NitroFuelWeight;
			this.FogWeight = FogWeight;
			this.MaxWeight = MaxWeight;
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
		
		
		/// <summary>
		/// A plain int here, not an enum, so any stored number is kept as it is.
		/// </summary>
		public int ItemProbType
		{
			private set;
			get;
		}
		
		
		public float CurrentRankRate
		{
			private set;
			get;
		}
		
		
		/// <summary>
		/// Weights are whole numbers read with GetInteger. Nothing in this class sums them or
		/// checks them against MaxWeight.
		/// </summary>
		public int FireworkWeight
		{
			private set;
			get;
		}
		
		
		public int WaterBombWeight
		{
			private set;
			get;
		}
		
		
		public int StarWeight
		{
			private set;
			get;
		}
		
		
		public int PowerRocketWeight
		{
			private set;
			get;
		}
		
		
		public int ShockwaveWeight
		{
			private set;
			get;
		}
		
		
		public int ElectropulseWeight
		{
			private set;
			get;
		}
		
		
		public int IceBulletWeight
		{
			private set;
			get;
		}
		
		
		public int MagneticBombWeight
		{
			private set;
			get;
		}
		
		
		public int ButterWeight
		{
			private set;
			get;
		}
		
		
		public int ShieldWeight
		{
			private set;
			get;
		}
		
		
		public int SuperBoosterWeight
		{
			private set;
			get;
		}
		
		
		public int NitroFuelWeight
		{
			private set;
			get;
		}
		
		
		public int FogWeight
		{
			private set;
			get;
		}
		
		
		public int MaxWeight
		{
			private set;
			get;
		}
		/// <summary>
		/// Reads the columns in constructor order; each literal must match its column name.
		/// </summary>
		protected override void OnSetData( SQLiteQuery _query )
		{
			ID = _query.GetInteger("ID");
			
			Desc = _query.GetString("Desc");
			
			ItemProbType = _query.GetInteger("ItemProbType");
			
			// The real column is narrowed from double to float, keeping about seven significant
			// digits.
			CurrentRankRate = (float)_query.GetDouble("CurrentRankRate");
			
			FireworkWeight = _query.GetInteger("FireworkWeight");
			
			WaterBombWeight = _query.GetInteger("WaterBombWeight");
			
			StarWeight = _query.GetInteger("StarWeight");
			
			PowerRocketWeight = _query.GetInteger("PowerRocketWeight");
			
			ShockwaveWeight = _query.GetInteger("ShockwaveWeight");
			
			ElectropulseWeight = _query.GetInteger("ElectropulseWeight");
			
			IceBulletWeight = _query.GetInteger("IceBulletWeight");
			
			MagneticBombWeight = _query.GetInteger("MagneticBombWeight");
			
			ButterWeight = _query.GetInteger("ButterWeight");
			
			ShieldWeight = _query.GetInteger("ShieldWeight");
			
			SuperBoosterWeight = _query.GetInteger("SuperBoosterWeight");
			
			NitroFuelWeight = _query.GetInteger("NitroFuelWeight");
			
			FogWeight = _query.GetInteger("FogWeight");
			
			MaxWeight = _query.GetInteger("MaxWeight");
			
		}
		/// <summary>
		/// Returns a blank row, with zeros and a null Desc, for OnSetData to fill.
		/// </summary>
		public static AData GetInstance()
		{
			return new RV3_ItemProbTable();
		}

		/// <summary>
		/// Always typeof(int), since ID is an int.
		/// </summary>
		public override Type GetKey1Type()
		{
			return ID.GetType();
		}
	}
}
