/*
 * Holds one tip row: an ID, a Desc, a display type, a string ID and a display rate. Values are
 * read by column name in OnSetData or passed to the constructor, and the private setters keep
 * every write inside the class.
 */
using System;
using System.Text;

namespace MyData.Data
{
    public class RV3_TipTable : ASingleKeyData
    {
        public RV3_TipTable()
        {}

        public RV3_TipTable(
            int ID,
            string Desc,
            eTipDisplayType TipDisplayType,
            int TipStringID,
            int TipDisplayRate
        )
        {
            this.ID = ID;
            this.Desc = Desc;
            this.TipDisplayType = TipDisplayType;
            this.TipStringID = TipStringID;
            this.TipDisplayRate = TipDisplayRate;
        }

        public int ID { get; private set; }
        public string Desc { get; private set; }
        public eTipDisplayType TipDisplayType { get; private set; }
        public int TipStringID { get; private set; }
        public int TipDisplayRate { get; private set; }

        /// <summary>
        /// TipDisplayType is stored as an integer and cast to eTipDisplayType without a range
        /// check, so a value outside the enum's declared members is kept unchanged.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
            this.ID = _query.GetInteger("ID");
            this.Desc = _query.GetString("Desc");
            this.TipDisplayType = (eTipDisplayType)_query.GetInteger("TipDisplayType");
            this.TipStringID = _query.GetInteger("TipStringID");
            this.TipDisplayRate = _query.GetInteger("TipDisplayRate");
        }

        public static AData GetInstance()
        {
            return new RV3_TipTable();
        }

        /// <summary>
        /// Returns typeof(int) since ID is an int, even before any data is set.
        /// </summary>
        public override Type GetKey1Type()
        {
            return ID.GetType();
        }
    }
}
