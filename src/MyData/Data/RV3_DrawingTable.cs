using System;

namespace MyData.Data
{
    /// <summary>
    /// One kind of drawing, with its free draws: minutes between them and a daily count.
    /// </summary>
    public class RV3_DrawingTable : ASingleKeyData
    {
        public RV3_DrawingTable()
        {}

        public int ID { get; private set; }
        public int FreeDrawingTime { get; private set; }
        public int FreeDrawingDailyCount { get; private set; }

        protected override void OnSetData(SQLiteQuery _query)
        {
            this.ID = _query.GetInteger("ID");
            this.FreeDrawingTime = _query.GetInteger("FreeDrawingTime");
            this.FreeDrawingDailyCount = _query.GetInteger("FreeDrawingDailyCount");
        }

        public static AData GetInstance()
        {
            return new RV3_DrawingTable();
        }

        public override Type GetKey1Type()
        {
            return ID.GetType();
        }
    }
}
