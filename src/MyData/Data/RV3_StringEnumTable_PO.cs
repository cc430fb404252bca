/*
 * Holds one row pairing a string ID with a Desc string, read by column name in OnSetData or set by
 * the constructor.
 */
using System;
using System.Text;

namespace MyData.Data
{
    public class RV3_StringEnumTable_PO : ASingleKeyData
    {
        public RV3_StringEnumTable_PO()
        {}

        public RV3_StringEnumTable_PO(string ID, string Desc)
        {
            this.ID = ID;
            this.Desc = Desc;
        }

        public string ID { get; private set; }
        public string Desc { get; private set; }

        protected override void OnSetData(SQLiteQuery _query)
        {
            this.ID = _query.GetString("ID");
            this.Desc = _query.GetString("Desc");
        }

        public static AData GetInstance()
        {
            return new RV3_StringEnumTable_PO();
        }

        /// <summary>
        /// Calls GetType on the string ID, so ID must be non-null first; on a blank instance it
        /// throws NullReferenceException.
        /// </summary>
        public override Type GetKey1Type()
        {
            return ID.GetType();
        }
    }
}
