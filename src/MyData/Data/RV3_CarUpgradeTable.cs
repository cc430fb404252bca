/*
 * Holds one row of a car-upgrade table as a read-only record with the single key ID, covering a
 * level, speed limits, booster, wheel, friction, drift, nitro and UI values, a frame prefab and an
 * upgrade cost. A record is filled either by the full constructor or by GetInstance followed by
 * the OnSetData override, which copies each column of an SQLiteQuery row by name. Private setters
 * keep a filled record from being changed outside the class. The parameter list, the property list
 * and the column strings run in parallel and must be edited together when a column changes.
 */
using System;

namespace MyData.Data
{
    public class RV3_CarUpgradeTable : ASingleKeyData
    {
        /// <summary>
        /// Leaves the numbers at 0, FramePrefab null and CarUpgradeCostType at the enum's zero
        /// value until OnSetData runs; GetInstance uses this constructor.
        /// </summary>
        public RV3_CarUpgradeTable() { }

        /// <summary>
        /// Takes 50 positional arguments whose long runs of floats accept any ordering without a
        /// compile error, so an argument in the wrong slot is stored silently in the wrong
        /// property.
        /// </summary>
        public RV3_CarUpgradeTable(
            int ID,
            int UpgradeLV,
            int NextLv,
            float CarEfficiencyDisplay,
            float TopSpeed,
            float FullTorqueOverAllWheel,
            float LimitSpeed,
            float LimitSpeed2,
            float LimitSpeed3,
            float LimitSpeed4,
            float StartBoosterTorque,
            float StartBoosterTime,
            float AngularDrag,
            float MaximumSteerAngle,
            float ReverseTorque,
            float BrakeTorque,
            float WheelSpring,
            float WheelDamper,
            float FExtremumSlipF,
            float FExtremumValueF,
            float FAsymptoteSlipF,
            float FAsymptoteValueF,
            float SExtremumSlipF,
            float SExtremumValueF,
            float SAsymptoteSlipF,
            float SAsymptoteValueF,
            float FExtremumSlipR,
            float FExtremumValueR,
            float FAsymptoteSlipR,
            float FAsymptoteValueR,
            float SExtremumSlipR,
            float SExtremumValueR,
            float SAsymptoteSlipR,
            float SAsymptoteValueR,
            float DriftBreakTouque,
            float DriftHoldTime,
            float DriftSteerAngle,
            float DriftMaxAngularVelocity,
            float NitroCapacity,
            float NitroAddSpeed,
            float UITopSpeed,
            float UIAccelerator,
            float UIHandling,
            float UINitro,
            float UIPower,
            float TotalScore,
            string FramePrefab,
            int CarUpgradeValue,
            eCostType CarUpgradeCostType,
            int CarUpgradeCostValue
            )
        {
            // Parameter names equal property names, so this. is what directs each assignment to
            // the property rather than back into the parameter.
            this.ID = ID;
            this.UpgradeLV = UpgradeLV;
            this.NextLv = NextLv;
            this.CarEfficiencyDisplay = CarEfficiencyDisplay;
            // TopSpeed and FullTorqueOverAllWheel are separate stored values; this class does not
            // compute one from the other.
            this.TopSpeed = TopSpeed;
            this.FullTorqueOverAllWheel = FullTorqueOverAllWheel;
            // The four LimitSpeed values are independent properties; nothing here orders them or
            // checks that they rise.
            this.LimitSpeed = LimitSpeed;
            this.LimitSpeed2 = LimitSpeed2;
            this.LimitSpeed3 = LimitSpeed3;
            this.LimitSpeed4 = LimitSpeed4;
            this.StartBoosterTorque = StartBoosterTorque;
            this.StartBoosterTime = StartBoosterTime;
            this.AngularDrag = AngularDrag;
            this.MaximumSteerAngle = MaximumSteerAngle;
            this.ReverseTorque = ReverseTorque;
            this.BrakeTorque = BrakeTorque;
            this.WheelSpring = WheelSpring;
            this.WheelDamper = WheelDamper;
            // The sixteen friction values are four groups of four, by F or S prefix and F or R
            // suffix, each ordered Extremum slip, Extremum value, Asymptote slip, Asymptote value.
            this.FExtremumSlipF = FExtremumSlipF;
            this.FExtremumValueF = FExtremumValueF;
            this.FAsymptoteSlipF = FAsymptoteSlipF;
            this.FAsymptoteValueF = FAsymptoteValueF;
            this.SExtremumSlipF = SExtremumSlipF;
            this.SExtremumValueF = SExtremumValueF;
            this.SAsymptoteSlipF = SAsymptoteSlipF;
            this.SAsymptoteValueF = SAsymptoteValueF;
            this.FExtremumSlipR = FExtremumSlipR;
            this.FExtremumValueR = FExtremumValueR;
            this.FAsymptoteSlipR = FAsymptoteSlipR;
            this.FAsymptoteValueR = FAsymptoteValueR;
            this.SExtremumSlipR = SExtremumSlipR;
            this.SExtremumValueR = SExtremumValueR;
            this.SAsymptoteSlipR = SAsymptoteSlipR;
            this.SAsymptoteValueR = SAsymptoteValueR;
            this.DriftBreakTouque = DriftBreakTouque;
            this.DriftHoldTime = DriftHoldTime;
            this.DriftSteerAngle = DriftSteerAngle;
            this.DriftMaxAngularVelocity = DriftMaxAngularVelocity;
            this.NitroCapacity = NitroCapacity;
            this.NitroAddSpeed = NitroAddSpeed;
            this.UITopSpeed = UITopSpeed;
            this.UIAccelerator = UIAccelerator;
            this.UIHandling = UIHandling;
            this.UINitro = UINitro;
            this.UIPower = UIPower;
            this.TotalScore = TotalScore;
            // FramePrefab is the only string, and the three cost fields after it mix int and enum
            // types.
            this.FramePrefab = FramePrefab;
            this.CarUpgradeValue = CarUpgradeValue;
            this.CarUpgradeCostType = CarUpgradeCostType;
            this.CarUpgradeCostValue = CarUpgradeCostValue;
        }

        /// <summary>
        /// The single key of this record; GetKey1Type reports its type.
        /// </summary>
        public int ID { get; private set; }
        /// <summary>
        /// UpgradeLV and NextLv are plain ints; this class neither follows NextLv to another record
        /// nor checks that it names one.
        /// </summary>
        public int UpgradeLV { get; private set; }
        public int NextLv { get; private set; }
        public float CarEfficiencyDisplay { get; private set; }
        public float TopSpeed { get; private set; }
        public float FullTorqueOverAllWheel { get; private set; }
        /// <summary>
        /// First of four speed limits read from separate columns; the unnumbered one is not an
        /// alias for LimitSpeed1, which does not exist here.
        /// </summary>
        public float LimitSpeed { get; private set; }
        public float LimitSpeed2 { get; private set; }
        public float LimitSpeed3 { get; private set; }
        public float LimitSpeed4 { get; private set; }
        public float StartBoosterTorque { get; private set; }
        public float StartBoosterTime { get; private set; }
        public float AngularDrag { get; private set; }
        public float MaximumSteerAngle { get; private set; }
        public float ReverseTorque { get; private set; }
        public float BrakeTorque { get; private set; }
        /// <summary>
        /// WheelSpring and WheelDamper appear here and not in the tire tables, which hold wheel
        /// mass and damping rate instead.
        /// </summary>
        public float WheelSpring { get; private set; }
        public float WheelDamper { get; private set; }
        public float FExtremumSlipF { get; private set; }
        public float FExtremumValueF { get; private set; }
        public float FAsymptoteSlipF { get; private set; }
        public float FAsymptoteValueF { get; private set; }
        public float SExtremumSlipF { get; private set; }
        public float SExtremumValueF { get; private set; }
        public float SAsymptoteSlipF { get; private set; }
        public float SAsymptoteValueF { get; private set; }
        public float FExtremumSlipR { get; private set; }
        public float FExtremumValueR { get; private set; }
        public float FAsymptoteSlipR { get; private set; }
        public float FAsymptoteValueR { get; private set; }
        public float SExtremumSlipR { get; private set; }
        public float SExtremumValueR { get; private set; }
        public float SAsymptoteSlipR { get; private set; }
        public float SAsymptoteValueR { get; private set; }
        public float DriftBreakTouque { get; private set; }
        public float DriftHoldTime { get; private set; }
        public float DriftSteerAngle { get; private set; }
        public float DriftMaxAngularVelocity { get; private set; }
        public float NitroCapacity { get; private set; }
        public float NitroAddSpeed { get; private set; }
        public float UITopSpeed { get; private set; }
        public float UIAccelerator { get; private set; }
        public float UIHandling { get; private set; }
        public float UINitro { get; private set; }
        public float UIPower { get; private set; }
        public float TotalScore { get; private set; }
        /// <summary>
        /// The only reference-typed property, so it is null after the parameterless constructor.
        /// </summary>
        public string FramePrefab { get; private set; }
        public int CarUpgradeValue { get; private set; }
        /// <summary>
        /// Held as the eCostType enum, although its column is an integer.
        /// </summary>
        public eCostType CarUpgradeCostType { get; private set; }
        public int CarUpgradeCostValue { get; private set; }

        /// <summary>
        /// Copies the current row into this record by literal column names, so a renamed property
        /// keeps reading the old string until that string changes too. Every property is assigned
        /// on each call, so calling it again with another row replaces all earlier values.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
            ID = _query.GetInteger("ID");
            UpgradeLV = _query.GetInteger("UpgradeLV");
            // The column string NextLv differs in case from UpgradeLV, and each string must match
            // its stored column exactly as written.
            NextLv = _query.GetInteger("NextLv");
            CarEfficiencyDisplay = (float)_query.GetDouble("CarEfficiencyDisplay");
            TopSpeed = (float)_query.GetDouble("TopSpeed");
            FullTorqueOverAllWheel = (float)_query.GetDouble("FullTorqueOverAllWheel");
            // Double values from the query are narrowed to float here and below, so 0.7 becomes
            // about 0.699999988, and anything beyond about 3.4e38 becomes infinity.
            LimitSpeed = (float)_query.GetDouble("LimitSpeed");
            LimitSpeed2 = (float)_query.GetDouble("LimitSpeed2");
            LimitSpeed3 = (float)_query.GetDouble("LimitSpeed3");
            LimitSpeed4 = (float)_query.GetDouble("LimitSpeed4");
            StartBoosterTorque = (float)_query.GetDouble("StartBoosterTorque");
            StartBoosterTime = (float)_query.GetDouble("StartBoosterTime");
            AngularDrag = (float)_query.GetDouble("AngularDrag");
            MaximumSteerAngle = (float)_query.GetDouble("MaximumSteerAngle");
            ReverseTorque = (float)_query.GetDouble("ReverseTorque");
            BrakeTorque = (float)_query.GetDouble("BrakeTorque");
            WheelSpring = (float)_query.GetDouble("WheelSpring");
            WheelDamper = (float)_query.GetDouble("WheelDamper");
            FExtremumSlipF = (float)_query.GetDouble("FExtremumSlipF");
            FExtremumValueF = (float)_query.GetDouble("FExtremumValueF");
            FAsymptoteSlipF = (float)_query.GetDouble("FAsymptoteSlipF");
            FAsymptoteValueF = (float)_query.GetDouble("FAsymptoteValueF");
            SExtremumSlipF = (float)_query.GetDouble("SExtremumSlipF");
            SExtremumValueF = (float)_query.GetDouble("SExtremumValueF");
            SAsymptoteSlipF = (float)_query.GetDouble("SAsymptoteSlipF");
            SAsymptoteValueF = (float)_query.GetDouble("SAsymptoteValueF");
            FExtremumSlipR = (float)_query.GetDouble("FExtremumSlipR");
            FExtremumValueR = (float)_query.GetDouble("FExtremumValueR");
            FAsymptoteSlipR = (float)_query.GetDouble("FAsymptoteSlipR");
            FAsymptoteValueR = (float)_query.GetDouble("FAsymptoteValueR");
            SExtremumSlipR = (float)_query.GetDouble("SExtremumSlipR");
            SExtremumValueR = (float)_query.GetDouble("SExtremumValueR");
            SAsymptoteSlipR = (float)_query.GetDouble("SAsymptoteSlipR");
            SAsymptoteValueR = (float)_query.GetDouble("SAsymptoteValueR");
            DriftBreakTouque = (float)_query.GetDouble("DriftBreakTouque");
            DriftHoldTime = (float)_query.GetDouble("DriftHoldTime");
            DriftSteerAngle = (float)_query.GetDouble("DriftSteerAngle");
            DriftMaxAngularVelocity = (float)_query.GetDouble("DriftMaxAngularVelocity");
            NitroCapacity = (float)_query.GetDouble("NitroCapacity");
            NitroAddSpeed = (float)_query.GetDouble("NitroAddSpeed");
            UITopSpeed = (float)_query.GetDouble("UITopSpeed");
            UIAccelerator = (float)_query.GetDouble("UIAccelerator");
            UIHandling = (float)_query.GetDouble("UIHandling");
            UINitro = (float)_query.GetDouble("UINitro");
            UIPower = (float)_query.GetDouble("UIPower");
            TotalScore = (float)_query.GetDouble("TotalScore");
            // Whatever GetString returns is stored as is; an empty name is not rejected.
            FramePrefab = _query.GetString("FramePrefab");
            CarUpgradeValue = _query.GetInteger("CarUpgradeValue");
            // Casting an int to an enum never checks membership in C#, so a stored 7 becomes
            // (eCostType)7 with no exception even when no member has that value.
            CarUpgradeCostType = (eCostType)_query.GetInteger("CarUpgradeCostType");
            CarUpgradeCostValue = _query.GetInteger("CarUpgradeCostValue");
        }

        /// <summary>
        /// Returns a blank record typed as the AData base; a caller must cast it to this class to
        /// read the upgrade values.
        /// </summary>
        public static AData GetInstance() { return new RV3_CarUpgradeTable(); }

        /// <summary>
        /// Always returns System.Int32, because ID is declared int; the key's value, whether 1 or
        /// 1000, does not change the result.
        /// </summary>
        public override Type GetKey1Type() { return ID.GetType(); }

    }
}
