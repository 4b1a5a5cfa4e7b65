// Stand-in for the NBearLite ORM, which no package registry serves: the expressions that this
// project calls, each keeping its SQL text and its values, every value a parameter ("?").
using System.Data;
using System.Linq;

namespace NBearLite
{
    public interface IQueryTable
    {
        string GetTableName();
        QueryColumn IDColumn { get; }
    }

    public class ExpressionClip
    {
        internal readonly string Sql;

        internal ExpressionClip(string sql)
        {
            Sql = sql;
        }

        public ExpressionClip ToLower()
        {
            return new ExpressionClip("lower(" + Sql + ")");
        }

        public WhereClip Contains(string value)
        {
            return new WhereClip(Sql + " LIKE ?", "%" + value + "%");
        }

        public WhereClip In(params object[] values)
        {
            return new WhereClip(Sql + " IN (" + string.Join(",", values.Select(v => "?")) + ")", values);
        }

        public OrderByClip Asc
        {
            get { return new OrderByClip(Sql + " ASC"); }
        }

        public OrderByClip Desc
        {
            get { return new OrderByClip(Sql + " DESC"); }
        }

        public static WhereClip operator ==(ExpressionClip left, object right)
        {
            return new WhereClip(left.Sql + " = ?", right);
        }

        public static WhereClip operator !=(ExpressionClip left, object right)
        {
            return new WhereClip(left.Sql + " <> ?", right);
        }

        public static WhereClip operator ==(ExpressionClip left, ExpressionClip right)
        {
            return new WhereClip(left.Sql + " = " + right.Sql);
        }

        public static WhereClip operator !=(ExpressionClip left, ExpressionClip right)
        {
            return new WhereClip(left.Sql + " <> " + right.Sql);
        }

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj);
        }

        public override int GetHashCode()
        {
            return Sql.GetHashCode();
        }
    }

    public class QueryColumn : ExpressionClip
    {
        /// <summary>
        /// "Table.Column": the column's bare name and its table's
        /// </summary>
        public QueryColumn(string name, DbType type) : base(name)
        {
            TableName = name.Substring(0, name.IndexOf('.'));
            Name = name.Substring(name.IndexOf('.') + 1);
        }

        public string TableName { get; private set; }

        public string Name { get; private set; }
    }

    public class WhereClip
    {
        internal readonly string Sql;
        internal readonly object[] Values;

        internal WhereClip(string sql, params object[] values)
        {
            Sql = sql;
            Values = values;
        }

        public static WhereClip operator &(WhereClip left, WhereClip right)
        {
            return new WhereClip("(" + left.Sql + ") AND (" + right.Sql + ")", left.Values.Concat(right.Values).ToArray());
        }

        // a && b: never short-circuits, so both sides are joined by &
        public static bool operator true(WhereClip clip)
        {
            return false;
        }

        public static bool operator false(WhereClip clip)
        {
            return false;
        }
    }

    public class OrderByClip
    {
        internal readonly string Sql;

        internal OrderByClip(string sql)
        {
            Sql = sql;
        }
    }
}
