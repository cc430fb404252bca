/*
 * Holds one row of an ID, a ControlPrefab string, an InGameUse int and ten ControlColor strings.
 * The constructor sets them by position, while OnSetData reads each by column name, and
 * GetInstance supplies the empty instance that OnSetData fills. All setters are private, and
 * GetKey1Type reports int as the key type.
 */
using System;
using UnityEngine;

namespace MyData.Data
{
    /// <summary>
    /// RV3_CarControlPaint
    /// </summary>
    public class RV3_CarControlPaintTable : ASingleKeyData
    {
        public RV3_CarControlPaintTable()
            : base()
        {
        }
        /// <summary>
        /// Ten ControlColor strings follow ControlPrefab, so eleven string parameters sit side by
        /// side and any two of them can be swapped at a call site without a compile error.
        /// </summary>
        public RV3_CarControlPaintTable(int ID, string ControlPrefab, int InGameUse, string ControlColor1, string ControlColor2, string ControlColor3, string ControlColor4, string ControlColor5, string ControlColor6, string ControlColor7, string ControlColor8, string ControlColor9, string ControlColor10)
            : base()
        {
            this.ID = ID;
            this.ControlPrefab = ControlPrefab;
            this.InGameUse = InGameUse;
            this.ControlColor1 = ControlColor1;
            this.ControlColor2 = ControlColor2;
            this.ControlColor3 = ControlColor3;
            this.ControlColor4 = ControlColor4;
            this.ControlColor5 = ControlColor5;
            this.ControlColor6 = ControlColor6;
            this.ControlColor7 = ControlColor7;
            this.ControlColor8 = ControlColor8;
            this.ControlColor9 = ControlColor9;
            this.ControlColor10 = ControlColor10;
        }

        ///<summary>  
        ///ID
        ///</summary> 
        public int ID { get; private set; }

        public string ControlPrefab { get; private set; }

        /// <summary>
        /// InGameUse is kept as the raw int from its column; this class does not turn it into a
        /// flag, so the code that reads it decides what its values mean.
        /// </summary>
        public int InGameUse { get; private set; }

        /// <summary>
        /// ControlColor1 to ControlColor10 are separate string properties rather than a list. Code
        /// that walks them has to name each one, and adding an eleventh needs a new property, a
        /// constructor parameter, an assignment and an OnSetData line.
        /// </summary>
        public string ControlColor1 { get; private set; }

        public string ControlColor2 { get; private set; }

        public string ControlColor3 { get; private set; }

        public string ControlColor4 { get; private set; }

        public string ControlColor5 { get; private set; }

        public string ControlColor6 { get; private set; }

        public string ControlColor7 { get; private set; }

        public string ControlColor8 { get; private set; }

        public string ControlColor9 { get; private set; }

        public string ControlColor10 { get; private set; }

        /// <summary>
        /// Call when set data
        /// </summary>
        /// <param name="_query"></param>
        protected override void OnSetData(SQLiteQuery _query)
        {
            ID = _query.GetInteger("ID");
            // Lookups are by column name, so these lines can run in any order, but each string
            // must match its column exactly.
            ControlPrefab = _query.GetString("ControlPrefab");
            InGameUse = _query.GetInteger("InGameUse");
            ControlColor1 = _query.GetString("ControlColor1");
            ControlColor2 = _query.GetString("ControlColor2");
            ControlColor3 = _query.GetString("ControlColor3");
            ControlColor4 = _query.GetString("ControlColor4");
            ControlColor5 = _query.GetString("ControlColor5");
            ControlColor6 = _query.GetString("ControlColor6");
            ControlColor7 = _query.GetString("ControlColor7");
            ControlColor8 = _query.GetString("ControlColor8");
            ControlColor9 = _query.GetString("ControlColor9");
            ControlColor10 = _query.GetString("ControlColor10");
        }

        /// <summary>
        /// Get instance
        /// </summary>
        /// <returns></returns>
        public static AData GetInstance()
        {
            return new RV3_CarControlPaintTable();
        }

        /// <summary>
        /// Get key 1 type
        /// </summary>
        /// <returns></returns>
        public override Type GetKey1Type()
        {
            // Always typeof(int), since ID is declared int.
            return ID.GetType();
        }
    }
}
