/*
 * Holds one Products row as a serializable model, with an extra OldPath value that has no table
 * column. Query and update code gets the column descriptors from the static Table field and pairs
 * them with these properties.
 */
using System;
using DataAccess;

namespace UIDevBll
{
    /// <summary>
    /// 产品管理
    /// </summary>
    [Serializable]
    public class M_Products:BaseModal
    {
        public M_Products()
        { }

        /// <summary>
        /// Fills every mapped column property from its argument but leaves OldPath unset, so
        /// OldPath stays null unless a caller assigns it afterwards.
        /// </summary>
        public M_Products(int P_ID, string P_Name, decimal P_Price, string P_Capacity, string P_Shipping, string P_Desc, string P_PhotoPath, DateTime P_UpdateDate, short P_Type, bool P_Enabled, string P_Special)
        {
            this.P_ID = P_ID;
            this.P_Name = P_Name;
            this.P_Price = P_Price;
            this.P_Capacity = P_Capacity;
            this.P_Shipping = P_Shipping;
            this.P_Desc = P_Desc;
            this.P_PhotoPath = P_PhotoPath;
            this.P_UpdateDate = P_UpdateDate;
            this.P_Type = P_Type;
            this.P_Enabled = P_Enabled;
            this.P_Special = P_Special;
        }

        #region Model

        /// <summary>
        /// 是否自增主键(Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement)
        /// </summary>
        public int P_ID { get; set; }

        /// <summary>
        /// 是否空(String, AllowDBNull)
        /// </summary>
        public string P_Name { get; set; }

        /// <summary>
        /// Declared as decimal to match the DbType.Decimal column in Products_Columns.
        /// </summary>
        public decimal P_Price { get; set; }

        /// <summary>
        /// 是否空(String, AllowDBNull)
        /// </summary>
        public string P_Capacity { get; set; }

        /// <summary>
        /// 是否空(String, AllowDBNull)
        /// </summary>
        public string P_Shipping { get; set; }

        /// <summary>
        /// 是否空(String, AllowDBNull)
        /// </summary>
        public string P_Desc { get; set; }

        /// <summary>
        /// 是否空(String, AllowDBNull)
        /// </summary>
        public string P_PhotoPath { get; set; }

        public DateTime P_UpdateDate { get; set; }

        /// <summary>
        /// Declared as short to match the DbType.Int16 column in Products_Columns.
        /// </summary>
        public short P_Type { get; set; }

        public bool P_Enabled { get; set; }

        /// <summary>
        /// 是否空(String, AllowDBNull)
        /// </summary>
        public string P_Special { get; set; }

        /// <summary>
        /// Products_Columns defines no OldPath column, so this value lives only on the model and is
        /// never part of the column set exposed through Table.
        /// </summary>
        public string OldPath { get; set; }

        #endregion Model


         /// <summary>
         /// A shared descriptor built with the default alias, so its getters return the static
         /// "Products.X" columns; use Table.Alias(name) when a query needs the table under another
         /// name.
         /// </summary>
         public static __UIDevBll.Products_Columns Table = new __UIDevBll.Products_Columns();
    }
}
