/*
 * Holds one record of AI car settings read from a table row. It has an integer ID and a text Desc,
 * emblem, nation and name values, and a set of float tuning values for normal and corner driving,
 * crash avoidance and flip timers. It also has integer use rates and item group levels, followed
 * by ten numbered groups that each hold a player min distance, a max distance, a Touque value and
 * an angle value. Values arrive either through the 66-argument constructor or through GetInstance
 * followed by OnSetData. OnSetData reads each column by exact name and converts doubles to float
 * and integers to eNationType. GetKey1Type reports the type of ID as the single key.
 */
namespace MyData.Data
{
    /// <summary>
    /// Derives from ASingleKeyData and is returned as AData by GetInstance. ID serves as its key
    /// for GetKey1Type.
    /// </summary>
    public class RV3_AICarSettingTable : ASingleKeyData
    {
        /// <summary>
        /// Numeric properties start at 0, AINation at its zero value, and Desc at null until
        /// OnSetData or the full constructor assigns them.
        /// </summary>
        public RV3_AICarSettingTable() { }
        
        /// <summary>
        /// Takes 66 arguments in this order: 6 identity fields, 8 normal/corner floats, 7 crash and
        /// flip floats, 2 use rates, 3 item group levels, and 10 player groups of 4 floats
        /// (6+8+7+2+3+40). Long runs of float parameters mean a swapped pair compiles without any
        /// error.
        /// </summary>
        public RV3_AICarSettingTable(
            int ID, 
            string Desc, 
            int AIEmblemIn, 
            int AIEmblemOut, 
            eNationType AINation, 
            int AIName, 
            float AICarNormalTargetOffset, 
            float AICarNormalTargetFactor, 
            float AICarNormalSpeedOffset, 
            float AICarNormalSpeedFactor, 
            float AICarCornerTargetOffset, 
            float AICarCornerTargetFactor, 
            float AICarCornerSpeedOffset, 
            float AICarCornerSpeedFactor, 
            float AICarP2PThreshold, 
            float AICarProbICD, 
            float AICarFrontCrashArea, 
            float AICarCrashAvoidDistance, 
            float AICarCrashAvoidSpeedRate, 
            float AICarWrongWayFlipTime, 
            float AICarCrashStopFlipTime, 
            int AICarDriftUseRate, 
            int AICarNitroUseRate, 
            int AICarItem1GroupLevel, 
            int AICarItem2GroupLevel, 
            int AICarItem3GroupLevel, 
            float AICarPlayerMinDistance1, 
            float AICarPlayerMaxDistance1, 
            float AICarPlayerTouqueValue1, 
            float AICarPlayerAngleValue1, 
            float AICarPlayerMinDistance2, 
            float AICarPlayerMaxDistance2, 
            float AICarPlayerTouqueValue2, 
            float AICarPlayerAngleValue2, 
            float AICarPlayerMinDistance3, 
            float AICarPlayerMaxDistance3, 
            float AICarPlayerTouqueValue3, 
            float AICarPlayerAngleValue3, 
            float AICarPlayerMinDistance4, 
            float AICarPlayerMaxDistance4, 
            float AICarPlayerTouqueValue4, 
            float AICarPlayerAngleValue4, 
            float AICarPlayerMinDistance5, 
            float AICarPlayerMaxDistance5, 
            float AICarPlayerTouqueValue5, 
            float AICarPlayerAngleValue5, 
            float AICarPlayerMinDistance6, 
            float AICarPlayerMaxDistance6, 
            float AICarPlayerTouqueValue6, 
            float AICarPlayerAngleValue6, 
            float AICarPlayerMinDistance7, 
            float AICarPlayerMaxDistance7, 
            float AICarPlayerTouqueValue7, 
            float AICarPlayerAngleValue7, 
            float AICarPlayerMinDistance8, 
            float AICarPlayerMaxDistance8, 
            float AICarPlayerTouqueValue8, 
            float AICarPlayerAngleValue8, 
            float AICarPlayerMinDistance9, 
            float AICarPlayerMaxDistance9, 
            float AICarPlayerTouqueValue9, 
            float AICarPlayerAngleValue9, 
            float AICarPlayerMinDistance10, 
            float AICarPlayerMaxDistance10, 
            float AICarPlayerTouqueValue10, 
            float AICarPlayerAngleValue10
            )
        {
            // Each parameter shadows its property of the same name, so the this. prefix is what
            // makes each assignment reach the property.
            this.ID = ID;
            // Desc is stored as given, including null. The class neither checks nor copies it.
            this.Desc = Desc;
            this.AIEmblemIn = AIEmblemIn;
            this.AIEmblemOut = AIEmblemOut;
            // The enum value is stored as passed. C# allows any integer to be cast to eNationType,
            // so this property can hold a number with no named member.
            this.AINation = AINation;
            this.AIName = AIName;
            // Normal and corner values come in matching sets of four: target offset, target
            // factor, speed offset, speed factor. Normal is assigned before corner, as in the
            // parameter list.
            this.AICarNormalTargetOffset = AICarNormalTargetOffset;
            this.AICarNormalTargetFactor = AICarNormalTargetFactor;
            this.AICarNormalSpeedOffset = AICarNormalSpeedOffset;
            this.AICarNormalSpeedFactor = AICarNormalSpeedFactor;
            this.AICarCornerTargetOffset = AICarCornerTargetOffset;
            this.AICarCornerTargetFactor = AICarCornerTargetFactor;
            this.AICarCornerSpeedOffset = AICarCornerSpeedOffset;
            this.AICarCornerSpeedFactor = AICarCornerSpeedFactor;
            this.AICarP2PThreshold = AICarP2PThreshold;
            this.AICarProbICD = AICarProbICD;
            this.AICarFrontCrashArea = AICarFrontCrashArea;
            this.AICarCrashAvoidDistance = AICarCrashAvoidDistance;
            this.AICarCrashAvoidSpeedRate = AICarCrashAvoidSpeedRate;
            this.AICarWrongWayFlipTime = AICarWrongWayFlipTime;
            this.AICarCrashStopFlipTime = AICarCrashStopFlipTime;
            // The use rates and item group levels are integers, while the values around them are
            // floats. An int argument given for a float parameter converts implicitly, but the
            // reverse does not compile without a cast.
            this.AICarDriftUseRate = AICarDriftUseRate;
            this.AICarNitroUseRate = AICarNitroUseRate;
            this.AICarItem1GroupLevel = AICarItem1GroupLevel;
            this.AICarItem2GroupLevel = AICarItem2GroupLevel;
            this.AICarItem3GroupLevel = AICarItem3GroupLevel;
            // Player group n occupies four consecutive parameters in the order MinDistance,
            // MaxDistance, TouqueValue, AngleValue. Group 1 starts at argument 27, and group n
            // starts at argument 23 + 4n.
            this.AICarPlayerMinDistance1 = AICarPlayerMinDistance1;
            this.AICarPlayerMaxDistance1 = AICarPlayerMaxDistance1;
            this.AICarPlayerTouqueValue1 = AICarPlayerTouqueValue1;
            this.AICarPlayerAngleValue1 = AICarPlayerAngleValue1;
            this.AICarPlayerMinDistance2 = AICarPlayerMinDistance2;
            this.AICarPlayerMaxDistance2 = AICarPlayerMaxDistance2;
            this.AICarPlayerTouqueValue2 = AICarPlayerTouqueValue2;
            this.AICarPlayerAngleValue2 = AICarPlayerAngleValue2;
            this.AICarPlayerMinDistance3 = AICarPlayerMinDistance3;
            this.AICarPlayerMaxDistance3 = AICarPlayerMaxDistance3;
            this.AICarPlayerTouqueValue3 = AICarPlayerTouqueValue3;
            this.AICarPlayerAngleValue3 = AICarPlayerAngleValue3;
            this.AICarPlayerMinDistance4 = AICarPlayerMinDistance4;
            this.AICarPlayerMaxDistance4 = AICarPlayerMaxDistance4;
            this.AICarPlayerTouqueValue4 = AICarPlayerTouqueValue4;
            this.AICarPlayerAngleValue4 = AICarPlayerAngleValue4;
            this.AICarPlayerMinDistance5 = AICarPlayerMinDistance5;
            this.AICarPlayerMaxDistance5 = AICarPlayerMaxDistance5;
            this.AICarPlayerTouqueValue5 = AICarPlayerTouqueValue5;
            this.AICarPlayerAngleValue5 = AICarPlayerAngleValue5;
            this.AICarPlayerMinDistance6 = AICarPlayerMinDistance6;
            this.AICarPlayerMaxDistance6 = AICarPlayerMaxDistance6;
            this.AICarPlayerTouqueValue6 = AICarPlayerTouqueValue6;
            this.AICarPlayerAngleValue6 = AICarPlayerAngleValue6;
            this.AICarPlayerMinDistance7 = AICarPlayerMinDistance7;
            this.AICarPlayerMaxDistance7 = AICarPlayerMaxDistance7;
            this.AICarPlayerTouqueValue7 = AICarPlayerTouqueValue7;
            this.AICarPlayerAngleValue7 = AICarPlayerAngleValue7;
            this.AICarPlayerMinDistance8 = AICarPlayerMinDistance8;
            this.AICarPlayerMaxDistance8 = AICarPlayerMaxDistance8;
            this.AICarPlayerTouqueValue8 = AICarPlayerTouqueValue8;
            this.AICarPlayerAngleValue8 = AICarPlayerAngleValue8;
            this.AICarPlayerMinDistance9 = AICarPlayerMinDistance9;
            this.AICarPlayerMaxDistance9 = AICarPlayerMaxDistance9;
            this.AICarPlayerTouqueValue9 = AICarPlayerTouqueValue9;
            this.AICarPlayerAngleValue9 = AICarPlayerAngleValue9;
            this.AICarPlayerMinDistance10 = AICarPlayerMinDistance10;
            this.AICarPlayerMaxDistance10 = AICarPlayerMaxDistance10;
            this.AICarPlayerTouqueValue10 = AICarPlayerTouqueValue10;
            this.AICarPlayerAngleValue10 = AICarPlayerAngleValue10;
        }
		/// <summary>
		/// Setters are private, so these values stay read-only outside this class once the
		/// constructor or OnSetData has run.
		/// </summary>
		public int ID { get; private set; }
		/// <summary>
		/// The only string field. It is read with GetString, so it can be null if that call returns
		/// null.
		/// </summary>
		public string Desc { get; private set; }
		public int AIEmblemIn { get; private set; }
		public int AIEmblemOut { get; private set; }
		/// <summary>
		/// Typed as the enum, but held as an integer underneath. See the cast in OnSetData.
		/// </summary>
		public eNationType AINation { get; private set; }
		public int AIName { get; private set; }
		/// <summary>
		/// Stored as float although the query supplies a double, so precision beyond float is lost
		/// when the value is loaded.
		/// </summary>
		public float AICarNormalTargetOffset { get; private set; }
		public float AICarNormalTargetFactor { get; private set; }
		public float AICarNormalSpeedOffset { get; private set; }
		public float AICarNormalSpeedFactor { get; private set; }
		public float AICarCornerTargetOffset { get; private set; }
		public float AICarCornerTargetFactor { get; private set; }
		public float AICarCornerSpeedOffset { get; private set; }
		public float AICarCornerSpeedFactor { get; private set; }
		public float AICarP2PThreshold { get; private set; }
		public float AICarProbICD { get; private set; }
		public float AICarFrontCrashArea { get; private set; }
		public float AICarCrashAvoidDistance { get; private set; }
		public float AICarCrashAvoidSpeedRate { get; private set; }
		public float AICarWrongWayFlipTime { get; private set; }
		public float AICarCrashStopFlipTime { get; private set; }
		/// <summary>
		/// Integer columns read with GetInteger. Nothing here limits them to any range.
		/// </summary>
		public int AICarDriftUseRate { get; private set; }
		public int AICarNitroUseRate { get; private set; }
		public int AICarItem1GroupLevel { get; private set; }
		public int AICarItem2GroupLevel { get; private set; }
		public int AICarItem3GroupLevel { get; private set; }
		/// <summary>
		/// The player groups run from suffix 1 to 10. Nothing in the shown code requires
		/// MinDistance to be at most MaxDistance within a group.
		/// </summary>
		public float AICarPlayerMinDistance1 { get; private set; }
		public float AICarPlayerMaxDistance1 { get; private set; }
		public float AICarPlayerTouqueValue1 { get; private set; }
		public float AICarPlayerAngleValue1 { get; private set; }
		public float AICarPlayerMinDistance2 { get; private set; }
		public float AICarPlayerMaxDistance2 { get; private set; }
		public float AICarPlayerTouqueValue2 { get; private set; }
		public float AICarPlayerAngleValue2 { get; private set; }
		public float AICarPlayerMinDistance3 { get; private set; }
		public float AICarPlayerMaxDistance3 { get; private set; }
		public float AICarPlayerTouqueValue3 { get; private set; }
		public float AICarPlayerAngleValue3 { get; private set; }
		public float AICarPlayerMinDistance4 { get; private set; }
		public float AICarPlayerMaxDistance4 { get; private set; }
		public float AICarPlayerTouqueValue4 { get; private set; }
		public float AICarPlayerAngleValue4 { get; private set; }
		public float AICarPlayerMinDistance5 { get; private set; }
		public float AICarPlayerMaxDistance5 { get; private set; }
		public float AICarPlayerTouqueValue5 { get; private set; }
		public float AICarPlayerAngleValue5 { get; private set; }
		public float AICarPlayerMinDistance6 { get; private set; }
		public float AICarPlayerMaxDistance6 { get; private set; }
		public float AICarPlayerTouqueValue6 { get; private set; }
		public float AICarPlayerAngleValue6 { get; private set; }
		public float AICarPlayerMinDistance7 { get; private set; }
		public float AICarPlayerMaxDistance7 { get; private set; }
		public float AICarPlayerTouqueValue7 { get; private set; }
		public float AICarPlayerAngleValue7 { get; private set; }
		public float AICarPlayerMinDistance8 { get; private set; }
		public float AICarPlayerMaxDistance8 { get; private set; }
		public float AICarPlayerTouqueValue8 { get; private set; }
		public float AICarPlayerAngleValue8 { get; private set; }
		public float AICarPlayerMinDistance9 { get; private set; }
		public float AICarPlayerMaxDistance9 { get; private set; }
		public float AICarPlayerTouqueValue9 { get; private set; }
		public float AICarPlayerAngleValue9 { get; private set; }
		public float AICarPlayerMinDistance10 { get; private set; }
		public float AICarPlayerMaxDistance10 { get; private set; }
		public float AICarPlayerTouqueValue10 { get; private set; }
		public float AICarPlayerAngleValue10 { get; private set; }

        /// <summary>
        /// Replaces every property with values from the current row of _query, reading by exact
        /// column name. Renaming a property does not change the column it reads; only editing the
        /// string literal does.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
            	// ID is read as an integer, which matches the Int32 that GetKey1Type reports.
            	ID = _query.GetInteger(@"ID");
	// The only GetString read. Every other column here goes through GetInteger or GetDouble.
	Desc = _query.GetString(@"Desc");
	AIEmblemIn = _query.GetInteger(@"AIEmblemIn");
	AIEmblemOut = _query.GetInteger(@"AIEmblemOut");
	// Casting to eNationType performs no range check. A stored 99 becomes (eNationType)99 even if
	// no member has that value.
	AINation = (eNationType)_query.GetInteger(@"AINation");
	AIName = _query.GetInteger(@"AIName");
	// The column is read as a double and narrowed to float. For example, 1.23456789012 becomes
	// about 1.2345679, and a double too large for float becomes infinity.
	AICarNormalTargetOffset = (float)_query.GetDouble(@"AICarNormalTargetOffset");
	AICarNormalTargetFactor = (float)_query.GetDouble(@"AICarNormalTargetFactor");
	AICarNormalSpeedOffset = (float)_query.GetDouble(@"AICarNormalSpeedOffset");
	AICarNormalSpeedFactor = (float)_query.GetDouble(@"AICarNormalSpeedFactor");
	AICarCornerTargetOffset = (float)_query.GetDouble(@"AICarCornerTargetOffset");
	AICarCornerTargetFactor = (float)_query.GetDouble(@"AICarCornerTargetFactor");
	AICarCornerSpeedOffset = (float)_query.GetDouble(@"AICarCornerSpeedOffset");
	AICarCornerSpeedFactor = (float)_query.GetDouble(@"AICarCornerSpeedFactor");
	// The single-value floats from here through AICarCrashStopFlipTime use the same
	// double-to-float narrowing as the normal and corner values.
	AICarP2PThreshold = (float)_query.GetDouble(@"AICarP2PThreshold");
	AICarProbICD = (float)_query.GetDouble(@"AICarProbICD");
	AICarFrontCrashArea = (float)_query.GetDouble(@"AICarFrontCrashArea");
	AICarCrashAvoidDistance = (float)_query.GetDouble(@"AICarCrashAvoidDistance");
	AICarCrashAvoidSpeedRate = (float)_query.GetDouble(@"AICarCrashAvoidSpeedRate");
	AICarWrongWayFlipTime = (float)_query.GetDouble(@"AICarWrongWayFlipTime");
	AICarCrashStopFlipTime = (float)_query.GetDouble(@"AICarCrashStopFlipTime");
	// Use rates and item group levels are read as integers, with no narrowing.
	AICarDriftUseRate = _query.GetInteger(@"AICarDriftUseRate");
	AICarNitroUseRate = _query.GetInteger(@"AICarNitroUseRate");
	AICarItem1GroupLevel = _query.GetInteger(@"AICarItem1GroupLevel");
	AICarItem2GroupLevel = _query.GetInteger(@"AICarItem2GroupLevel");
	AICarItem3GroupLevel = _query.GetInteger(@"AICarItem3GroupLevel");
	// Group 1 is read in the same four-column order as in the constructor. The remaining groups
	// repeat this pattern with suffixes 2 through 10.
	AICarPlayerMinDistance1 = (float)_query.GetDouble(@"AICarPlayerMinDistance1");
	AICarPlayerMaxDistance1 = (float)_query.GetDouble(@"AICarPlayerMaxDistance1");
	AICarPlayerTouqueValue1 = (float)_query.GetDouble(@"AICarPlayerTouqueValue1");
	AICarPlayerAngleValue1 = (float)_query.GetDouble(@"AICarPlayerAngleValue1");
	AICarPlayerMinDistance2 = (float)_query.GetDouble(@"AICarPlayerMinDistance2");
	AICarPlayerMaxDistance2 = (float)_query.GetDouble(@"AICarPlayerMaxDistance2");
	AICarPlayerTouqueValue2 = (float)_query.GetDouble(@"AICarPlayerTouqueValue2");
	AICarPlayerAngleValue2 = (float)_query.GetDouble(@"AICarPlayerAngleValue2");
	AICarPlayerMinDistance3 = (float)_query.GetDouble(@"AICarPlayerMinDistance3");
	AICarPlayerMaxDistance3 = (float)_query.GetDouble(@"AICarPlayerMaxDistance3");
	AICarPlayerTouqueValue3 = (float)_query.GetDouble(@"AICarPlayerTouqueValue3");
	AICarPlayerAngleValue3 = (float)_query.GetDouble(@"AICarPlayerAngleValue3");
	AICarPlayerMinDistance4 = (float)_query.GetDouble(@"AICarPlayerMinDistance4");
	AICarPlayerMaxDistance4 = (float)_query.GetDouble(@"AICarPlayerMaxDistance4");
	AICarPlayerTouqueValue4 = (float)_query.GetDouble(@"AICarPlayerTouqueValue4");
	AICarPlayerAngleValue4 = (float)_query.GetDouble(@"AICarPlayerAngleValue4");
	AICarPlayerMinDistance5 = (float)_query.GetDouble(@"AICarPlayerMinDistance5");
	AICarPlayerMaxDistance5 = (float)_query.GetDouble(@"AICarPlayerMaxDistance5");
	AICarPlayerTouqueValue5 = (float)_query.GetDouble(@"AICarPlayerTouqueValue5");
	AICarPlayerAngleValue5 = (float)_query.GetDouble(@"AICarPlayerAngleValue5");
	AICarPlayerMinDistance6 = (float)_query.GetDouble(@"AICarPlayerMinDistance6");
	AICarPlayerMaxDistance6 = (float)_query.GetDouble(@"AICarPlayerMaxDistance6");
	AICarPlayerTouqueValue6 = (float)_query.GetDouble(@"AICarPlayerTouqueValue6");
	AICarPlayerAngleValue6 = (float)_query.GetDouble(@"AICarPlayerAngleValue6");
	AICarPlayerMinDistance7 = (float)_query.GetDouble(@"AICarPlayerMinDistance7");
	AICarPlayerMaxDistance7 = (float)_query.GetDouble(@"AICarPlayerMaxDistance7");
	AICarPlayerTouqueValue7 = (float)_query.GetDouble(@"AICarPlayerTouqueValue7");
	AICarPlayerAngleValue7 = (float)_query.GetDouble(@"AICarPlayerAngleValue7");
	AICarPlayerMinDistance8 = (float)_query.GetDouble(@"AICarPlayerMinDistance8");
	AICarPlayerMaxDistance8 = (float)_query.GetDouble(@"AICarPlayerMaxDistance8");
	AICarPlayerTouqueValue8 = (float)_query.GetDouble(@"AICarPlayerTouqueValue8");
	AICarPlayerAngleValue8 = (float)_query.GetDouble(@"AICarPlayerAngleValue8");
	AICarPlayerMinDistance9 = (float)_query.GetDouble(@"AICarPlayerMinDistance9");
	AICarPlayerMaxDistance9 = (float)_query.GetDouble(@"AICarPlayerMaxDistance9");
	AICarPlayerTouqueValue9 = (float)_query.GetDouble(@"AICarPlayerTouqueValue9");
	AICarPlayerAngleValue9 = (float)_query.GetDouble(@"AICarPlayerAngleValue9");
	// Group 10 is the last group. Adding another would need new properties, constructor parameters
	// and reads here.
	AICarPlayerMinDistance10 = (float)_query.GetDouble(@"AICarPlayerMinDistance10");
	AICarPlayerMaxDistance10 = (float)_query.GetDouble(@"AICarPlayerMaxDistance10");
	AICarPlayerTouqueValue10 = (float)_query.GetDouble(@"AICarPlayerTouqueValue10");
	AICarPlayerAngleValue10 = (float)_query.GetDouble(@"AICarPlayerAngleValue10");
        }

        /// <summary>
        /// Static factory that returns an empty record typed as AData, ready to be filled by
        /// OnSetData.
        /// </summary>
        public static AData GetInstance()
        {
            return new RV3_AICarSettingTable();
        }

        /// <summary>
        /// Reports the type of the single key rather than its value.
        /// </summary>
        public override System.Type GetKey1Type()
        {
            // Because ID is an int, this always returns System.Int32 whatever the ID. For example,
            // 0 and 500 both give typeof(int).
            return this.ID.GetType();
        }
    }
}
