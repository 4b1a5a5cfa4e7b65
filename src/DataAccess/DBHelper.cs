/*
 * Shares one Database built from the "DB" connection string, and offers counting and deletion by
 * primary key on it.
 */
using System.Configuration;
using NBearLite;

namespace DataAccess
{
    public static class DBHelper
    {
        /// <summary>
        /// 数据库, 连接字符串见 Web.config 的 connectionStrings "DB"
        /// </summary>
        public static readonly Database DB = new Database(ConfigurationManager.ConnectionStrings["DB"].ConnectionString);

        /// <summary>
        /// 满足条件的记录数
        /// </summary>
        public static int GetTotalRecord(QueryColumn column, WhereClip where)
        {
            // The count runs against the table named by the column, so a where clause on another
            // table needs that table to be joined.
            return DB.Select(column.TableName, column).Where(where).Count();
        }

        /// <summary>
        /// 按主键删除, ids 如 "1,2,3"
        /// </summary>
        public static int DelModalByIDs(IQueryTable table, string ids)
        {
            // "1,2,3" becomes three separate values in one IN clause, and the method answers the
            // number of rows deleted.
            return DB.Delete(table).Where(table.IDColumn.In(ids.Split(','))).Execute();
        }

        public static int DelModalByID(IQueryTable table, string id)
        {
            return DB.Delete(table).Where(table.IDColumn == id).Execute();
        }
    }
}
