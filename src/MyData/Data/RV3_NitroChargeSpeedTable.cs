using System;

namespace MyData.Data
{
    /// <summary>
    /// One nitro charge speed row; rows are used in table order.
    /// </summary>
    public class RV3_NitroChargeSpeedTable : ASingleKeyData
    {
        public RV3_NitroChargeSpeedTable()
        {}

        public int ID { get; private set; }

        protected override void OnSetData(SQLiteQuery _query)
        {
            this.ID = _query.GetInteger("ID");
        }

        public static AData GetInstance()
        {
            return new RV3_NitroChargeSpeedTable();
        }

        public override Type GetKey1Type()
        {
            return ID.GetType();
        }
    }
}
