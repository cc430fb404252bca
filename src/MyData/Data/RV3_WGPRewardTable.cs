/*
 * Row type for grand prix rewards: it reads the ID, the car rank and the race day type, and is
 * keyed by the int ID.
 */
using System;

namespace MyData.Data
{
    /// <summary>
    /// One grand prix reward row, for a car rank and a race day type.
    /// </summary>
    public class RV3_WGPRewardTable : ASingleKeyData
    {
        public RV3_WGPRewardTable()
        {}

        public int ID { get; private set; }
        public eCarRankType RankType { get; private set; }
        public eRaceDayType RaceDayType { get; private set; }

        protected override void OnSetData(SQLiteQuery _query)
        {
            this.ID = _query.GetInteger("ID");
            // The integer maps to a rank from D = 0 to A = 3; it is cast with no range check.
            this.RankType = (eCarRankType)_query.GetInteger("RankType");
            // Daily is 0 and Weekly is 1.
            this.RaceDayType = (eRaceDayType)_query.GetInteger("RaceDayType");
        }

        public static AData GetInstance()
        {
            return new RV3_WGPRewardTable();
        }

        public override Type GetKey1Type()
        {
            // An int type, so the key is read as an integer from the first column.
            return ID.GetType();
        }
    }
}
