/*
 * Row type for campaign stages: OnSetData reads ID and TrackDifficulty, and the row is keyed by
 * its int ID.
 */
using System;

namespace MyData.Data
{
    /// <summary>
    /// One campaign stage, keyed by its stage ID.
    /// </summary>
    public class RV3_CampaignModeTable : ASingleKeyData
    {
        public RV3_CampaignModeTable()
        {}

        public int ID { get; private set; }
        public float TrackDifficulty { get; private set; }

        protected override void OnSetData(SQLiteQuery _query)
        {
            this.ID = _query.GetInteger("ID");
            // The column is read as a double and narrowed to float.
            this.TrackDifficulty = (float)_query.GetDouble("TrackDifficulty");
        }

        /// <summary>
        /// Builds an empty row; DataManager creates its rows with new T() instead.
        /// </summary>
        public static AData GetInstance()
        {
            return new RV3_CampaignModeTable();
        }

        public override Type GetKey1Type()
        {
            // ID.GetType() is int, so AData reads the first column as an integer key.
            return ID.GetType();
        }
    }
}
