/*
 * Row type for game modes: it reads ID and the ticket type the mode spends, and is keyed by its
 * int ID.
 */
using System;

namespace MyData.Data
{
    /// <summary>
    /// One game mode, with the ticket type it spends.
    /// </summary>
    public class RV3_ModeTable : ASingleKeyData
    {
        public RV3_ModeTable()
        {}

        public int ID { get; private set; }
        public eTicketType ERType { get; private set; }

        protected override void OnSetData(SQLiteQuery _query)
        {
            this.ID = _query.GetInteger("ID");
            // The stored integer is cast with no range check, so an unlisted value stays as an
            // unnamed eTicketType.
            this.ERType = (eTicketType)_query.GetInteger("ERType");
        }

        public static AData GetInstance()
        {
            return new RV3_ModeTable();
        }

        public override Type GetKey1Type()
        {
            // An int type, so the key is read as an integer from the first column.
            return ID.GetType();
        }
    }
}
