/*
 * Maps rows of SQLite-backed tables onto ten classes of typed, read-only properties, one class per
 * table. A row object is built in one of two ways. The static GetInstance factory returns an empty
 * row, which OnSetData then fills from an SQLiteQuery positioned on a row. The full constructor
 * instead takes every value directly, in the same order the columns are read. Seven classes derive
 * from ASingleKeyData and report one key type; three derive from ADoubleKeyData and also report a
 * second key type. Every property has a private setter, so only a constructor or an OnSetData call
 * changes a value.
 */
namespace MyData
{
using Data;
using System;


namespace Data
{
    #region RV3_CarControlStepTable
    /// <summary>
    /// Two-key row: GetKey1Type reports the type of ID and GetKey2Type the type of PartsPosition.
    /// The remaining columns are cost figures, float tuning values and a prefab reference, all read
    /// as they are stored.
    /// </summary>
    public class RV3_CarControlStepTable : ADoubleKeyData
    {
		/// <summary>
		/// Empty constructor used by GetInstance. Until OnSetData runs, every int and float
		/// property is 0 and PartsPosition holds the enum value whose integer is 0.
		/// </summary>
		public RV3_CarControlStepTable()
		{
		}
		
        /// <summary>
        /// Builds a complete row without a query. Parameters follow the column order used in
        /// OnSetData and are stored unchanged, so floats skip the double-to-float narrowing that
        /// OnSetData applies.
        /// </summary>
        public RV3_CarControlStepTable(int ID, int Step, int NextID, int JumpID, int PartsName, ePartsPostion PartsPosition, int CoinCost, int MaterialType, int MaterialCost, float LimitSpeed, float AngularDrag, float MaximumSteerAngle, float ReverseTorque, float BrakeTorque, float WheelSpring, float WheelDamper, float UITopSpeed, float UIAccelerator, float UIHandling, float UINitro, float UIPower, float TotalScore, int CONPrefabID)
        {
			this.ID = ID;
			this.Step = Step;
			this.NextID = NextID;
			this.JumpID = JumpID;
			this.PartsName = PartsName;
			this.PartsPosition = PartsPosition;
			this.CoinCost = CoinCost;
			this.MaterialType = MaterialType;
			this.MaterialCost = MaterialCost;
			this.LimitSpeed = LimitSpeed;
			this.AngularDrag = AngularDrag;
			this.MaximumSteerAngle = MaximumSteerAngle;
			this.ReverseTorque = ReverseTorque;
			this.BrakeTorque = BrakeTorque;
			this.WheelSpring = WheelSpring;
			this.WheelDamper = WheelDamper;
			this.UITopSpeed = UITopSpeed;
			this.UIAccelerator = UIAccelerator;
			this.UIHandling = UIHandling;
			this.UINitro = UINitro;
			this.UIPower = UIPower;
			this.TotalScore = TotalScore;
			this.CONPrefabID = CONPrefabID;
        }
        
        public int ID{get; private set;}
        public int Step{get; private set;}
        public int NextID{get; private set;}
        public int JumpID{get; private set;}
        public int PartsName{get; private set;}
        public ePartsPostion PartsPosition{get; private set;}
        public int CoinCost{get; private set;}
        public int MaterialType{get; private set;}
        public int MaterialCost{get; private set;}
        public float LimitSpeed{get; private set;}
        public float AngularDrag{get; private set;}
        public float MaximumSteerAngle{get; private set;}
        public float ReverseTorque{get; private set;}
        public float BrakeTorque{get; private set;}
        public float WheelSpring{get; private set;}
        public float WheelDamper{get; private set;}
        public float UITopSpeed{get; private set;}
        public float UIAccelerator{get; private set;}
        public float UIHandling{get; private set;}
        public float UINitro{get; private set;}
        public float UIPower{get; private set;}
        public float TotalScore{get; private set;}
        public int CONPrefabID{get; private set;}

        /// <summary>
        /// Reads each column by its string name from the current query row. The literals must match
        /// the table's column names: renaming a property does not change which column is read,
        /// while a changed literal reads a different column or none. Float properties come from
        /// GetDouble and are narrowed, so a stored 0.1 becomes the nearest float, about
        /// 0.100000001.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
			ID = _query.GetInteger("ID");
			Step = _query.GetInteger("Step");
			NextID = _query.GetInteger("NextID");
			JumpID = _query.GetInteger("JumpID");
			PartsName = _query.GetInteger("PartsName");
			// The stored integer is cast straight to ePartsPostion with no range check. An integer
			// with no named member still becomes an enum value holding that number instead of
			// failing here.
			PartsPosition = (ePartsPostion) _query.GetInteger("PartsPosition");
			CoinCost = _query.GetInteger("CoinCost");
			MaterialType = _query.GetInteger("MaterialType");
			MaterialCost = _query.GetInteger("MaterialCost");
			// Narrowing to float keeps about seven significant digits. A value such as 123456.789
			// is held as roughly 123456.8.
			LimitSpeed = (float) _query.GetDouble("LimitSpeed");
			AngularDrag = (float) _query.GetDouble("AngularDrag");
			MaximumSteerAngle = (float) _query.GetDouble("MaximumSteerAngle");
			ReverseTorque = (float) _query.GetDouble("ReverseTorque");
			BrakeTorque = (float) _query.GetDouble("BrakeTorque");
			WheelSpring = (float) _query.GetDouble("WheelSpring");
			WheelDamper = (float) _query.GetDouble("WheelDamper");
			UITopSpeed = (float) _query.GetDouble("UITopSpeed");
			UIAccelerator = (float) _query.GetDouble("UIAccelerator");
			UIHandling = (float) _query.GetDouble("UIHandling");
			UINitro = (float) _query.GetDouble("UINitro");
			UIPower = (float) _query.GetDouble("UIPower");
			TotalScore = (float) _query.GetDouble("TotalScore");
			CONPrefabID = _query.GetInteger("CONPrefabID");
		}
		/// <summary>
		/// Static factory typed as AData, so code working with the base type can create this row
		/// without naming the class. The returned object keeps default values until OnSetData fills
		/// it.
		/// </summary>
		public static AData GetInstance()
		{
			return new RV3_CarControlStepTable();
		}
		/// <summary>
		/// ID is an int, so ID.GetType() gives typeof(int) even on an empty instance whose ID is
		/// still 0. This lets the key type be asked before any row is loaded.
		/// </summary>
		public override Type GetKey1Type()
		{
			return ID.GetType();
		}
		/// <summary>
		/// PartsPosition is boxed for GetType, which returns the enum type ePartsPostion rather
		/// than its underlying int. A stored 3, for example, still yields typeof(ePartsPostion).
		/// </summary>
		public override Type GetKey2Type()
		{
			return PartsPosition.GetType();
		}
    }
    #endregion

    #region RV3_CarControlTable
    /// <summary>
    /// Single-key row keyed by ID, holding float tuning values and display figures with no cost,
    /// step or prefab columns.
    /// </summary>
    public class RV3_CarControlTable : ASingleKeyData
    {
		/// <summary>
		/// Empty constructor behind GetInstance; every property stays 0 until OnSetData runs.
		/// </summary>
		public RV3_CarControlTable()
		{
		}
		
        /// <summary>
        /// Builds the row directly from values in column order, storing floats as given.
        /// </summary>
        public RV3_CarControlTable(int ID, float TouqueRate, float AngularDrag, float MaximumSteerAngle, float ReverseTorque, float BrakeTorque, float WheelSuspensionDistance, float WheelForceAppPointDistance, float WheelSpring, float WheelDamper, float WheelTargetPosion, float UITopSpeed, float UIAccelerator, float UIHandling, float UINitro, float UIPower, float TotalScore)
        {
			this.ID = ID;
			this.TouqueRate = TouqueRate;
			this.AngularDrag = AngularDrag;
			this.MaximumSteerAngle = MaximumSteerAngle;
			this.ReverseTorque = ReverseTorque;
			this.BrakeTorque = BrakeTorque;
			this.WheelSuspensionDistance = WheelSuspensionDistance;
			this.WheelForceAppPointDistance = WheelForceAppPointDistance;
			this.WheelSpring = WheelSpring;
			this.WheelDamper = WheelDamper;
			this.WheelTargetPosion = WheelTargetPosion;
			this.UITopSpeed = UITopSpeed;
			this.UIAccelerator = UIAccelerator;
			this.UIHandling = UIHandling;
			this.UINitro = UINitro;
			this.UIPower = UIPower;
			this.TotalScore = TotalScore;
        }
        
        public int ID{get; private set;}
        public float TouqueRate{get; private set;}
        public float AngularDrag{get; private set;}
        public float MaximumSteerAngle{get; private set;}
        public float ReverseTorque{get; private set;}
        public float BrakeTorque{get; private set;}
        public float WheelSuspensionDistance{get; private set;}
        public float WheelForceAppPointDistance{get; private set;}
        public float WheelSpring{get; private set;}
        public float WheelDamper{get; private set;}
        public float WheelTargetPosion{get; private set;}
        public float UITopSpeed{get; private set;}
        public float UIAccelerator{get; private set;}
        public float UIHandling{get; private set;}
        public float UINitro{get; private set;}
        public float UIPower{get; private set;}
        public float TotalScore{get; private set;}

        /// <summary>
        /// ID is the only integer column here; each other column goes through GetDouble and is
        /// narrowed to float, with the same precision loss as any double-to-float cast.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
			ID = _query.GetInteger("ID");
			TouqueRate = (float) _query.GetDouble("TouqueRate");
			AngularDrag = (float) _query.GetDouble("AngularDrag");
			MaximumSteerAngle = (float) _query.GetDouble("MaximumSteerAngle");
			ReverseTorque = (float) _query.GetDouble("ReverseTorque");
			BrakeTorque = (float) _query.GetDouble("BrakeTorque");
			WheelSuspensionDistance = (float) _query.GetDouble("WheelSuspensionDistance");
			WheelForceAppPointDistance = (float) _query.GetDouble("WheelForceAppPointDistance");
			WheelSpring = (float) _query.GetDouble("WheelSpring");
			WheelDamper = (float) _query.GetDouble("WheelDamper");
			WheelTargetPosion = (float) _query.GetDouble("WheelTargetPosion");
			UITopSpeed = (float) _query.GetDouble("UITopSpeed");
			UIAccelerator = (float) _query.GetDouble("UIAccelerator");
			UIHandling = (float) _query.GetDouble("UIHandling");
			UINitro = (float) _query.GetDouble("UINitro");
			UIPower = (float) _query.GetDouble("UIPower");
			TotalScore = (float) _query.GetDouble("TotalScore");
		}
		/// <summary>
		/// Returns a blank instance as AData; GetKey1Type can answer before OnSetData has filled
		/// it.
		/// </summary>
		public static AData GetInstance()
		{
			return new RV3_CarControlTable();
		}
		/// <summary>
		/// Always typeof(int), whatever ID holds, since the property type is int.
		/// </summary>
		public override Type GetKey1Type()
		{
			return ID.GetType();
		}
    }
    #endregion

    #region RV3_CarDecalGroupTable
    /// <summary>
    /// Single-key row pairing a Prefab string with a Count and ten fixed Index columns. Count is
    /// read as its own column; nothing in this class ties it to how many Index values are
    /// meaningful.
    /// </summary>
    public class RV3_CarDecalGroupTable : ASingleKeyData
    {
		public RV3_CarDecalGroupTable()
		{
		}
		
        /// <summary>
        /// Direct constructor; the ten Index parameters map one-to-one onto Index1 through Index10.
        /// </summary>
        public RV3_CarDecalGroupTable(int ID, string Prefab, int Count, int Index1, int Index2, int Index3, int Index4, int Index5, int Index6, int Index7, int Index8, int Index9, int Index10)
        {
			this.ID = ID;
			this.Prefab = Prefab;
			this.Count = Count;
			this.Index1 = Index1;
			this.Index2 = Index2;
			this.Index3 = Index3;
			this.Index4 = Index4;
			this.Index5 = Index5;
			this.Index6 = Index6;
			this.Index7 = Index7;
			this.Index8 = Index8;
			this.Index9 = Index9;
			this.Index10 = Index10;
        }
        
        public int ID{get; private set;}
        public string Prefab{get; private set;}
        public int Count{get; private set;}
        public int Index1{get; private set;}
        public int Index2{get; private set;}
        public int Index3{get; private set;}
        public int Index4{get; private set;}
        public int Index5{get; private set;}
        public int Index6{get; private set;}
        public int Index7{get; private set;}
        public int Index8{get; private set;}
        public int Index9{get; private set;}
        public int Index10{get; private set;}

        /// <summary>
        /// Prefab is read with GetString and every other column with GetInteger, so no narrowing
        /// occurs in this table.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
			ID = _query.GetInteger("ID");
			// Whatever GetString returns for this column is stored as it is, with no trimming or
			// check for empty text.
			Prefab = _query.GetString("Prefab");
			Count = _query.GetInteger("Count");
			Index1 = _query.GetInteger("Index1");
			Index2 = _query.GetInteger("Index2");
			Index3 = _query.GetInteger("Index3");
			Index4 = _query.GetInteger("Index4");
			Index5 = _query.GetInteger("Index5");
			Index6 = _query.GetInteger("Index6");
			Index7 = _query.GetInteger("Index7");
			Index8 = _query.GetInteger("Index8");
			Index9 = _query.GetInteger("Index9");
			Index10 = _query.GetInteger("Index10");
		}
		/// <summary>
		/// Factory for an empty decal group row, returned as AData.
		/// </summary>
		public static AData GetInstance()
		{
			return new RV3_CarDecalGroupTable();
		}
		/// <summary>
		/// Reports typeof(int) for the ID key.
		/// </summary>
		public override Type GetKey1Type()
		{
			return ID.GetType();
		}
    }
    #endregion

    #region RV3_CarDecalTable
    /// <summary>
    /// Single-key row holding two resource strings, an integer Color, and a cost given as an
    /// eCostType plus an integer amount.
    /// </summary>
    public class RV3_CarDecalTable : ASingleKeyData
    {
		public RV3_CarDecalTable()
		{
		}
		
        /// <summary>
        /// Direct constructor; CostType arrives already typed, so no integer conversion happens on
        /// this path.
        /// </summary>
        public RV3_CarDecalTable(int ID, string Icon, string ResourceName, int Color, eCostType CostType, int CostValue)
        {
			this.ID = ID;
			this.Icon = Icon;
			this.ResourceName = ResourceName;
			this.Color = Color;
			this.CostType = CostType;
			this.CostValue = CostValue;
        }
        
        public int ID{get; private set;}
        public string Icon{get; private set;}
        public string ResourceName{get; private set;}
        public int Color{get; private set;}
        public eCostType CostType{get; private set;}
        public int CostValue{get; private set;}

        /// <summary>
        /// Reads two strings and four integers; CostType is the only column converted to an enum.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
			ID = _query.GetInteger("ID");
			Icon = _query.GetString("Icon");
			ResourceName = _query.GetString("ResourceName");
			// Color is kept as a plain integer; this class does not unpack it into channels.
			Color = _query.GetInteger("Color");
			// The integer is cast to eCostType without validation, so any stored number becomes an
			// enum value, named or not.
			CostType = (eCostType) _query.GetInteger("CostType");
			CostValue = _query.GetInteger("CostValue");
		}
		/// <summary>
		/// Factory for an empty decal row.
		/// </summary>
		public static AData GetInstance()
		{
			return new RV3_CarDecalTable();
		}
		/// <summary>
		/// Key type is typeof(int) from ID.
		/// </summary>
		public override Type GetKey1Type()
		{
			return ID.GetType();
		}
    }
    #endregion

    #region RV3_CarFrameTable
    /// <summary>
    /// Single-key row with a description, a mass and a drive type.
    /// </summary>
    public class RV3_CarFrameTable : ASingleKeyData
    {
		public RV3_CarFrameTable()
		{
		}
		
        /// <summary>
        /// Direct constructor taking the drive type as an eCarDriveType value.
        /// </summary>
        public RV3_CarFrameTable(int ID, string Desc, float Mass, eCarDriveType CarDriveType)
        {
			this.ID = ID;
			this.Desc = Desc;
			this.Mass = Mass;
			this.CarDriveType = CarDriveType;
        }
        
        public int ID{get; private set;}
        public string Desc{get; private set;}
        public float Mass{get; private set;}
        public eCarDriveType CarDriveType{get; private set;}

        /// <summary>
        /// Mass is the only float column and goes through double-to-float narrowing; CarDriveType
        /// is cast from its stored integer.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
			ID = _query.GetInteger("ID");
			Desc = _query.GetString("Desc");
			Mass = (float) _query.GetDouble("Mass");
			// Unchecked cast, so an integer outside the named members is kept as is.
			CarDriveType = (eCarDriveType) _query.GetInteger("CarDriveType");
		}
		/// <summary>
		/// Factory for an empty frame row.
		/// </summary>
		public static AData GetInstance()
		{
			return new RV3_CarFrameTable();
		}
		/// <summary>
		/// Key type is typeof(int).
		/// </summary>
		public override Type GetKey1Type()
		{
			return ID.GetType();
		}
    }
    #endregion

    #region RV3_CarJointTable
    /// <summary>
    /// Single-key row made entirely of integers: the ID plus ten columns that reference other
    /// entries and their levels.
    /// </summary>
    public class RV3_CarJointTable : ASingleKeyData
    {
		public RV3_CarJointTable()
		{
		}
		
        /// <summary>
        /// Direct constructor; parameter order matches the GetInteger calls in OnSetData.
        /// </summary>
        public RV3_CarJointTable(int ID, int OperationID, int OperationLV, int ControlID, int ControlLV, int TireID, int TireLV, int BodyID, int UpgradeLV, int FrameID, int FrameLV)
        {
			this.ID = ID;
			this.OperationID = OperationID;
			this.OperationLV = OperationLV;
			this.ControlID = ControlID;
			this.ControlLV = ControlLV;
			this.TireID = TireID;
			this.TireLV = TireLV;
			this.BodyID = BodyID;
			this.UpgradeLV = UpgradeLV;
			this.FrameID = FrameID;
			this.FrameLV = FrameLV;
        }
        
        public int ID{get; private set;}
        public int OperationID{get; private set;}
        public int OperationLV{get; private set;}
        public int ControlID{get; private set;}
        public int ControlLV{get; private set;}
        public int TireID{get; private set;}
        public int TireLV{get; private set;}
        public int BodyID{get; private set;}
        public int UpgradeLV{get; private set;}
        public int FrameID{get; private set;}
        public int FrameLV{get; private set;}

        /// <summary>
        /// Every column is read with GetInteger, so values are stored without conversion. The
        /// references are kept as raw numbers and not resolved against other tables here.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
			ID = _query.GetInteger("ID");
			OperationID = _query.GetInteger("OperationID");
			OperationLV = _query.GetInteger("OperationLV");
			ControlID = _query.GetInteger("ControlID");
			ControlLV = _query.GetInteger("ControlLV");
			TireID = _query.GetInteger("TireID");
			TireLV = _query.GetInteger("TireLV");
			BodyID = _query.GetInteger("BodyID");
			UpgradeLV = _query.GetInteger("UpgradeLV");
			FrameID = _query.GetInteger("FrameID");
			FrameLV = _query.GetInteger("FrameLV");
		}
		/// <summary>
		/// Factory for an empty joint row, all fields 0.
		/// </summary>
		public static AData GetInstance()
		{
			return new RV3_CarJointTable();
		}
		/// <summary>
		/// Key type is typeof(int).
		/// </summary>
		public override Type GetKey1Type()
		{
			return ID.GetType();
		}
    }
    #endregion

    #region RV3_CarOperationPaintTable
    /// <summary>
    /// Single-key row with a prefab string, an integer InGameUse flag and ten colour columns held
    /// as strings.
    /// </summary>
    public class RV3_CarOperationPaintTable : ASingleKeyData
    {
		public RV3_CarOperationPaintTable()
		{
		}
		
        /// <summary>
        /// Direct constructor; the colour strings are stored exactly as passed.
        /// </summary>
        public RV3_CarOperationPaintTable(int ID, string OperationPrefab, int InGameUse, string OperationColor1, string OperationColor2, string OperationColor3, string OperationColor4, string OperationColor5, string OperationColor6, string OperationColor7, string OperationColor8, string OperationColor9, string OperationColor10)
        {
			this.ID = ID;
			this.OperationPrefab = OperationPrefab;
			this.InGameUse = InGameUse;
			this.OperationColor1 = OperationColor1;
			this.OperationColor2 = OperationColor2;
			this.OperationColor3 = OperationColor3;
			this.OperationColor4 = OperationColor4;
			this.OperationColor5 = OperationColor5;
			this.OperationColor6 = OperationColor6;
			this.OperationColor7 = OperationColor7;
			this.OperationColor8 = OperationColor8;
			this.OperationColor9 = OperationColor9;
			this.OperationColor10 = OperationColor10;
        }
        
        public int ID{get; private set;}
        public string OperationPrefab{get; private set;}
        public int InGameUse{get; private set;}
        public string OperationColor1{get; private set;}
        public string OperationColor2{get; private set;}
        public string OperationColor3{get; private set;}
        public string OperationColor4{get; private set;}
        public string OperationColor5{get; private set;}
        public string OperationColor6{get; private set;}
        public string OperationColor7{get; private set;}
        public string OperationColor8{get; private set;}
        public string OperationColor9{get; private set;}
        public string OperationColor10{get; private set;}

        /// <summary>
        /// Colour columns are read with GetString and kept unparsed; InGameUse is an integer, not a
        /// bool.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
			ID = _query.GetInteger("ID");
			OperationPrefab = _query.GetString("OperationPrefab");
			InGameUse = _query.GetInteger("InGameUse");
			OperationColor1 = _query.GetString("OperationColor1");
			OperationColor2 = _query.GetString("OperationColor2");
			OperationColor3 = _query.GetString("OperationColor3");
			OperationColor4 = _query.GetString("OperationColor4");
			OperationColor5 = _query.GetString("OperationColor5");
			OperationColor6 = _query.GetString("OperationColor6");
			OperationColor7 = _query.GetString("OperationColor7");
			OperationColor8 = _query.GetString("OperationColor8");
			OperationColor9 = _query.GetString("OperationColor9");
			OperationColor10 = _query.GetString("OperationColor10");
		}
		/// <summary>
		/// Factory for an empty paint row.
		/// </summary>
		public static AData GetInstance()
		{
			return new RV3_CarOperationPaintTable();
		}
		/// <summary>
		/// Key type is typeof(int).
		/// </summary>
		public override Type GetKey1Type()
		{
			return ID.GetType();
		}
    }
    #endregion

    #region RV3_CarOperationStepTable
    /// <summary>
    /// Two-key row, keyed like RV3_CarControlStepTable on ID and PartsPosition. It carries more
    /// float columns and adds an OPSound string after OPPrefabID.
    /// </summary>
    public class RV3_CarOperationStepTable : ADoubleKeyData
    {
		public RV3_CarOperationStepTable()
		{
		}
		
        /// <summary>
        /// Direct constructor; its 28 parameters follow the column order of OnSetData.
        /// </summary>
        public RV3_CarOperationStepTable(int ID, int Step, int NextID, int JumpID, int PartsName, ePartsPostion PartsPosition, int CoinCost, int MaterialType, int MaterialCost, float TopSpeed, float FullTorqueOverAllWheel, float LimitSpeed, float StartBoosterTorque, float StartBoosterTime, float AngularDrag, float MaximumSteerAngle, float ReverseTorque, float BrakeTorque, float NitroCapacity, float NitroAddSpeed, float UITopSpeed, float UIAccelerator, float UIHandling, float UINitro, float UIPower, float TotalScore, int OPPrefabID, string OPSound)
        {
			this.ID = ID;
			this.Step = Step;
			this.NextID = NextID;
			this.JumpID = JumpID;
			this.PartsName = PartsName;
			this.PartsPosition = PartsPosition;
			this.CoinCost = CoinCost;
			this.MaterialType = MaterialType;
			this.MaterialCost = MaterialCost;
			this.TopSpeed = TopSpeed;
			this.FullTorqueOverAllWheel = FullTorqueOverAllWheel;
			this.LimitSpeed = LimitSpeed;
			this.StartBoosterTorque = StartBoosterTorque;
			this.StartBoosterTime = StartBoosterTime;
			this.AngularDrag = AngularDrag;
			this.MaximumSteerAngle = MaximumSteerAngle;
			this.ReverseTorque = ReverseTorque;
			this.BrakeTorque = BrakeTorque;
			this.NitroCapacity = NitroCapacity;
			this.NitroAddSpeed = NitroAddSpeed;
			this.UITopSpeed = UITopSpeed;
			this.UIAccelerator = UIAccelerator;
			this.UIHandling = UIHandling;
			this.UINitro = UINitro;
			this.UIPower = UIPower;
			this.TotalScore = TotalScore;
			this.OPPrefabID = OPPrefabID;
			this.OPSound = OPSound;
        }
        
        public int ID{get; private set;}
        public int Step{get; private set;}
        public int NextID{get; private set;}
        public int JumpID{get; private set;}
        public int PartsName{get; private set;}
        public ePartsPostion PartsPosition{get; private set;}
        public int CoinCost{get; private set;}
        public int MaterialType{get; private set;}
        public int MaterialCost{get; private set;}
        public float TopSpeed{get; private set;}
        public float FullTorqueOverAllWheel{get; private set;}
        public float LimitSpeed{get; private set;}
        public float StartBoosterTorque{get; private set;}
        public float StartBoosterTime{get; private set;}
        public float AngularDrag{get; private set;}
        public float MaximumSteerAngle{get; private set;}
        public float ReverseTorque{get; private set;}
        public float BrakeTorque{get; private set;}
        public float NitroCapacity{get; private set;}
        public float NitroAddSpeed{get; private set;}
        public float UITopSpeed{get; private set;}
        public float UIAccelerator{get; private set;}
        public float UIHandling{get; private set;}
        public float UINitro{get; private set;}
        public float UIPower{get; private set;}
        public float TotalScore{get; private set;}
        public int OPPrefabID{get; private set;}
        public string OPSound{get; private set;}

        /// <summary>
        /// Integer columns are read first, then the float block through GetDouble with narrowing,
        /// then OPPrefabID as an integer and OPSound as a string. Each read matches by name, so
        /// this order is not required for correctness.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
			ID = _query.GetInteger("ID");
			Step = _query.GetInteger("Step");
			NextID = _query.GetInteger("NextID");
			JumpID = _query.GetInteger("JumpID");
			PartsName = _query.GetInteger("PartsName");
			// Unchecked integer-to-enum cast, as in the other step table.
			PartsPosition = (ePartsPostion) _query.GetInteger("PartsPosition");
			CoinCost = _query.GetInteger("CoinCost");
			MaterialType = _query.GetInteger("MaterialType");
			MaterialCost = _query.GetInteger("MaterialCost");
			TopSpeed = (float) _query.GetDouble("TopSpeed");
			FullTorqueOverAllWheel = (float) _query.GetDouble("FullTorqueOverAllWheel");
			LimitSpeed = (float) _query.GetDouble("LimitSpeed");
			StartBoosterTorque = (float) _query.GetDouble("StartBoosterTorque");
			StartBoosterTime = (float) _query.GetDouble("StartBoosterTime");
			AngularDrag = (float) _query.GetDouble("AngularDrag");
			MaximumSteerAngle = (float) _query.GetDouble("MaximumSteerAngle");
			ReverseTorque = (float) _query.GetDouble("ReverseTorque");
			BrakeTorque = (float) _query.GetDouble("BrakeTorque");
			NitroCapacity = (float) _query.GetDouble("NitroCapacity");
			NitroAddSpeed = (float) _query.GetDouble("NitroAddSpeed");
			UITopSpeed = (float) _query.GetDouble("UITopSpeed");
			UIAccelerator = (float) _query.GetDouble("UIAccelerator");
			UIHandling = (float) _query.GetDouble("UIHandling");
			UINitro = (float) _query.GetDouble("UINitro");
			UIPower = (float) _query.GetDouble("UIPower");
			TotalScore = (float) _query.GetDouble("TotalScore");
			OPPrefabID = _query.GetInteger("OPPrefabID");
			OPSound = _query.GetString("OPSound");
		}
		/// <summary>
		/// Factory for an empty operation step row, returned as AData.
		/// </summary>
		public static AData GetInstance()
		{
			return new RV3_CarOperationStepTable();
		}
		/// <summary>
		/// Reports typeof(int) for the first key.
		/// </summary>
		public override Type GetKey1Type()
		{
			return ID.GetType();
		}
		/// <summary>
		/// Reports typeof(ePartsPostion) for the second key, because GetType on the boxed enum
		/// gives the enum type.
		/// </summary>
		public override Type GetKey2Type()
		{
			return PartsPosition.GetType();
		}
    }
    #endregion

    #region RV3_CarOperationTable
    /// <summary>
    /// Single-key row holding only ID and float columns.
    /// </summary>
    public class RV3_CarOperationTable : ASingleKeyData
    {
		public RV3_CarOperationTable()
		{
		}
		
        /// <summary>
        /// Direct constructor storing each float unchanged.
        /// </summary>
        public RV3_CarOperationTable(int ID, float TopSpeed, float FullTorqueOverAllWheel, float LimitSpeed, float TouqueRate, float StartBoosterTorque, float StartBoosterTime, float AngularDrag, float MaximumSteerAngle, float ReverseTorque, float BrakeTorque, float NitroCapacity, float NitroAddSpeed, float UITopSpeed, float UIAccelerator, float UIHandling, float UINitro, float UIPower, float TotalScore)
        {
			this.ID = ID;
			this.TopSpeed = TopSpeed;
			this.FullTorqueOverAllWheel = FullTorqueOverAllWheel;
			this.LimitSpeed = LimitSpeed;
			this.TouqueRate = TouqueRate;
			this.StartBoosterTorque = StartBoosterTorque;
			this.StartBoosterTime = StartBoosterTime;
			this.AngularDrag = AngularDrag;
			this.MaximumSteerAngle = MaximumSteerAngle;
			this.ReverseTorque = ReverseTorque;
			this.BrakeTorque = BrakeTorque;
			this.NitroCapacity = NitroCapacity;
			this.NitroAddSpeed = NitroAddSpeed;
			this.UITopSpeed = UITopSpeed;
			this.UIAccelerator = UIAccelerator;
			this.UIHandling = UIHandling;
			this.UINitro = UINitro;
			this.UIPower = UIPower;
			this.TotalScore = TotalScore;
        }
        
        public int ID{get; private set;}
        public float TopSpeed{get; private set;}
        public float FullTorqueOverAllWheel{get; private set;}
        public float LimitSpeed{get; private set;}
        public float TouqueRate{get; private set;}
        public float StartBoosterTorque{get; private set;}
        public float StartBoosterTime{get; private set;}
        public float AngularDrag{get; private set;}
        public float MaximumSteerAngle{get; private set;}
        public float ReverseTorque{get; private set;}
        public float BrakeTorque{get; private set;}
        public float NitroCapacity{get; private set;}
        public float NitroAddSpeed{get; private set;}
        public float UITopSpeed{get; private set;}
        public float UIAccelerator{get; private set;}
        public float UIHandling{get; private set;}
        public float UINitro{get; private set;}
        public float UIPower{get; private set;}
        public float TotalScore{get; private set;}

        /// <summary>
        /// ID comes from GetInteger; each of the other 18 columns comes from GetDouble and is
        /// narrowed to float.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
			ID = _query.GetInteger("ID");
			TopSpeed = (float) _query.GetDouble("TopSpeed");
			FullTorqueOverAllWheel = (float) _query.GetDouble("FullTorqueOverAllWheel");
			LimitSpeed = (float) _query.GetDouble("LimitSpeed");
			TouqueRate = (float) _query.GetDouble("TouqueRate");
			StartBoosterTorque = (float) _query.GetDouble("StartBoosterTorque");
			StartBoosterTime = (float) _query.GetDouble("StartBoosterTime");
			AngularDrag = (float) _query.GetDouble("AngularDrag");
			MaximumSteerAngle = (float) _query.GetDouble("MaximumSteerAngle");
			ReverseTorque = (float) _query.GetDouble("ReverseTorque");
			BrakeTorque = (float) _query.GetDouble("BrakeTorque");
			NitroCapacity = (float) _query.GetDouble("NitroCapacity");
			NitroAddSpeed = (float) _query.GetDouble("NitroAddSpeed");
			UITopSpeed = (float) _query.GetDouble("UITopSpeed");
			UIAccelerator = (float) _query.GetDouble("UIAccelerator");
			UIHandling = (float) _query.GetDouble("UIHandling");
			UINitro = (float) _query.GetDouble("UINitro");
			UIPower = (float) _query.GetDouble("UIPower");
			TotalScore = (float) _query.GetDouble("TotalScore");
		}
		/// <summary>
		/// Factory for an empty operation row.
		/// </summary>
		public static AData GetInstance()
		{
			return new RV3_CarOperationTable();
		}
		/// <summary>
		/// Key type is typeof(int).
		/// </summary>
		public override Type GetKey1Type()
		{
			return ID.GetType();
		}
    }
    #endregion

    #region RV3_CarPackageTable
    /// <summary>
    /// Two-key row whose keys are both ints: PackageID and Num. The only other column is
    /// CarJointID.
    /// </summary>
    public class RV3_CarPackageTable : ADoubleKeyData
    {
		public RV3_CarPackageTable()
		{
		}
		
        /// <summary>
        /// Direct constructor; only PackageID and Num form the key, and CarJointID is plain data.
        /// </summary>
        public RV3_CarPackageTable(int PackageID, int Num, int CarJointID)
        {
			this.PackageID = PackageID;
			this.Num = Num;
			this.CarJointID = CarJointID;
        }
        
        public int PackageID{get; private set;}
        public int Num{get; private set;}
        public int CarJointID{get; private set;}

        /// <summary>
        /// All three columns are read as integers with no conversion.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
			PackageID = _query.GetInteger("PackageID");
			Num = _query.GetInteger("Num");
			CarJointID = _query.GetInteger("CarJointID");
		}
		/// <summary>
		/// Factory for an empty package row; both keys are 0 until OnSetData runs.
		/// </summary>
		public static AData GetInstance()
		{
			return new RV3_CarPackageTable();
		}
		/// <summary>
		/// Reports typeof(int) from PackageID.
		/// </summary>
		public override Type GetKey1Type()
		{
			return PackageID.GetType();
		}
		/// <summary>
		/// Also typeof(int), so the two key types match. Callers cannot tell the keys apart by type
		/// and must rely on their order: PackageID first, Num second.
		/// </summary>
		public override Type GetKey2Type()
		{
			return Num.GetType();
		}
    }
    #endregion

}

}
