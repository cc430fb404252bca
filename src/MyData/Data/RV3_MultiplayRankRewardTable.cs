/*
 * Row type holding only an ID and keyed by it; GetRV3_MultiplayRankRewardTables returns the whole
 * table in row order.
 */
using System;

namespace MyData.Data
{
    /// <summary>
    /// One multiplay season reward row.
    /// </summary>
    public class RV3_MultiplayRankRewardTable : ASingleKeyData
    {
        public RV3_MultiplayRankRewardTable()
        {}

        public int ID { get; private set; }

        protected override void OnSetData(SQLiteQuery _query)
        {
            this.ID = _query.GetInteger("ID");
        }

        public static AData GetInstance()
        {
            return new RV3_MultiplayRankRewardTable();
        }

        public override Type GetKey1Type()
        {
            // An int type, so the key is read as an integer from the first column.
            return ID.GetType();
        }
    }
}
