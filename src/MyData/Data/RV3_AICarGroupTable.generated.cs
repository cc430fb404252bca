/*
 * Holds one record of AI car group data: an ID, an AICarCount, and thirteen numbered slots, each
 * made of an AICarPartsJoint, an AICarSetting and an AIItemSetting integer. A record is filled in
 * one of two ways. The full constructor takes every value by position. Otherwise GetInstance makes
 * an empty object and OnSetData copies each column of a SQLiteQuery row into the matching property
 * by exact column name. GetKey1Type reports the CLR type of ID, the single key of the record.
 */
namespace MyData.Data
{
    /// <summary>
    /// Derives from ASingleKeyData, and GetInstance returns it as AData, so it can be handled
    /// through those base types. ID is the key field reported by GetKey1Type.
    /// </summary>
    public class RV3_AICarGroupTable : ASingleKeyData
    {
        /// <summary>
        /// Leaves every property at 0. Values are expected to arrive later through OnSetData, which
        /// is the path GetInstance opens.
        /// </summary>
        public RV3_AICarGroupTable() { }
        
        /// <summary>
        /// Takes 41 int arguments: ID, AICarCount, then 13 slots of three values each (13 × 3 = 39,
        /// plus 2). All of them are int, so passing two arguments in swapped order still compiles
        /// and silently stores each value in the wrong property.
        /// </summary>
        public RV3_AICarGroupTable(
            int ID, 
            int AICarCount, 
            int AICarPartsJoint1, 
            int AICarSetting1, 
            int AIItemSetting1, 
            int AICarPartsJoint2, 
            int AICarSetting2, 
            int AIItemSetting2, 
            int AICarPartsJoint3, 
            int AICarSetting3, 
            int AIItemSetting3, 
            int AICarPartsJoint4, 
            int AICarSetting4, 
            int AIItemSetting4, 
            int AICarPartsJoint5, 
            int AICarSetting5, 
            int AIItemSetting5, 
            int AICarPartsJoint6, 
            int AICarSetting6, 
            int AIItemSetting6, 
            int AICarPartsJoint7, 
            int AICarSetting7, 
            int AIItemSetting7, 
            int AICarPartsJoint8, 
            int AICarSetting8, 
            int AIItemSetting8, 
            int AICarPartsJoint9, 
            int AICarSetting9, 
            int AIItemSetting9, 
            int AICarPartsJoint10, 
            int AICarSetting10, 
            int AIItemSetting10, 
            int AICarPartsJoint11, 
            int AICarSetting11, 
            int AIItemSetting11, 
            int AICarPartsJoint12, 
            int AICarSetting12, 
            int AIItemSetting12, 
            int AICarPartsJoint13, 
            int AICarSetting13, 
            int AIItemSetting13
            )
        {
            // Parameters share the property names, so the this. prefix is what routes each value
            // to the property rather than back to the parameter.
            this.ID = ID;
            // AICarCount is stored exactly as passed. Nothing in this class compares it with how
            // many of the thirteen slots hold nonzero values.
            this.AICarCount = AICarCount;
            // Slots are assigned in the same order as the parameter list. Slot 1 takes arguments
            // 3, 4 and 5, and slot n starts at argument 3n.
            this.AICarPartsJoint1 = AICarPartsJoint1;
            this.AICarSetting1 = AICarSetting1;
            this.AIItemSetting1 = AIItemSetting1;
            this.AICarPartsJoint2 = AICarPartsJoint2;
            this.AICarSetting2 = AICarSetting2;
            this.AIItemSetting2 = AIItemSetting2;
            this.AICarPartsJoint3 = AICarPartsJoint3;
            this.AICarSetting3 = AICarSetting3;
            this.AIItemSetting3 = AIItemSetting3;
            this.AICarPartsJoint4 = AICarPartsJoint4;
            this.AICarSetting4 = AICarSetting4;
            this.AIItemSetting4 = AIItemSetting4;
            this.AICarPartsJoint5 = AICarPartsJoint5;
            this.AICarSetting5 = AICarSetting5;
            this.AIItemSetting5 = AIItemSetting5;
            this.AICarPartsJoint6 = AICarPartsJoint6;
            this.AICarSetting6 = AICarSetting6;
            this.AIItemSetting6 = AIItemSetting6;
            this.AICarPartsJoint7 = AICarPartsJoint7;
            this.AICarSetting7 = AICarSetting7;
            this.AIItemSetting7 = AIItemSetting7;
            this.AICarPartsJoint8 = AICarPartsJoint8;
            this.AICarSetting8 = AICarSetting8;
            this.AIItemSetting8 = AIItemSetting8;
            this.AICarPartsJoint9 = AICarPartsJoint9;
            this.AICarSetting9 = AICarSetting9;
            this.AIItemSetting9 = AIItemSetting9;
            this.AICarPartsJoint10 = AICarPartsJoint10;
            this.AICarSetting10 = AICarSetting10;
            this.AIItemSetting10 = AIItemSetting10;
            this.AICarPartsJoint11 = AICarPartsJoint11;
            this.AICarSetting11 = AICarSetting11;
            this.AIItemSetting11 = AIItemSetting11;
            this.AICarPartsJoint12 = AICarPartsJoint12;
            this.AICarSetting12 = AICarSetting12;
            this.AIItemSetting12 = AIItemSetting12;
            // Slot 13 is the last. A fourteenth slot would need a new parameter triple, new
            // properties and new reads in OnSetData.
            this.AICarPartsJoint13 = AICarPartsJoint13;
            this.AICarSetting13 = AICarSetting13;
            this.AIItemSetting13 = AIItemSetting13;
        }
		/// <summary>
		/// Every setter is private, so outside this class the values can only come from the
		/// constructor or OnSetData. After loading, callers can read them but not change them.
		/// </summary>
		public int ID { get; private set; }
		/// <summary>
		/// Read from its own column and kept separate from the slot properties below.
		/// </summary>
		public int AICarCount { get; private set; }
		/// <summary>
		/// The three properties of each slot share the slot number as a suffix, from 1 to 13.
		/// Callers must pick a slot by naming its property, because the shown code offers no
		/// indexed access.
		/// </summary>
		public int AICarPartsJoint1 { get; private set; }
		public int AICarSetting1 { get; private set; }
		public int AIItemSetting1 { get; private set; }
		public int AICarPartsJoint2 { get; private set; }
		public int AICarSetting2 { get; private set; }
		public int AIItemSetting2 { get; private set; }
		public int AICarPartsJoint3 { get; private set; }
		public int AICarSetting3 { get; private set; }
		public int AIItemSetting3 { get; private set; }
		public int AICarPartsJoint4 { get; private set; }
		public int AICarSetting4 { get; private set; }
		public int AIItemSetting4 { get; private set; }
		public int AICarPartsJoint5 { get; private set; }
		public int AICarSetting5 { get; private set; }
		public int AIItemSetting5 { get; private set; }
		public int AICarPartsJoint6 { get; private set; }
		public int AICarSetting6 { get; private set; }
		public int AIItemSetting6 { get; private set; }
		public int AICarPartsJoint7 { get; private set; }
		public int AICarSetting7 { get; private set; }
		public int AIItemSetting7 { get; private set; }
		public int AICarPartsJoint8 { get; private set; }
		public int AICarSetting8 { get; private set; }
		public int AIItemSetting8 { get; private set; }
		public int AICarPartsJoint9 { get; private set; }
		public int AICarSetting9 { get; private set; }
		public int AIItemSetting9 { get; private set; }
		public int AICarPartsJoint10 { get; private set; }
		public int AICarSetting10 { get; private set; }
		public int AIItemSetting10 { get; private set; }
		public int AICarPartsJoint11 { get; private set; }
		public int AICarSetting11 { get; private set; }
		public int AIItemSetting11 { get; private set; }
		public int AICarPartsJoint12 { get; private set; }
		public int AICarSetting12 { get; private set; }
		public int AIItemSetting12 { get; private set; }
		public int AICarPartsJoint13 { get; private set; }
		public int AICarSetting13 { get; private set; }
		public int AIItemSetting13 { get; private set; }

        /// <summary>
        /// Overwrites every property from the current row of _query. Each string literal has to
        /// match a column name exactly, so renaming a property does not change which column it
        /// reads.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
            	// ID is read first, like the other columns, with GetInteger. A non-integer ID
            	// column would need a different read here and a matching change to GetKey1Type.
            	ID = _query.GetInteger(@"ID");
	// Each GetInteger call fetches one named column. Column order in the table does not matter,
	// only the names.
	AICarCount = _query.GetInteger(@"AICarCount");
	// The reads follow the constructor's parameter order: joint, car setting, item setting for
	// each slot from 1 to 13.
	AICarPartsJoint1 = _query.GetInteger(@"AICarPartsJoint1");
	AICarSetting1 = _query.GetInteger(@"AICarSetting1");
	AIItemSetting1 = _query.GetInteger(@"AIItemSetting1");
	AICarPartsJoint2 = _query.GetInteger(@"AICarPartsJoint2");
	AICarSetting2 = _query.GetInteger(@"AICarSetting2");
	AIItemSetting2 = _query.GetInteger(@"AIItemSetting2");
	AICarPartsJoint3 = _query.GetInteger(@"AICarPartsJoint3");
	AICarSetting3 = _query.GetInteger(@"AICarSetting3");
	AIItemSetting3 = _query.GetInteger(@"AIItemSetting3");
	AICarPartsJoint4 = _query.GetInteger(@"AICarPartsJoint4");
	AICarSetting4 = _query.GetInteger(@"AICarSetting4");
	AIItemSetting4 = _query.GetInteger(@"AIItemSetting4");
	AICarPartsJoint5 = _query.GetInteger(@"AICarPartsJoint5");
	AICarSetting5 = _query.GetInteger(@"AICarSetting5");
	AIItemSetting5 = _query.GetInteger(@"AIItemSetting5");
	AICarPartsJoint6 = _query.GetInteger(@"AICarPartsJoint6");
	AICarSetting6 = _query.GetInteger(@"AICarSetting6");
	AIItemSetting6 = _query.GetInteger(@"AIItemSetting6");
	AICarPartsJoint7 = _query.GetInteger(@"AICarPartsJoint7");
	AICarSetting7 = _query.GetInteger(@"AICarSetting7");
	AIItemSetting7 = _query.GetInteger(@"AIItemSetting7");
	AICarPartsJoint8 = _query.GetInteger(@"AICarPartsJoint8");
	AICarSetting8 = _query.GetInteger(@"AICarSetting8");
	AIItemSetting8 = _query.GetInteger(@"AIItemSetting8");
	AICarPartsJoint9 = _query.GetInteger(@"AICarPartsJoint9");
	AICarSetting9 = _query.GetInteger(@"AICarSetting9");
	AIItemSetting9 = _query.GetInteger(@"AIItemSetting9");
	AICarPartsJoint10 = _query.GetInteger(@"AICarPartsJoint10");
	AICarSetting10 = _query.GetInteger(@"AICarSetting10");
	AIItemSetting10 = _query.GetInteger(@"AIItemSetting10");
	AICarPartsJoint11 = _query.GetInteger(@"AICarPartsJoint11");
	AICarSetting11 = _query.GetInteger(@"AICarSetting11");
	AIItemSetting11 = _query.GetInteger(@"AIItemSetting11");
	AICarPartsJoint12 = _query.GetInteger(@"AICarPartsJoint12");
	AICarSetting12 = _query.GetInteger(@"AICarSetting12");
	AIItemSetting12 = _query.GetInteger(@"AIItemSetting12");
	// The final triple fills slot 13. If any column is renamed in the data source, its literal
	// here must change with it.
	AICarPartsJoint13 = _query.GetInteger(@"AICarPartsJoint13");
	AICarSetting13 = _query.GetInteger(@"AICarSetting13");
	AIItemSetting13 = _query.GetInteger(@"AIItemSetting13");
        }

        /// <summary>
        /// Static factory that returns an empty record typed as AData. Callers then fill it through
        /// OnSetData.
        /// </summary>
        public static AData GetInstance()
        {
            return new RV3_AICarGroupTable();
        }

        /// <summary>
        /// Reports the type of the key rather than its value.
        /// </summary>
        public override System.Type GetKey1Type()
        {
            // ID is an int, so this boxes the value and always returns System.Int32. For ID 7 or
            // ID 0 alike, the result is typeof(int).
            return this.ID.GetType();
        }
    }
}
