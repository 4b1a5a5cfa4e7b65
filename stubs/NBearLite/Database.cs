// Stand-in for the NBearLite ORM, which no package registry serves: runs the SQL that the
// sections build on SQLite through Mono.Data.Sqlite, each "?" bound to its value as a parameter.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace NBearLite
{
    public class Database
    {
        private readonly string connectionString;

        public Database(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public InsertSqlSection Insert(IQueryTable table)
        {
            return new InsertSqlSection(this, table);
        }

        public UpdateSqlSection Update(IQueryTable table)
        {
            return new UpdateSqlSection(this, table);
        }

        public DeleteSqlSection Delete(IQueryTable table)
        {
            return new DeleteSqlSection(this, table);
        }

        public SaveSqlSection Save(IQueryTable table)
        {
            return new SaveSqlSection(this, table);
        }

        public SelectSqlSection Select(string tableName, params ExpressionClip[] columns)
        {
            return new SelectSqlSection(this, tableName, columns);
        }

        internal T Run<T>(string sql, IEnumerable<object> values, Func<SqliteCommand, T> run)
        {
            using (SqliteConnection conn = new SqliteConnection(connectionString))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                int i = 0;
                cmd.CommandText = Regex.Replace(sql, @"\?", m => "@p" + i++);
                i = 0;
                foreach (object value in values)
                    cmd.Parameters.AddWithValue("@p" + i++, value ?? DBNull.Value);
                conn.Open();
                return run(cmd);
            }
        }
    }
}
