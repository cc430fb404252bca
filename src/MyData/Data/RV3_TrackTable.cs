/*
 * Holds one track row: four enum fields for map, length, direction and type, three strings, and
 * six floats named for the minimap image size and the real-map start and end X and Z values.
 * Values come either from the constructor or from OnSetData, which reads each column by name. The
 * private setters keep every write inside the class, so other code can only read a loaded row.
 */
using System;
using System.Text;

namespace MyData.Data
{
    public class RV3_TrackTable : ASingleKeyData
    {
        public RV3_TrackTable()
        {}

        /// <summary>
        /// Copies all fifteen arguments as given with no checks, so a row built here matches a
        /// loaded one only when the same values are passed.
        /// </summary>
        public RV3_TrackTable(
            int ID,
            string Desc,
            eMapNameType MapName,
            eTrackLengthType TrackLength,
            eDirectionType Direction,
            eTrackType TrackType,
            string Scene,
            string TrackImage,
            string MinimapSetting,
            float MinimapImageWidth,
            float MinimapImageHeight,
            float RealMapStartX,
            float RealMapStartZ,
            float RealMapEndX,
            float RealMapEndZ
        )
        {
            this.ID = ID;
            this.Desc = Desc;
            this.MapName = MapName;
            this.TrackLength = TrackLength;
            this.Direction = Direction;
            this.TrackType = TrackType;
            this.Scene = Scene;
            this.TrackImage = TrackImage;
            this.MinimapSetting = MinimapSetting;
            this.MinimapImageWidth = MinimapImageWidth;
            this.MinimapImageHeight = MinimapImageHeight;
            this.RealMapStartX = RealMapStartX;
            this.RealMapStartZ = RealMapStartZ;
            this.RealMapEndX = RealMapEndX;
            this.RealMapEndZ = RealMapEndZ;
        }

        public int ID { get; private set; }
        public string Desc { get; private set; }
        public eMapNameType MapName { get; private set; }
        public eTrackLengthType TrackLength { get; private set; }
        public eDirectionType Direction { get; private set; }
        public eTrackType TrackType { get; private set; }
        public string Scene { get; private set; }
        public string TrackImage { get; private set; }
        public string MinimapSetting { get; private set; }
        public float MinimapImageWidth { get; private set; }
        public float MinimapImageHeight { get; private set; }
        public float RealMapStartX { get; private set; }
        public float RealMapStartZ { get; private set; }
        public float RealMapEndX { get; private set; }
        public float RealMapEndZ { get; private set; }

        /// <summary>
        /// The integer columns behind the four enums are cast without validation, so an
        /// out-of-range number is kept as is.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
            this.ID = _query.GetInteger("ID");
            this.Desc = _query.GetString("Desc");
            this.MapName = (eMapNameType)_query.GetInteger("MapName");
            this.TrackLength = (eTrackLengthType)_query.GetInteger("TrackLength");
            this.Direction = (eDirectionType)_query.GetInteger("Direction");
            this.TrackType = (eTrackType)_query.GetInteger("TrackType");
            this.Scene = _query.GetString("Scene");
            this.TrackImage = _query.GetString("TrackImage");
            this.MinimapSetting = _query.GetString("MinimapSetting");
            // The six float properties are read as double and narrowed to float, which rounds to
            // about seven significant digits, so 123.456789 becomes roughly 123.45679. A double
            // beyond float range becomes infinity.
            this.MinimapImageWidth = (float)_query.GetDouble("MinimapImageWidth");
            this.MinimapImageHeight = (float)_query.GetDouble("MinimapImageHeight");
            this.RealMapStartX = (float)_query.GetDouble("RealMapStartX");
            this.RealMapStartZ = (float)_query.GetDouble("RealMapStartZ");
            this.RealMapEndX = (float)_query.GetDouble("RealMapEndX");
            this.RealMapEndZ = (float)_query.GetDouble("RealMapEndZ");
        }

        public static AData GetInstance()
        {
            return new RV3_TrackTable();
        }

        /// <summary>
        /// ID is an int, so this returns typeof(int) regardless of its value.
        /// </summary>
        public override Type GetKey1Type()
        {
            return ID.GetType();
        }
    }
}
