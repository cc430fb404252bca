/*
 * Holds one row of a shop table. Every column is read by name from a query row in OnSetData or
 * passed to the full constructor, and the private setters leave those two as the only places that
 * write the values.
 */
using System;
using System.Text;

namespace MyData.Data
{
    public class RV3_ShopTable : ASingleKeyData
    {
        public RV3_ShopTable()
        {}

        /// <summary>
        /// Copies each argument straight into the matching property with no range or null checks. A
        /// row built here matches one loaded through OnSetData only if the caller passes the same
        /// values.
        /// </summary>
        public RV3_ShopTable(
            int ID,
            string Desc,
            int ShopName,
            string ShopIcon,
            eShopType ShopType,
            eCostType ShopRefreshType,
            int ShopRefreshPrice,
            int ShopRefreshCount,
            int ShopRefreshTime1,
            int ShopRefreshTime2,
            int ShopRefreshTime3,
            int ShopRefreshTime4,
            int ShopSaleEvent
        )
        {
            this.ID = ID;
            this.Desc = Desc;
            this.ShopName = ShopName;
            this.ShopIcon = ShopIcon;
            this.ShopType = ShopType;
            this.ShopRefreshType = ShopRefreshType;
            this.ShopRefreshPrice = ShopRefreshPrice;
            this.ShopRefreshCount = ShopRefreshCount;
            this.ShopRefreshTime1 = ShopRefreshTime1;
            this.ShopRefreshTime2 = ShopRefreshTime2;
            this.ShopRefreshTime3 = ShopRefreshTime3;
            this.ShopRefreshTime4 = ShopRefreshTime4;
            this.ShopSaleEvent = ShopSaleEvent;
        }

        public int ID { get; private set; }
        public string Desc { get; private set; }
        public int ShopName { get; private set; }
        public string ShopIcon { get; private set; }
        public eShopType ShopType { get; private set; }
        public eCostType ShopRefreshType { get; private set; }
        public int ShopRefreshPrice { get; private set; }
        public int ShopRefreshCount { get; private set; }
        public int ShopRefreshTime1 { get; private set; }
        public int ShopRefreshTime2 { get; private set; }
        public int ShopRefreshTime3 { get; private set; }
        public int ShopRefreshTime4 { get; private set; }
        public int ShopSaleEvent { get; private set; }

        /// <summary>
        /// Reads thirteen columns from the current row of _query. ShopType and ShopRefreshType
        /// arrive as integers and are cast to their enums; C# keeps an integer outside the declared
        /// members as is, so a stored 7 stays 7 rather than failing.
        /// </summary>
        protected override void OnSetData(SQLiteQuery _query)
        {
            this.ID = _query.GetInteger("ID");
            this.Desc = _query.GetString("Desc");
            this.ShopName = _query.GetInteger("ShopName");
            this.ShopIcon = _query.GetString("ShopIcon");
            this.ShopType = (eShopType)_query.GetInteger("ShopType");
            this.ShopRefreshType = (eCostType)_query.GetInteger("ShopRefreshType");
            this.ShopRefreshPrice = _query.GetInteger("ShopRefreshPrice");
            this.ShopRefreshCount = _query.GetInteger("ShopRefreshCount");
            this.ShopRefreshTime1 = _query.GetInteger("ShopRefreshTime1");
            this.ShopRefreshTime2 = _query.GetInteger("ShopRefreshTime2");
            this.ShopRefreshTime3 = _query.GetInteger("ShopRefreshTime3");
            this.ShopRefreshTime4 = _query.GetInteger("ShopRefreshTime4");
            this.ShopSaleEvent = _query.GetInteger("ShopSaleEvent");
        }

        /// <summary>
        /// Returns a blank instance typed as AData. Its ints are 0 and its strings are null until
        /// it is filled.
        /// </summary>
        public static AData GetInstance()
        {
            return new RV3_ShopTable();
        }

        /// <summary>
        /// ID is an int, so this returns typeof(int) whatever the stored value, including 0 on a
        /// blank instance.
        /// </summary>
        public override Type GetKey1Type()
        {
            return ID.GetType();
        }
    }
}
