/*
 * Holds one line of a tutorial scenario, keyed by the pair ScenarioID and TalkID rather than by a
 * single ID. Rows come from the constructor or from OnSetData, which reads each column by name.
 */
using System;
using System.Text;

namespace MyData.Data
{
    public class RV3_TutorialScenarioTable_KR : ADoubleKeyData
    {
        public RV3_TutorialScenarioTable_KR()
        {}

        public RV3_TutorialScenarioTable_KR(
            int ScenarioID,
            int TalkID,
            eTalkPosition TalkPosition,
            eCharName CharName,
            int NickName,
            string Talk
        )
        {
            this.ScenarioID = ScenarioID;
            this.TalkID = TalkID;
            this.TalkPosition = TalkPosition;
            this.CharName = CharName;
            this.NickName = NickName;
            this.Talk = Talk;
        }

        public int ScenarioID { get; private set; }
        public int TalkID { get; private set; }
        public eTalkPosition TalkPosition { get; private set; }
        public eCharName CharName { get; private set; }
        public int NickName { get; private set; }
        public string Talk { get; private set; }

        /// <summary>
        /// TalkPosition and CharName are cast from integers with no range check, so a number
        /// outside either enum's members stays as is; NickName stays a plain int.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
            this.ScenarioID = _query.GetInteger("ScenarioID");
            this.TalkID = _query.GetInteger("TalkID");
            this.TalkPosition = (eTalkPosition)_query.GetInteger("TalkPosition");
            this.CharName = (eCharName)_query.GetInteger("CharName");
            this.NickName = _query.GetInteger("NickName");
            this.Talk = _query.GetString("Talk");
        }

        public static AData GetInstance()
        {
            return new RV3_TutorialScenarioTable_KR();
        }

        /// <summary>
        /// ScenarioID is the first key; as an int it gives typeof(int) even while it is still 0.
        /// </summary>
        public override Type GetKey1Type()
        {
            return ScenarioID.GetType();
        }

        /// <summary>
        /// TalkID is the second key and likewise always gives typeof(int).
        /// </summary>
        public override Type GetKey2Type()
        {
            return TalkID.GetType();
        }
    }
}
