using System;

namespace MyData.Data
{
    /// <summary>
    /// One nitro charge time row; rows are used in table order.
    /// </summary>
    public class RV3_NitroChargeTimeTable : ASingleKeyData
    {
        public RV3_NitroChargeTimeTable()
        {}

        public int ID { get; private set; }

        protected override void OnSetData(SQLiteQuery _query)
        {
            this.ID = _query.GetInteger("ID");
        }

        public static AData GetInstance()
        {
            return new RV3_NitroChargeTimeTable();
        }

        public override Type GetKey1Type()
        {
            return ID.GetType();
        }
    }
}
