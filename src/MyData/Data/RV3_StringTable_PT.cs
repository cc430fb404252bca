/*
 * Holds one row pairing an integer ID with its Desc string, read by column name in OnSetData or
 * set by the constructor.
 */
using System;
using System.Text;

namespace MyData.Data
{
    public class RV3_StringTable_PT : ASingleKeyData
    {
        public RV3_StringTable_PT()
        {}

        public RV3_StringTable_PT(int ID, string Desc)
        {
            this.ID = ID;
            this.Desc = Desc;
        }

        public int ID { get; private set; }
        public string Desc { get; private set; }

        protected override void OnSetData(SQLiteQuery _query)
        {
            this.ID = _query.GetInteger("ID");
            this.Desc = _query.GetString("Desc");
        }

        public static AData GetInstance()
        {
            return new RV3_StringTable_PT();
        }

        /// <summary>
        /// ID is an int, so this yields typeof(int) even on a blank instance whose ID is still 0.
        /// </summary>
        public override Type GetKey1Type()
        {
            return ID.GetType();
        }
    }
}
