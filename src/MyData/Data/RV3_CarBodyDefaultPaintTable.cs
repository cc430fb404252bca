/*
 * Holds one row pairing an integer ID with a DefalutBodyColor string. It is filled either through
 * the two-argument constructor or by OnSetData after GetInstance returns an empty instance.
 */
using System;
using UnityEngine;

namespace MyData.Data
{
    /// <summary>
    /// RV3_CarBodyDefaultPaint
    /// </summary>
    public class RV3_CarBodyDefaultPaintTable : ASingleKeyData
    {
        public RV3_CarBodyDefaultPaintTable()
            : base()
        {
        }
        public RV3_CarBodyDefaultPaintTable(int ID, string DefalutBodyColor)
            : base()
        {
            this.ID = ID;
            this.DefalutBodyColor = DefalutBodyColor;
        }

        ///<summary>  
        ///ID
        ///</summary> 
        public int ID { get; private set; }

        /// <summary>
        /// Kept exactly as the string read from its column; nothing in this class parses it or
        /// checks its format.
        /// </summary>
        public string DefalutBodyColor { get; private set; }

        /// <summary>
        /// Call when set data
        /// </summary>
        /// <param name="_query"></param>
        protected override void OnSetData(SQLiteQuery _query)
        {
            // Both values are looked up by column name, so the strings must match the table's
            // column names exactly.
            ID = _query.GetInteger("ID");
            DefalutBodyColor = _query.GetString("DefalutBodyColor");
        }

        /// <summary>
        /// Get instance
        /// </summary>
        /// <returns></returns>
        public static AData GetInstance()
        {
            return new RV3_CarBodyDefaultPaintTable();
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
