/*
 * Holds one row of a tire table as a read-only record with a single key, ID, and carries wheel,
 * friction, drift, nitro and UI-score values. A record is filled either by the full constructor or
 * by GetInstance followed by the OnSetData override, which reads each column of an SQLiteQuery row
 * by name. Private setters keep a filled record unchanged from outside the class. The constructor
 * parameters, the properties and the column strings are three parallel lists that must stay in
 * step, and unlike the step table this record has no string value and no second key.
 */
using System;

namespace MyData.Data
{
    public class RV3_CarTireTable : ASingleKeyData
    {
        /// <summary>
        /// Leaves every numeric property at 0 until OnSetData fills them; GetInstance uses this
        /// constructor to produce a blank record.
        /// </summary>
        public RV3_CarTireTable() { }

        /// <summary>
        /// Takes 49 positional arguments, 45 of them floats with three ints placed among them, so
        /// two float arguments given in the wrong order still compile and land in each other's
        /// properties.
        /// </summary>
        public RV3_CarTireTable(
            int ID,
            float TouqueRate,
            float AngularDrag,
            float MaximumSteerAngle,
            float ReverseTorque,
            float BrakeTorque,
            float WheelMass,
            float WheelDampingRate,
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
            float DriftLimitSpeed,
            float DriftEndSpeed,
            float DriftEndCheckTime,
            float DriftBreakTouque,
            float DriftHoldTime,
            float DriftSteerAngle,
            float DriftMaxAngularVelocity,
            float DriftTransformRotate,
            int DriftSeparationAngle1,
            int DriftSeparationAngle2,
            int DriftSeparationAngle3,
            float DriftSlipRate1,
            float DriftSlipRate2,
            float DriftSlipRate3,
            float DriftSlipRate4,
            float DriftDistance,
            float DriftEndBoosterTime,
            float NitroCapacity,
            float NitroAddSpeed,
            float UITopSpeed,
            float UIAccelerator,
            float UIHandling,
            float UINitro,
            float UIPower,
            float TotalScore
            )
        {
            // The this. prefix picks the property over the same-named parameter; without it the
            // assignment targets the parameter and the property stays at its default.
            this.ID = ID;
            this.TouqueRate = TouqueRate;
            this.AngularDrag = AngularDrag;
            this.MaximumSteerAngle = MaximumSteerAngle;
            this.ReverseTorque = ReverseTorque;
            this.BrakeTorque = BrakeTorque;
            this.WheelMass = WheelMass;
            this.WheelDampingRate = WheelDampingRate;
            // The sixteen friction values come in four groups, one for each F or S prefix paired
            // with an F or R suffix, each group ordered Extremum slip, Extremum value, Asymptote
            // slip, Asymptote value.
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
            // The drift values start here, and this class carries more of them than the step and
            // upgrade tables do, including the three separation angles and four slip rates.
            this.DriftLimitSpeed = DriftLimitSpeed;
            this.DriftEndSpeed = DriftEndSpeed;
            this.DriftEndCheckTime = DriftEndCheckTime;
            this.DriftBreakTouque = DriftBreakTouque;
            this.DriftHoldTime = DriftHoldTime;
            this.DriftSteerAngle = DriftSteerAngle;
            this.DriftMaxAngularVelocity = DriftMaxAngularVelocity;
            this.DriftTransformRotate = DriftTransformRotate;
            // The three separation angles are ints while the slip rates that follow are floats, so
            // the types must match when a row is built by hand; four rates sit next to three
            // angles.
            this.DriftSeparationAngle1 = DriftSeparationAngle1;
            this.DriftSeparationAngle2 = DriftSeparationAngle2;
            this.DriftSeparationAngle3 = DriftSeparationAngle3;
            this.DriftSlipRate1 = DriftSlipRate1;
            this.DriftSlipRate2 = DriftSlipRate2;
            this.DriftSlipRate3 = DriftSlipRate3;
            this.DriftSlipRate4 = DriftSlipRate4;
            this.DriftDistance = DriftDistance;
            this.DriftEndBoosterTime = DriftEndBoosterTime;
            this.NitroCapacity = NitroCapacity;
            this.NitroAddSpeed = NitroAddSpeed;
            this.UITopSpeed = UITopSpeed;
            this.UIAccelerator = UIAccelerator;
            this.UIHandling = UIHandling;
            this.UINitro = UINitro;
            this.UIPower = UIPower;
            this.TotalScore = TotalScore;
        }

        /// <summary>
        /// The single key of this record; GetKey1Type reports its type.
        /// </summary>
        public int ID { get; private set; }
        /// <summary>
        /// Read from the column named TouqueRate exactly as written, so the property and its column
        /// string must change together.
        /// </summary>
        public float TouqueRate { get; private set; }
        public float AngularDrag { get; private set; }
        public float MaximumSteerAngle { get; private set; }
        public float ReverseTorque { get; private set; }
        public float BrakeTorque { get; private set; }
        public float WheelMass { get; private set; }
        public float WheelDampingRate { get; private set; }
        public float FExtremumSlipF { get; private set; }
        public float FExtremumValueF { get; private set; }
        public float FAsymptoteSlipF { get; private set; }
        public float FAsymptoteValueF { get; private set; }
        public float SExtremumSlipF { get; private set; }
        public float SExtremumValueF { get; private set; }
        public float SAsymptoteSlipF { get; private set; }
        public float SAsymptoteValueF { get; private set; }
        /// <summary>
        /// The F-suffixed friction group above and the R-suffixed group starting here share the
        /// same four-value order.
        /// </summary>
        public float FExtremumSlipR { get; private set; }
        public float FExtremumValueR { get; private set; }
        public float FAsymptoteSlipR { get; private set; }
        public float FAsymptoteValueR { get; private set; }
        public float SExtremumSlipR { get; private set; }
        public float SExtremumValueR { get; private set; }
        public float SAsymptoteSlipR { get; private set; }
        public float SAsymptoteValueR { get; private set; }
        public float DriftLimitSpeed { get; private set; }
        public float DriftEndSpeed { get; private set; }
        public float DriftEndCheckTime { get; private set; }
        public float DriftBreakTouque { get; private set; }
        public float DriftHoldTime { get; private set; }
        public float DriftSteerAngle { get; private set; }
        public float DriftMaxAngularVelocity { get; private set; }
        public float DriftTransformRotate { get; private set; }
        /// <summary>
        /// Declared int, so OnSetData fills it with GetInteger and a fractional angle stored in the
        /// column is not kept as a fraction here.
        /// </summary>
        public int DriftSeparationAngle1 { get; private set; }
        public int DriftSeparationAngle2 { get; private set; }
        public int DriftSeparationAngle3 { get; private set; }
        /// <summary>
        /// The four slip rates are floats, read through GetDouble and narrowed to float.
        /// </summary>
        public float DriftSlipRate1 { get; private set; }
        public float DriftSlipRate2 { get; private set; }
        public float DriftSlipRate3 { get; private set; }
        public float DriftSlipRate4 { get; private set; }
        public float DriftDistance { get; private set; }
        public float DriftEndBoosterTime { get; private set; }
        public float NitroCapacity { get; private set; }
        public float NitroAddSpeed { get; private set; }
        /// <summary>
        /// The UI values and TotalScore are plain stored numbers; nothing in this class derives
        /// TotalScore from the UI values.
        /// </summary>
        public float UITopSpeed { get; private set; }
        public float UIAccelerator { get; private set; }
        public float UIHandling { get; private set; }
        public float UINitro { get; private set; }
        public float UIPower { get; private set; }
        public float TotalScore { get; private set; }


        /// <summary>
        /// Copies the current query row into this record by literal column name. Each call
        /// overwrites every property, so running it again on the same object with a new row
        /// replaces all previous values.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
            ID = _query.GetInteger("ID");
            // GetDouble returns a double that is narrowed to float, so 0.3 becomes about
            // 0.300000012, and magnitudes beyond about 3.4e38 become infinity.
            TouqueRate = (float)_query.GetDouble("TouqueRate");
            AngularDrag = (float)_query.GetDouble("AngularDrag");
            MaximumSteerAngle = (float)_query.GetDouble("MaximumSteerAngle");
            ReverseTorque = (float)_query.GetDouble("ReverseTorque");
            BrakeTorque = (float)_query.GetDouble("BrakeTorque");
            WheelMass = (float)_query.GetDouble("WheelMass");
            WheelDampingRate = (float)_query.GetDouble("WheelDampingRate");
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
            DriftLimitSpeed = (float)_query.GetDouble("DriftLimitSpeed");
            DriftEndSpeed = (float)_query.GetDouble("DriftEndSpeed");
            DriftEndCheckTime = (float)_query.GetDouble("DriftEndCheckTime");
            DriftBreakTouque = (float)_query.GetDouble("DriftBreakTouque");
            DriftHoldTime = (float)_query.GetDouble("DriftHoldTime");
            DriftSteerAngle = (float)_query.GetDouble("DriftSteerAngle");
            DriftMaxAngularVelocity = (float)_query.GetDouble("DriftMaxAngularVelocity");
            DriftTransformRotate = (float)_query.GetDouble("DriftTransformRotate");
            // These three columns go through GetInteger rather than GetDouble, matching their int
            // properties.
            DriftSeparationAngle1 = _query.GetInteger("DriftSeparationAngle1");
            DriftSeparationAngle2 = _query.GetInteger("DriftSeparationAngle2");
            DriftSeparationAngle3 = _query.GetInteger("DriftSeparationAngle3");
            // The slip rates return to the double-to-float path.
            DriftSlipRate1 = (float)_query.GetDouble("DriftSlipRate1");
            DriftSlipRate2 = (float)_query.GetDouble("DriftSlipRate2");
            DriftSlipRate3 = (float)_query.GetDouble("DriftSlipRate3");
            DriftSlipRate4 = (float)_query.GetDouble("DriftSlipRate4");
            DriftDistance = (float)_query.GetDouble("DriftDistance");
            DriftEndBoosterTime = (float)_query.GetDouble("DriftEndBoosterTime");
            NitroCapacity = (float)_query.GetDouble("NitroCapacity");
            NitroAddSpeed = (float)_query.GetDouble("NitroAddSpeed");
            UITopSpeed = (float)_query.GetDouble("UITopSpeed");
            UIAccelerator = (float)_query.GetDouble("UIAccelerator");
            UIHandling = (float)_query.GetDouble("UIHandling");
            UINitro = (float)_query.GetDouble("UINitro");
            UIPower = (float)_query.GetDouble("UIPower");
            // TotalScore is read like any other column; it is not recomputed from the UI values
            // above it.
            TotalScore = (float)_query.GetDouble("TotalScore");
        }

        /// <summary>
        /// Returns a blank record typed as the AData base; a caller casts it to this class to read
        /// the tire values.
        /// </summary>
        public static AData GetInstance() { return new RV3_CarTireTable(); }

        /// <summary>
        /// Returns System.Int32 for every record, since ID is declared int; the value itself plays
        /// no part, so ID 0 and ID 42 report the same type.
        /// </summary>
        public override Type GetKey1Type() { return ID.GetType(); }

    }
}
