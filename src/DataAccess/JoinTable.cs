/*
 * Describes one join of a query: the table, its ON condition, inner or left, and the columns it
 * contributes. ModalAdapter reads these values when it builds its SQL.
 */
using NBearLite;

namespace DataAccess
{
    public enum EJoinType
    {
        Inner, LeftJoin
    }

    /// <summary>
    /// 连接查询: 连接的表, 连接条件, 连接方式, 查询的列
    /// </summary>
    public class JoinTable
    {
        public JoinTable(IQueryTable table, WhereClip on, EJoinType joinType, params ExpressionClip[] columns)
        {
            Table = table;
            On = on;
            JoinType = joinType;
            // These columns are used as the select list only when ModalAdapter.Select chose none.
            Columns = columns;
        }

        public IQueryTable Table { get; private set; }
        public WhereClip On { get; private set; }
        public EJoinType JoinType { get; private set; }
        public ExpressionClip[] Columns { get; private set; }
    }
}
