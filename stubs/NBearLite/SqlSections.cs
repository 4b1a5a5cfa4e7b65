// Stand-in for the NBearLite ORM, which no package registry serves: the insert, update, delete,
// save and select that this project calls. SQLite takes "Table.Column" in SELECT and WHERE, but
// only the bare name in INSERT's column list and UPDATE's SET.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NBearLite
{
    public abstract class WriteSqlSection<TSection> where TSection : WriteSqlSection<TSection>
    {
        protected readonly Database db;
        protected readonly IQueryTable table;
        protected readonly List<QueryColumn> columns = new List<QueryColumn>();
        protected readonly List<object> values = new List<object>();
        protected WhereClip where;

        protected WriteSqlSection(Database db, IQueryTable table)
        {
            this.db = db;
            this.table = table;
        }

        public TSection AddColumn(QueryColumn column, object value)
        {
            columns.Add(column);
            values.Add(value);
            return (TSection)this;
        }

        public TSection Where(WhereClip where)
        {
            this.where = where;
            return (TSection)this;
        }

        public abstract int Execute();

        protected string InsertSql()
        {
            return "INSERT INTO " + table.GetTableName() + " (" + string.Join(",", columns.Select(c => c.Name))
                + ") VALUES (" + string.Join(",", columns.Select(c => "?")) + ")";
        }

        protected int ExecuteInsert()
        {
            return db.Run(InsertSql(), values, cmd => cmd.ExecuteNonQuery());
        }

        protected int ExecuteUpdate()
        {
            return db.Run("UPDATE " + table.GetTableName() + " SET " + string.Join(",", columns.Select(c => c.Name + " = ?")) + WhereSql(),
                values.Concat(WhereValues()), cmd => cmd.ExecuteNonQuery());
        }

        protected string WhereSql()
        {
            return where == null ? "" : " WHERE " + where.Sql;
        }

        protected object[] WhereValues()
        {
            return where == null ? new object[0] : where.Values;
        }
    }

    public class InsertSqlSection : WriteSqlSection<InsertSqlSection>
    {
        internal InsertSqlSection(Database db, IQueryTable table) : base(db, table)
        {
        }

        public override int Execute()
        {
            return ExecuteInsert();
        }

        /// <summary>
        /// Inserts the row and answers its new key, the column being the table's INTEGER PRIMARY KEY
        /// </summary>
        public object ExecuteReturnAutoIncrementID(QueryColumn idColumn)
        {
            return db.Run(InsertSql() + "; SELECT last_insert_rowid()", values, cmd => cmd.ExecuteScalar());
        }
    }

    public class UpdateSqlSection : WriteSqlSection<UpdateSqlSection>
    {
        internal UpdateSqlSection(Database db, IQueryTable table) : base(db, table)
        {
        }

        public override int Execute()
        {
            return ExecuteUpdate();
        }
    }

    /// <summary>
    /// Inserts without a Where, updates the rows it selects with one
    /// </summary>
    public class SaveSqlSection : WriteSqlSection<SaveSqlSection>
    {
        internal SaveSqlSection(Database db, IQueryTable table) : base(db, table)
        {
        }

        public override int Execute()
        {
            return where == null ? ExecuteInsert() : ExecuteUpdate();
        }
    }

    public class DeleteSqlSection : WriteSqlSection<DeleteSqlSection>
    {
        internal DeleteSqlSection(Database db, IQueryTable table) : base(db, table)
        {
        }

        public override int Execute()
        {
            return db.Run("DELETE FROM " + table.GetTableName() + WhereSql(), WhereValues(), cmd => cmd.ExecuteNonQuery());
        }
    }

    public class SelectSqlSection
    {
        private readonly Database db;
        private readonly string tableName;
        private readonly ExpressionClip[] columns;
        private readonly List<string> joins = new List<string>();
        private readonly List<object> joinValues = new List<object>();
        private WhereClip where;
        private OrderByClip[] orders = new OrderByClip[0];

        internal SelectSqlSection(Database db, string tableName, ExpressionClip[] columns)
        {
            this.db = db;
            this.tableName = tableName;
            this.columns = columns;
        }

        public SelectSqlSection Join(IQueryTable table, WhereClip on, bool leftJoin)
        {
            joins.Add((leftJoin ? " LEFT JOIN " : " INNER JOIN ") + table.GetTableName() + " ON " + on.Sql);
            joinValues.AddRange(on.Values);
            return this;
        }

        public SelectSqlSection Where(WhereClip where)
        {
            this.where = where;
            return this;
        }

        public SelectSqlSection OrderBy(params OrderByClip[] orders)
        {
            this.orders = orders;
            return this;
        }

        public int Count()
        {
            List<object> values = new List<object>();
            return Convert.ToInt32(db.Run("SELECT COUNT(*)" + From(values), values, cmd => cmd.ExecuteScalar()));
        }

        /// <summary>
        /// The first cell of the first row, null where there is none
        /// </summary>
        public object ToScalar()
        {
            List<Dictionary<string, object>> rows = ToList(0, 1);
            return rows.Count == 0 ? null : rows[0].Values.First();
        }

        public T ToScalar<T>()
        {
            object value = ToScalar();
            return value == null ? default(T) : (T)Convert.ChangeType(value, typeof(T));
        }

        /// <summary>
        /// The rows from skip on, take of them (all where take is 0), each its columns by name
        /// </summary>
        public List<Dictionary<string, object>> ToList(int skip, int take)
        {
            List<object> values = new List<object>();
            string sql = "SELECT " + string.Join(",", columns.Select(c => c.Sql)) + From(values);
            if (orders.Length > 0)
                sql += " ORDER BY " + string.Join(",", orders.Select(o => o.Sql));
            if (take > 0)
            {
                sql += " LIMIT ? OFFSET ?";
                values.Add(take);
                values.Add(skip);
            }
            return db.Run(sql, values, cmd =>
            {
                List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Dictionary<string, object> row = new Dictionary<string, object>();
                        for (int i = 0; i < reader.FieldCount; i++)
                            row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        rows.Add(row);
                    }
                }
                return rows;
            });
        }

        private string From(List<object> values)
        {
            values.AddRange(joinValues);
            if (where == null)
                return " FROM " + tableName + string.Concat(joins);
            values.AddRange(where.Values);
            return " FROM " + tableName + string.Concat(joins) + " WHERE " + where.Sql;
        }
    }
}
