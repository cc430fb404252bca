/*
 * Holds one level-up row with an ID, a Level, two experience figures, a reward type and value, and
 * several unlock and battery figures. Values come from the constructor or from OnSetData reading
 * each column by name. The private setters keep every write inside the class, so other code can
 * only read a loaded row.
 */
using System;
using System.Text;

namespace MyData.Data
{
    public class RV3_UserLevelUpTable : ASingleKeyData
    {
        public RV3_UserLevelUpTable()
        {}

        /// <summary>
        /// Copies all twelve arguments without checks; nothing here compares NextEXP, TotalEXP or
        /// Level against each other.
        /// </summary>
        public RV3_UserLevelUpTable(
            int ID,
            string Desc,
            int Level,
            int NextEXP,
            int TotalEXP,
            eRewardType RewardType,
            int RewardValue,
            int OpenChapter,
            eOpenSystemType OpenSystem,
            int OpenQuest,
            int AddBattery,
            int ClearOpenQuest
        )
        {
            this.ID = ID;
            this.Desc = Desc;
            this.Level = Level;
            this.NextEXP = NextEXP;
            this.TotalEXP = TotalEXP;
            this.RewardType = RewardType;
            this.RewardValue = RewardValue;
            this.OpenChapter = OpenChapter;
            this.OpenSystem = OpenSystem;
            this.OpenQuest = OpenQuest;
            this.AddBattery = AddBattery;
            this.ClearOpenQuest = ClearOpenQuest;
        }

        public int ID { get; private set; }
        public string Desc { get; private set; }
        public int Level { get; private set; }
        public int NextEXP { get; private set; }
        public int TotalEXP { get; private set; }
        public eRewardType RewardType { get; private set; }
        public int RewardValue { get; private set; }
        public int OpenChapter { get; private set; }
        public eOpenSystemType OpenSystem { get; private set; }
        public int OpenQuest { get; private set; }
        public int AddBattery { get; private set; }
        public int ClearOpenQuest { get; private set; }

        /// <summary>
        /// RewardType and OpenSystem are cast from integer columns without a range check, so an
        /// unknown number stays as is. The other ten columns are read as plain ints or, for Desc,
        /// as a string.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
            this.ID = _query.GetInteger("ID");
            this.Desc = _query.GetString("Desc");
            this.Level = _query.GetInteger("Level");
            this.NextEXP = _query.GetInteger("NextEXP");
            this.TotalEXP = _query.GetInteger("TotalEXP");
            this.RewardType = (eRewardType)_query.GetInteger("RewardType");
            this.RewardValue = _query.GetInteger("RewardValue");
            this.OpenChapter = _query.GetInteger("OpenChapter");
            this.OpenSystem = (eOpenSystemType)_query.GetInteger("OpenSystem");
            this.OpenQuest = _query.GetInteger("OpenQuest");
            this.AddBattery = _query.GetInteger("AddBattery");
            this.ClearOpenQuest = _query.GetInteger("ClearOpenQuest");
        }

        /// <summary>
        /// Returns a blank row typed as AData, with its ints at 0 and Desc null until it is filled.
        /// </summary>
        public static AData GetInstance()
        {
            return new RV3_UserLevelUpTable();
        }

        /// <summary>
        /// Returns typeof(int) because ID is an int, whatever its value.
        /// </summary>
        public override Type GetKey1Type()
        {
            return ID.GetType();
        }
    }
}
