/*
 * Holds one row of a tire-step table as a read-only record keyed by two values, ID and
 * PartsPosition. A record is filled in one of two ways: through the full constructor, or by
 * creating an empty one with GetInstance and letting the OnSetData override copy each column of an
 * SQLiteQuery row into it. Because every setter is private, nothing outside this class can change
 * a record once either path has filled it. The constructor parameters, the properties and the
 * column strings in OnSetData are three parallel lists, so adding or renaming a column means
 * editing all three.
 */
using System;

namespace MyData.Data
{
    public class RV3_CarTireStepTable : ADoubleKeyData
    {
        /// <summary>
        /// Leaves every int and float at 0, PartsPosition at the enum's zero value and TirePrefab
        /// null; GetInstance depends on this constructor, and the values stay at those defaults
        /// until OnSetData runs.
        /// </summary>
        public RV3_CarTireStepTable() { }

        /// <summary>
        /// Arguments bind by position, and 34 of them are adjacent floats, so swapping two of them
        /// still compiles and silently stores each value in the other's property.
        /// </summary>
        public RV3_CarTireStepTable(
            int ID,
            int Step,
            int NextID,
            int JumpID,
            int PartsName,
            ePartsPostion PartsPosition,
            int CoinCost,
            int MaterialType,
            int MaterialCost,
            float LimitSpeed,
            float AngularDrag,
            float MaximumSteerAngle,
            float ReverseTorque,
            float BrakeTorque,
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
            string TirePrefab
            )
        {
            // Each parameter has the same name as its property, so the this. prefix is what
            // selects the property; without it the line assigns the parameter to itself and the
            // property keeps its default.
            this.ID = ID;
            this.Step = Step;
            this.NextID = NextID;
            this.JumpID = JumpID;
            this.PartsName = PartsName;
            // This value is the second key of the record, as GetKey2Type reports.
            this.PartsPosition = PartsPosition;
            this.CoinCost = CoinCost;
            this.MaterialType = MaterialType;
            this.MaterialCost = MaterialCost;
            this.LimitSpeed = LimitSpeed;
            this.AngularDrag = AngularDrag;
            this.MaximumSteerAngle = MaximumSteerAngle;
            this.ReverseTorque = ReverseTorque;
            this.BrakeTorque = BrakeTorque;
            // The sixteen friction values form four groups of four, one for each F or S prefix
            // paired with an F or R suffix, and each group lists Extremum slip, Extremum value,
            // Asymptote slip and Asymptote value in that order.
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
            this.TirePrefab = TirePrefab;
        }

        /// <summary>
        /// First key of the record; the private setter means only the constructor and OnSetData can
        /// assign it.
        /// </summary>
        public int ID { get; private set; }
        public int Step { get; private set; }
        public int NextID { get; private set; }
        public int JumpID { get; private set; }
        public int PartsName { get; private set; }
        /// <summary>
        /// Held as the enum type, although OnSetData reads it from an integer column.
        /// </summary>
        public ePartsPostion PartsPosition { get; private set; }
        public int CoinCost { get; private set; }
        public int MaterialType { get; private set; }
        public int MaterialCost { get; private set; }
        public float LimitSpeed { get; private set; }
        public float AngularDrag { get; private set; }
        public float MaximumSteerAngle { get; private set; }
        public float ReverseTorque { get; private set; }
        public float BrakeTorque { get; private set; }
        /// <summary>
        /// The sixteen friction properties below follow the same four-by-four grouping and order as
        /// the constructor parameters.
        /// </summary>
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
        /// The only reference-typed property, and so the only one that can be null, for example
        /// after the parameterless constructor.
        /// </summary>
        public string TirePrefab { get; private set; }

        /// <summary>
        /// Copies the current query row into this record by looking each column up by its literal
        /// name, so renaming a property does not rename the string it reads from. Integers come
        /// from GetInteger, floats from GetDouble narrowed to float, and the prefab from GetString.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
            ID = _query.GetInteger("ID");
            Step = _query.GetInteger("Step");
            NextID = _query.GetInteger("NextID");
            JumpID = _query.GetInteger("JumpID");
            PartsName = _query.GetInteger("PartsName");
            // A C# cast from int to an enum never checks membership, so a stored 99 becomes
            // (ePartsPostion)99 with no exception even when no member has that value.
            PartsPosition = (ePartsPostion)_query.GetInteger("PartsPosition");
            CoinCost = _query.GetInteger("CoinCost");
            MaterialType = _query.GetInteger("MaterialType");
            MaterialCost = _query.GetInteger("MaterialCost");
            // The stored double is narrowed to float, so 0.1 becomes about 0.100000001, and any
            // value beyond the float range of about 3.4e38 becomes infinity.
            LimitSpeed = (float)_query.GetDouble("LimitSpeed");
            AngularDrag = (float)_query.GetDouble("AngularDrag");
            MaximumSteerAngle = (float)_query.GetDouble("MaximumSteerAngle");
            ReverseTorque = (float)_query.GetDouble("ReverseTorque");
            BrakeTorque = (float)_query.GetDouble("BrakeTorque");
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
            // Whatever GetString returns is stored as is; an empty prefab name is not rejected
            // here.
            TirePrefab = _query.GetString("TirePrefab");
        }

        /// <summary>
        /// Returns a blank record typed as the AData base, so a caller must cast it back to this
        /// class before it can read the properties.
        /// </summary>
        public static AData GetInstance() { return new RV3_CarTireStepTable(); }

        /// <summary>
        /// Returns System.Int32 for every record, because ID is declared int; the stored value does
        /// not matter, so ID 0 and ID 500 give the same type.
        /// </summary>
        public override Type GetKey1Type() { return ID.GetType(); }
        /// <summary>
        /// Returns the ePartsPostion enum type rather than int, even though the column holds an
        /// integer, because the property is declared as the enum.
        /// </summary>
        public override Type GetKey2Type() { return PartsPosition.GetType(); }
    }
}
