/*
 * Holds one row of an ID and four integer BodyColor values. They are set by position through the
 * constructor or read by column name in OnSetData, and GetInstance gives the empty instance that
 * OnSetData fills.
 */
using System;
using UnityEngine;

namespace MyData.Data
{
    /// <summary>
    /// RV3_CarBodyPaint
    /// </summary>
    public class RV3_CarBodyPaintTable : ASingleKeyData
    {
        public RV3_CarBodyPaintTable()
            : base()
        {
        }
        /// <summary>
        /// All five parameters are int, so passing the BodyColor values in the wrong order compiles
        /// and stores them in the wrong properties.
        /// </summary>
        public RV3_CarBodyPaintTable(int ID, int BodyColor1, int BodyColor2, int BodyColor3, int BodyColor4)
            : base()
        {
            this.ID = ID;
            this.BodyColor1 = BodyColor1;
            this.BodyColor2 = BodyColor2;
            this.BodyColor3 = BodyColor3;
            this.BodyColor4 = BodyColor4;
        }

        ///<summary>  
        ///ID
        ///</summary> 
        public int ID { get; private set; }

        /// <summary>
        /// The four BodyColor values are plain ints with no range check here; 0 is also what an
        /// instance holds before OnSetData runs.
        /// </summary>
        public int BodyColor1 { get; private set; }

        public int BodyColor2 { get; private set; }

        public int BodyColor3 { get; private set; }

        public int BodyColor4 { get; private set; }

        /// <summary>
        /// Call when set data
        /// </summary>
        /// <param name="_query"></param>
        protected override void OnSetData(SQLiteQuery _query)
        {
            ID = _query.GetInteger("ID");
            BodyColor1 = _query.GetInteger("BodyColor1");
            BodyColor2 = _query.GetInteger("BodyColor2");
            BodyColor3 = _query.GetInteger("BodyColor3");
            BodyColor4 = _query.GetInteger("BodyColor4");
        }

        /// <summary>
        /// Get instance
        /// </summary>
        /// <returns></returns>
        public static AData GetInstance()
        {
            return new RV3_CarBodyPaintTable();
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
