/*
 * Holds one row of a ground-material table: an integer ID, two prefab name strings, a ground
 * effect enum and 45 float tuning values. A row is built either through the full constructor,
 * whose parameters follow the property order, or through GetInstance, whose empty object OnSetData
 * then fills by reading each column by name. The floats form two parallel sets, the plain set and
 * the D_ set. Each set has a steer and a velocity value and four five-value groups (FF, FS, BF,
 * BS), and only the plain set has FullTorqueRate. Setters are private, so nothing outside the
 * class can change a value once it is loaded.
 */
using System;
using UnityEngine;

namespace MyData.Data
{
	public class RV3_GroundMaterial : ASingleKeyData
	{
		public RV3_GroundMaterial()
		{
		}
		
		/// <summary>
		/// Parameters map one-to-one onto the properties in declaration order. When a column is
		/// added, the property, this constructor and the matching read in OnSetData all need the
		/// new entry, or the two ways of building a row will disagree.
		/// </summary>
		public RV3_GroundMaterial(int ID,string Desc,string FE_PrefabName,string BE_PrefabName,eGroundEffectType GroundEffectType,float FullTorqueRate,float SteerAngle,float VelocityRate,float FF_ExtremumSlip,float FF_ExtremumValue,float FF_AsymptoteSlip,float FF_AsymptoteValue,float FF_stiffness,float FS_ExtremumSlip,float FS_ExtremumValue,float FS_AsymptoteSlip,float FS_AsymptoteValue,float FS_Stiffness,float BF_ExtremumSlip,float BF_ExtremumValue,float BF_AsymptoteSlip,float BF_AsymptoteValue,float BF_stiffness,float BS_ExtremumSlip,float BS_ExtremumValue,float BS_AsymptoteSlip,float BS_AsymptoteValue,float BS_Stiffness,float D_SteerAngle,float D_VelocityRate,float D_FF_ExtremumSlip,float D_FF_ExtremumValue,float D_FF_AsymptoteSlip,float D_FF_AsymptoteValue,float D_FF_stiffness,float D_FS_ExtremumSlip,float D_FS_ExtremumValue,float D_FS_AsymptoteSlip,float D_FS_AsymptoteValue,float D_FS_Stiffness,float D_BF_ExtremumSlip,float D_BF_ExtremumValue,float D_BF_AsymptoteSlip,float D_BF_AsymptoteValue,float D_BF_stiffness,float D_BS_ExtremumSlip,float D_BS_ExtremumValue,float D_BS_AsymptoteSlip,float D_BS_AsymptoteValue,float D_BS_Stiffness)
		{
			this.ID = ID;
			this.Desc = Desc;
			this.FE_PrefabName = FE_PrefabName;
			this.BE_PrefabName = BE_PrefabName;
			this.GroundEffectType = GroundEffectType;
			this.FullTorqueRate = FullTorqueRate;
			this.SteerAngle = SteerAngle;
			this.VelocityRate = VelocityRate;
			this.FF_ExtremumSlip = FF_ExtremumSlip;
			this.FF_ExtremumValue = FF_ExtremumValue;
			this.FF_AsymptoteSlip = FF_AsymptoteSlip;
			this.FF_AsymptoteValue = FF_AsymptoteValue;
			this.FF_stiffness = FF_stiffness;
			this.FS_ExtremumSlip = FS_ExtremumSlip;
			this.FS_ExtremumValue = FS_ExtremumValue;
			this.FS_AsymptoteSlip = FS_AsymptoteSlip;
			this.FS_AsymptoteValue = FS_AsymptoteValue;
			this.FS_Stiffness = FS_Stiffness;
			this.BF_ExtremumSlip = BF_ExtremumSlip;
			this.BF_ExtremumValue = BF_ExtremumValue;
			this.BF_AsymptoteSlip = BF_AsymptoteSlip;
			this.BF_AsymptoteValue = BF_AsymptoteValue;
			this.BF_stiffness = BF_stiffness;
			this.BS_ExtremumSlip = BS_ExtremumSlip;
			this.BS_ExtremumValue = BS_ExtremumValue;
			this.BS_AsymptoteSlip = BS_AsymptoteSlip;
			this.BS_AsymptoteValue = BS_AsymptoteValue;
			this.BS_Stiffness = BS_Stiffness;
			this.D_SteerAngle = D_SteerAngle;
			this.D_VelocityRate = D_VelocityRate;
			this.D_FF_ExtremumSlip = D_FF_ExtremumSlip;
			this.D_FF_ExtremumValue = D_FF_ExtremumValue;
			this.D_FF_AsymptoteSlip = D_FF_AsymptoteSlip;
			this.D_FF_AsymptoteValue = D_FF_AsymptoteValue;
			this.D_FF_stiffness = D_FF_stiffness;
			this.D_FS_ExtremumSlip = D_FS_ExtremumSlip;
			this.D_FS_ExtremumValue = D_FS_ExtremumValue;
			this.D_FS_AsymptoteSlip = D_FS_AsymptoteSlip;
			this.D_FS_AsymptoteValue = D_FS_AsymptoteValue;
			this.D_FS_Stiffness = D_FS_Stiffness;
			this.D_BF_ExtremumSlip = D_BF_ExtremumSlip;
			this.D_BF_ExtremumValue = D_BF_ExtremumValue;
			this.D_BF_AsymptoteSlip = D_BF_AsymptoteSlip;
			this.D_BF_AsymptoteValue = D_BF_AsymptoteValue;
			this.D_BF_stiffness = D_BF_stiffness;
			this.D_BS_ExtremumSlip = D_BS_ExtremumSlip;
			this.D_BS_ExtremumValue = D_BS_ExtremumValue;
			this.D_BS_AsymptoteSlip = D_BS_AsymptoteSlip;
			this.D_BS_AsymptoteValue = D_BS_AsymptoteValue;
			this.D_BS_Stiffness = D_BS_Stiffness;
		}

		/// <summary>
		/// Key of the row; GetKey1Type reports its type.
		/// </summary>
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
		
		
		public string FE_PrefabName
		{
			private set;
			get;
		}
		
		
		public string BE_PrefabName
		{
			private set;
			get;
		}
		
		
		/// <summary>
		/// Held as the enum but loaded from an integer column; see the cast in OnSetData.
		/// </summary>
		public eGroundEffectType GroundEffectType
		{
			private set;
			get;
		}
		
		
		public float FullTorqueRate
		{
			private set;
			get;
		}
		
		
		public float SteerAngle
		{
			private set;
			get;
		}
		
		
		public float VelocityRate
		{
			private set;
			get;
		}
		
		
		/// <summary>
		/// The five members ExtremumSlip, ExtremumValue, AsymptoteSlip, AsymptoteValue and
		/// stiffness repeat for FF, FS, BF and BS, and again for the D_ copies. The stiffness
		/// member has a lower-case s in the FF and BF groups and an upper-case S in FS and BS. The
		/// same spelling is used in the column name each one is read from.
		/// </summary>
		public float FF_ExtremumSlip
		{
			private set;
			get;
		}
		
		
		public float FF_ExtremumValue
		{
			private set;
			get;
		}
		
		
		public float FF_AsymptoteSlip
		{
			private set;
			get;
		}
		
		
		public float FF_AsymptoteValue
		{
			private set;
			get;
		}
		
		
		public float FF_stiffness
		{
			private set;
			get;
		}
		
		
		public float FS_ExtremumSlip
		{
			private set;
			get;
		}
		
		
		public float FS_ExtremumValue
		{
			private set;
			get;
		}
		
		
		public float FS_AsymptoteSlip
		{
			private set;
			get;
		}
		
		
		public float FS_AsymptoteValue
		{
			private set;
			get;
		}
		
		
		public float FS_Stiffness
		{
			private set;
			get;
		}
		
		
		public float BF_ExtremumSlip
		{
			private set;
			get;
		}
		
		
		public float BF_ExtremumValue
		{
			private set;
			get;
		}
		
		
		public float BF_AsymptoteSlip
		{
			private set;
			get;
		}
		
		
		public float BF_AsymptoteValue
		{
			private set;
			get;
		}
		
		
		public float BF_stiffness
		{
			private set;
			get;
		}
		
		
		public float BS_ExtremumSlip
		{
			private set;
			get;
		}
		
		
		public float BS_ExtremumValue
		{
			private set;
			get;
		}
		
		
		public float BS_AsymptoteSlip
		{
			private set;
			get;
		}
		
		
		public float BS_AsymptoteValue
		{
			private set;
			get;
		}
		
		
		public float BS_Stiffness
		{
			private set;
			get;
		}
		
		
		/// <summary>
		/// The D_ set starts here and mirrors the plain set from SteerAngle onward; it has no
		/// counterpart for FullTorqueRate.
		/// </summary>
		public float D_SteerAngle
		{
			private set;
			get;
		}
		
		
		public float D_VelocityRate
		{
			private set;
			get;
		}
		
		
		public float D_FF_ExtremumSlip
		{
			private set;
			get;
		}
		
		
		public float D_FF_ExtremumValue
		{
			private set;
			get;
		}
		
		
		public float D_FF_AsymptoteSlip
		{
			private set;
			get;
		}
		
		
		public float D_FF_AsymptoteValue
		{
			private set;
			get;
		}
		
		
		public float D_FF_stiffness
		{
			private set;
			get;
		}
		
		
		public float D_FS_ExtremumSlip
		{
			private set;
			get;
		}
		
		
		public float D_FS_ExtremumValue
		{
			private set;
			get;
		}
		
		
		public float D_FS_AsymptoteSlip
		{
			private set;
			get;
		}
		
		
		public float D_FS_AsymptoteValue
		{
			private set;
			get;
		}
		
		
		public float D_FS_Stiffness
		{
			private set;
			get;
		}
		
		
		public float D_BF_ExtremumSlip
		{
			private set;
			get;
		}
		
		
		public float D_BF_ExtremumValue
		{
			private set;
			get;
		}
		
		
		public float D_BF_AsymptoteSlip
		{
			private set;
			get;
		}
		
		
		public float D_BF_AsymptoteValue
		{
			private set;
			get;
		}
		
		
		public float D_BF_stiffness
		{
			private set;
			get;
		}
		
		
		public float D_BS_ExtremumSlip
		{
			private set;
			get;
		}
		
		
		public float D_BS_ExtremumValue
		{
			private set;
			get;
		}
		
		
		public float D_BS_AsymptoteSlip
		{
			private set;
			get;
		}
		
		
		public float D_BS_AsymptoteValue
		{
			private set;
			get;
		}
		
		
		public float D_BS_Stiffness
		{
			private set;
			get;
		}
		/// <summary>
		/// Copies every column of the current query row into the properties by column name, in the
		/// same order as the constructor's parameters. Each string literal must match the column
		/// name exactly as the query looks it up, so renaming a property does not change the column
		/// it is read from.
		/// </summary>
		protected override void OnSetData( SQLiteQuery _query )
		{
			ID = _query.GetInteger("ID");
			
			Desc = _query.GetString("Desc");
			
			FE_PrefabName = _query.GetString("FE_PrefabName");
			
			BE_PrefabName = _query.GetString("BE_PrefabName");
			
			// The integer column is cast straight to the enum. C# does not check that the number
			// is a defined member, so a stored 99 with no named member still loads as an
			// eGroundEffectType holding 99.
			GroundEffectType = (eGroundEffectType)_query.GetInteger("GroundEffectType");
			
			// Real columns come back as double and are narrowed to float, which keeps about seven
			// significant digits. A stored 0.1 becomes 0.100000001, and a double beyond the float
			// range becomes infinity. Every float read below is narrowed the same way.
			FullTorqueRate = (float)_query.GetDouble("FullTorqueRate");
			
			SteerAngle = (float)_query.GetDouble("SteerAngle");
			
			VelocityRate = (float)_query.GetDouble("VelocityRate");
			
			FF_ExtremumSlip = (float)_query.GetDouble("FF_ExtremumSlip");
			
			FF_ExtremumValue = (float)_query.GetDouble("FF_ExtremumValue");
			
			FF_AsymptoteSlip = (float)_query.GetDouble("FF_AsymptoteSlip");
			
			FF_AsymptoteValue = (float)_query.GetDouble("FF_AsymptoteValue");
			
			FF_stiffness = (float)_query.GetDouble("FF_stiffness");
			
			FS_ExtremumSlip = (float)_query.GetDouble("FS_ExtremumSlip");
			
			FS_ExtremumValue = (float)_query.GetDouble("FS_ExtremumValue");
			
			FS_AsymptoteSlip = (float)_query.GetDouble("FS_AsymptoteSlip");
			
			FS_AsymptoteValue = (float)_query.GetDouble("FS_AsymptoteValue");
			
			FS_Stiffness = (float)_query.GetDouble("FS_Stiffness");
			
			BF_ExtremumSlip = (float)_query.GetDouble("BF_ExtremumSlip");
			
			BF_ExtremumValue = (float)_query.GetDouble("BF_ExtremumValue");
			
			BF_AsymptoteSlip = (float)_query.GetDouble("BF_AsymptoteSlip");
			
			BF_AsymptoteValue = (float)_query.GetDouble("BF_AsymptoteValue");
			
			BF_stiffness = (float)_query.GetDouble("BF_stiffness");
			
			BS_ExtremumSlip = (float)_query.GetDouble("BS_ExtremumSlip");
			
			BS_ExtremumValue = (float)_query.GetDouble("BS_ExtremumValue");
			
			BS_AsymptoteSlip = (float)_query.GetDouble("BS_AsymptoteSlip");
			
			BS_AsymptoteValue = (float)_query.GetDouble("BS_AsymptoteValue");
			
			BS_Stiffness = (float)_query.GetDouble("BS_Stiffness");
			
			// From here the D_ columns are read in the same layout as the plain groups above.
			D_SteerAngle = (float)_query.GetDouble("D_SteerAngle");
			
			D_VelocityRate = (float)_query.GetDouble("D_VelocityRate");
			
			D_FF_ExtremumSlip = (float)_query.GetDouble("D_FF_ExtremumSlip");
			
			D_FF_ExtremumValue = (float)_query.GetDouble("D_FF_ExtremumValue");
			
			D_FF_AsymptoteSlip = (float)_query.GetDouble("D_FF_AsymptoteSlip");
			
			D_FF_AsymptoteValue = (float)_query.GetDouble("D_FF_AsymptoteValue");
			
			D_FF_stiffness = (float)_query.GetDouble("D_FF_stiffness");
			
			D_FS_ExtremumSlip = (float)_query.GetDouble("D_FS_ExtremumSlip");
			
			D_FS_ExtremumValue = (float)_query.GetDouble("D_FS_ExtremumValue");
			
			D_FS_AsymptoteSlip = (float)_query.GetDouble("D_FS_AsymptoteSlip");
			
			D_FS_AsymptoteValue = (float)_query.GetDouble("D_FS_AsymptoteValue");
			
			D_FS_Stiffness = (float)_query.GetDouble("D_FS_Stiffness");
			
			D_BF_ExtremumSlip = (float)_query.GetDouble("D_BF_ExtremumSlip");
			
			D_BF_ExtremumValue = (float)_query.GetDouble("D_BF_ExtremumValue");
			
			D_BF_AsymptoteSlip = (float)_query.GetDouble("D_BF_AsymptoteSlip");
			
			D_BF_AsymptoteValue = (float)_query.GetDouble("D_BF_AsymptoteValue");
			
			D_BF_stiffness = (float)_query.GetDouble("D_BF_stiffness");
			
			D_BS_ExtremumSlip = (float)_query.GetDouble("D_BS_ExtremumSlip");
			
			D_BS_ExtremumValue = (float)_query.GetDouble("D_BS_ExtremumValue");
			
			D_BS_AsymptoteSlip = (float)_query.GetDouble("D_BS_AsymptoteSlip");
			
			D_BS_AsymptoteValue = (float)_query.GetDouble("D_BS_AsymptoteValue");
			
			D_BS_Stiffness = (float)_query.GetDouble("D_BS_Stiffness");
			
		}
		/// <summary>
		/// Static factory that returns a new object from the parameterless constructor, typed as
		/// AData. All numbers are zero, strings are null and the enum holds its zero value until
		/// OnSetData runs.
		/// </summary>
		public static AData GetInstance()
		{
			return new RV3_GroundMaterial();
		}

		/// <summary>
		/// ID is an int, so this returns typeof(int) whatever the row holds, even before any data
		/// is loaded.
		/// </summary>
		public override Type GetKey1Type()
		{
			return ID.GetType();
		}
	}
}
