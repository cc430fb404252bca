/*
 * Holds one row describing a car body: grades, physics floats, drive and maker enums, decal, paint
 * and kit numbers, prefab and icon strings, and six Scr floats. Values enter either through the
 * 32-parameter constructor or through OnSetData, which reads each value by column name. OnSetData
 * narrows doubles to float and casts integers to the eBodyType, eCarDriveType and eCarMakerType
 * enums. Setters are private, so only those two paths change a row, and GetKey1Type reports int as
 * the key type.
 */
using System;
using UnityEngine;

namespace MyData.Data
{
    /// <summary>
    /// RV3_CarBody
    /// </summary>
    public class RV3_CarBodyTable : ASingleKeyData
    {
        /// <summary>
        /// Leaves the numbers at 0, the strings null and each enum at its zero value until
        /// OnSetData runs.
        /// </summary>
        public RV3_CarBodyTable()
            : base()
        {
        }
        /// <summary>
        /// Parameters are positional, so neighbours of the same type, such as the many int IDs or
        /// the two eCarDriveType values, can be swapped at a call site without a compile error.
        /// </summary>
        public RV3_CarBodyTable(int ID, eBodyType BodyType, int BodyStartGrade, int BodyEndGrade, int CarGrade, int CarJointID, int CarBodyName, string CarBodyIcon, float DownForce, float Mass, eCarDriveType CarDriveType, int DecalOption1, int DecalOption2, int DecalGroup, int PaintID, int DecalID, string WheelPrefab, string BoosterPrefab, float BodyHeight, float BodySize, int CarKitID, int CarKitValue, eCarDriveType UIDriveType, eCarMakerType UICarMaker, int CarValue, float ScrPosX, float ScrPosY, float ScrPosZ, float ScrRotX, float ScrRotY, float ScrRotZ, float MassOffSet)
            : base()
        {
            this.ID = ID;
            this.BodyType = BodyType;
            this.BodyStartGrade = BodyStartGrade;
            this.BodyEndGrade = BodyEndGrade;
            this.CarGrade = CarGrade;
            this.CarJointID = CarJointID;
            this.CarBodyName = CarBodyName;
            this.CarBodyIcon = CarBodyIcon;
            this.DownForce = DownForce;
            this.Mass = Mass;
            this.CarDriveType = CarDriveType;
            this.DecalOption1 = DecalOption1;
            this.DecalOption2 = DecalOption2;
            this.DecalGroup = DecalGroup;
            this.PaintID = PaintID;
            this.DecalID = DecalID;
            this.WheelPrefab = WheelPrefab;
            this.BoosterPrefab = BoosterPrefab;
            this.BodyHeight = BodyHeight;
            this.BodySize = BodySize;
            this.CarKitID = CarKitID;
            this.CarKitValue = CarKitValue;
            this.UIDriveType = UIDriveType;
            this.UICarMaker = UICarMaker;
            this.CarValue = CarValue;
            this.ScrPosX = ScrPosX;
            this.ScrPosY = ScrPosY;
            this.ScrPosZ = ScrPosZ;
            this.ScrRotX = ScrRotX;
            this.ScrRotY = ScrRotY;
            this.ScrRotZ = ScrRotZ;
            this.MassOffSet = MassOffSet;
        }

        ///<summary>  
        ///ID
        ///</summary> 
        public int ID { get; private set; }

        public eBodyType BodyType { get; private set; }

        /// <summary>
        /// Start and end grade are stored independently; nothing here requires BodyStartGrade to be
        /// at most BodyEndGrade.
        /// </summary>
        public int BodyStartGrade { get; private set; }

        public int BodyEndGrade { get; private set; }

        public int CarGrade { get; private set; }

        public int CarJointID { get; private set; }

        /// <summary>
        /// CarBodyName is an int, not text, and is read with GetInteger.
        /// </summary>
        public int CarBodyName { get; private set; }

        public string CarBodyIcon { get; private set; }

        public float DownForce { get; private set; }

        public float Mass { get; private set; }

        /// <summary>
        /// CarDriveType and UIDriveType share the eCarDriveType type but come from separate
        /// columns, so a row can hold different values in each.
        /// </summary>
        public eCarDriveType CarDriveType { get; private set; }

        public int DecalOption1 { get; private set; }

        public int DecalOption2 { get; private set; }

        public int DecalGroup { get; private set; }

        public int PaintID { get; private set; }

        public int DecalID { get; private set; }

        public string WheelPrefab { get; private set; }

        public string BoosterPrefab { get; private set; }

        public float BodyHeight { get; private set; }

        public float BodySize { get; private set; }

        public int CarKitID { get; private set; }

        public int CarKitValue { get; private set; }

        public eCarDriveType UIDriveType { get; private set; }

        public eCarMakerType UICarMaker { get; private set; }

        public int CarValue { get; private set; }

        /// <summary>
        /// ScrPosX to ScrRotZ are six independent floats; nothing here combines them into a vector
        /// or a rotation.
        /// </summary>
        public float ScrPosX { get; private set; }

        public float ScrPosY { get; private set; }

        public float ScrPosZ { get; private set; }

        public float ScrRotX { get; private set; }

        public float ScrRotY { get; private set; }

        public float ScrRotZ { get; private set; }

        public float MassOffSet { get; private set; }

        /// <summary>
        /// Call when set data
        /// </summary>
        /// <param name="_query"></param>
        protected override void OnSetData(SQLiteQuery _query)
        {
            ID = _query.GetInteger("ID");
            // Casting an int to an enum does not check it: a stored 99 becomes eBodyType 99 even
            // if no member has that value, and the same holds for the three other enum reads
            // below.
            BodyType = (eBodyType)_query.GetInteger("BodyType");
            BodyStartGrade = _query.GetInteger("BodyStartGrade");
            BodyEndGrade = _query.GetInteger("BodyEndGrade");
            CarGrade = _query.GetInteger("CarGrade");
            CarJointID = _query.GetInteger("CarJointID");
            CarBodyName = _query.GetInteger("CarBodyName");
            CarBodyIcon = _query.GetString("CarBodyIcon");
            // Physics values are read as double and narrowed to float, so a Mass of 1234.567, for
            // example, is stored as about 1234.5670166.
            DownForce = (float)_query.GetDouble("DownForce");
            Mass = (float)_query.GetDouble("Mass");
            CarDriveType = (eCarDriveType)_query.GetInteger("CarDriveType");
            DecalOption1 = _query.GetInteger("DecalOption1");
            DecalOption2 = _query.GetInteger("DecalOption2");
            DecalGroup = _query.GetInteger("DecalGroup");
            PaintID = _query.GetInteger("PaintID");
            DecalID = _query.GetInteger("DecalID");
            // The prefab and icon strings are kept as read; nothing here resolves or checks them.
            WheelPrefab = _query.GetString("WheelPrefab");
            BoosterPrefab = _query.GetString("BoosterPrefab");
            BodyHeight = (float)_query.GetDouble("BodyHeight");
            BodySize = (float)_query.GetDouble("BodySize");
            CarKitID = _query.GetInteger("CarKitID");
            CarKitValue = _query.GetInteger("CarKitValue");
            UIDriveType = (eCarDriveType)_query.GetInteger("UIDriveType");
            UICarMaker = (eCarMakerType)_query.GetInteger("UICarMaker");
            CarValue = _query.GetInteger("CarValue");
            ScrPosX = (float)_query.GetDouble("ScrPosX");
            ScrPosY = (float)_query.GetDouble("ScrPosY");
            ScrPosZ = (float)_query.GetDouble("ScrPosZ");
            ScrRotX = (float)_query.GetDouble("ScrRotX");
            ScrRotY = (float)_query.GetDouble("ScrRotY");
            ScrRotZ = (float)_query.GetDouble("ScrRotZ");
            MassOffSet = (float)_query.GetDouble("MassOffSet");
        }

        /// <summary>
        /// Get instance
        /// </summary>
        /// <returns></returns>
        public static AData GetInstance()
        {
            return new RV3_CarBodyTable();
        }

        /// <summary>
        /// Get key 1 type
        /// </summary>
        /// <returns></returns>
        public override Type GetKey1Type()
        {
            // Always typeof(int), because ID is declared int.
            return ID.GetType();
        }
    }
}
