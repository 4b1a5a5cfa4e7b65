/*
 * Holds one Orders row as a serializable model. Callers fill it either property by property or
 * through the full constructor, and query code reaches the matching columns through the static
 * Table field.
 */
using System;
using DataAccess;

namespace UIDevBll
{
    /// <summary>
    /// 订单
    /// </summary>
    [Serializable]
    public class M_Orders : BaseModal
    {
        public M_Orders()
        { }

        #region Model

        /// <summary>
        /// 是否自增主键(Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement)
        /// </summary>
        public int O_ID { get; set; }

        public int C_ID { get; set; }

        public string O_Content { get; set; }

        public string O_DocName { get; set; }

        public string O_DocPath { get; set; }

        public DateTime O_Date { get; set; }

        public DateTime O_UpdateTime { get; set; }

        /// <summary>
        /// 是否空(String, AllowDBNull)
        /// </summary>
        public string O_State { get; set; }

        /// <summary>
        /// A bool on the model; Orders_Columns maps it to a DbType.Boolean column.
        /// </summary>
        public bool O_IsComplete { get; set; }


        #endregion Model


        /// <summary>
        /// Sets all nine properties from arguments of the same names, in declaration order; nothing
        /// is checked or defaulted.
        /// </summary>
        public M_Orders(int O_ID, int C_ID, string O_Content, string O_DocName, string O_DocPath, DateTime O_Date, DateTime O_UpdateTime, string O_State, bool O_IsComplete)
        {
           this.O_ID = O_ID;
           this.C_ID = C_ID;
           this.O_Content = O_Content;
           this.O_DocName = O_DocName;
           this.O_DocPath = O_DocPath;
           this.O_Date = O_Date;
           this.O_UpdateTime = O_UpdateTime;
           this.O_State = O_State;
           this.O_IsComplete = O_IsComplete;
        }


        /// <summary>
        /// A shared descriptor built with the default alias, so its column getters return the
        /// static "Orders.X" columns rather than allocating new ones on each access.
        /// </summary>
        public static __UIDevBll.Orders_Columns Table = new __UIDevBll.Orders_Columns();
    }
}
