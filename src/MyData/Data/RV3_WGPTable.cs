/*
 * Holds one grand prix row: OnSetData fills ID and TrackStringID, then the base SetData reads the
 * first column as the key.
 */
using System;

namespace MyData.Data
{
    /// <summary>
    /// One grand prix, with the string ID of its track name.
    /// </summary>
    public class RV3_WGPTable : ASingleKeyData
    {
        public RV3_WGPTable()
        {}

        public int ID { get; private set; }
        public int TrackStringID { get; private set; }

        protected override void OnSetData(SQLiteQuery _query)
        {
            this.ID = _query.GetInteger("ID");
            this.TrackStringID = _query.GetInteger("TrackStringID");
        }

        public static AData GetInstance()
        {
            return new RV3_WGPTable();
        }

        public override Type GetKey1Type()
        {
            // This is always int, so ReadKey uses GetInteger for the key.
            return ID.GetType();
        }
    }
}
