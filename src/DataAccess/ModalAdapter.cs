/*
 * Builds a select query step by step through chained calls, then turns it into one
 * SelectSqlSection in GetSection. Select, Where, Join and Order only record state, so they may
 * come in any order before GetData or GetScalar. Each of those two calls builds a new section from
 * the recorded state.
 */
using System.Collections.Generic;
using System.Linq;
using NBearLite;

namespace DataAccess
{
    /// <summary>
    /// 实体查询: 查询的列, 连接, 条件 (多个条件以 AND 连接), 排序
    /// </summary>
    public class ModalAdapter<T> where T : BaseModal
    {
        private readonly IQueryTable table;
        private ExpressionClip[] columns;
        private readonly List<JoinTable> joins = new List<JoinTable>();
        /// <summary>
        /// Stays null until the first Where, so an adapter with no where clause selects every row.
        /// </summary>
        private WhereClip where;
        private OrderByClip[] orders = new OrderByClip[0];

        public ModalAdapter(IQueryTable table)
        {
            this.table = table;
        }

        /// <summary>
        /// 查询的列, 不带参数时为表的所有列
        /// </summary>
        public ModalAdapter<T> Select(params ExpressionClip[] columns)
        {
            this.columns = columns;
            return this;
        }

        public ModalAdapter<T> Where(WhereClip where)
        {
            // Conditions accumulate rather than replace. For example, Where(a) then Where(b)
            // filters by a AND b.
            this.where = this.where == null ? where : this.where & where;
            return this;
        }

        public ModalAdapter<T> Join(JoinTable join)
        {
            joins.Add(join);
            return this;
        }

        public ModalAdapter<T> Order(params OrderByClip[] orders)
        {
            // Replaces any earlier ordering rather than adding to it.
            this.orders = orders;
            return this;
        }

        public SelectSqlSection GetSection()
        {
            // Explicit columns win. Without them, the columns of all joins are used in the order
            // the joins were added.
            ExpressionClip[] select = columns != null && columns.Length > 0 ? columns : joins.SelectMany(j => j.Columns).ToArray();
            if (select.Length == 0)
                select = new[] { new QueryColumn(table.GetTableName() + ".*", System.Data.DbType.Object) };
            SelectSqlSection section = DBHelper.DB.Select(table.GetTableName(), select);
            foreach (JoinTable join in joins)
                section.Join(join.Table, join.On, join.JoinType == EJoinType.LeftJoin);
            if (where != null)
                section.Where(where);
            return section.OrderBy(orders);
        }

        public List<Dictionary<string, object>> GetData()
        {
            // Take 0 follows the list convention of "0 rows per page means all".
            return GetSection().ToList(0, 0);
        }

        public object GetScalar()
        {
            return GetSection().ToScalar();
        }
    }
}
