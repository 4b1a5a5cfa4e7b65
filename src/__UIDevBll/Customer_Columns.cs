using System;
using System.Data;
using NBearLite;

namespace __UIDevBll
{
    /// <summary>
    /// Column set for the Customer table. Without an alias, the properties return the shared static
    /// columns named "Customer.X". With an alias, each property builds a new column prefixed by it;
    /// for example, alias "c" yields "c.C_Name".
    /// </summary>
    public class Customer_Columns : IQueryTable
    {
        private const string ___TABLE_NAME = "Customer";

        /// <summary>
        /// The alias is used as the prefix unchanged. Passing "Customer" behaves exactly like the
        /// parameterless constructor.
        /// </summary>
        public Customer_Columns(string aliasName)
        {
            ___aliasName = aliasName;
        }

        public Customer_Columns()
        {
            ___aliasName = ___TABLE_NAME;
        }
        private string ___aliasName;

        /// <summary>
        /// The primary key C_ID, exposed so callers can address the row key without naming the
        /// column.
        /// </summary>
        public QueryColumn IDColumn { get { return C_ID; } }

		///<summary>
		///对应Customer.C_ID
		///默认Flags: Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement
		///是否自增主键(Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement)
		///</summary>
		private static QueryColumn _C_ID = new QueryColumn("Customer.C_ID", System.Data.DbType.Int32);
		
		///<summary>
		///对应Customer.C_ID
		///默认Flags: Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement
		///是否自增主键(Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement)
		///</summary>
		public QueryColumn C_ID
		{
			get
			{
				// The comparison is ordinal and case sensitive. An alias of "customer" takes the
				// else branch and builds "customer.C_ID".
				if(___aliasName == ___TABLE_NAME)
				{
				    return _C_ID;
				}
				else
				{
				    // A new column is built on every read, so two reads of an aliased column never
				    // return the same instance.
				    return new QueryColumn(___aliasName + ".C_ID", System.Data.DbType.Int32);
				}
			}
		}
		///<summary>
		///对应Customer.C_Name
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		private static QueryColumn _C_Name = new QueryColumn("Customer.C_Name", System.Data.DbType.String);
		
		///<summary>
		///对应Customer.C_Name
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		public QueryColumn C_Name
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _C_Name;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".C_Name", System.Data.DbType.String);
				}
			}
		}
		///<summary>
		///对应Customer.C_Email
		///默认Flags: String
		///</summary>
		private static QueryColumn _C_Email = new QueryColumn("Customer.C_Email", System.Data.DbType.String);
		
		///<summary>
		///对应Customer.C_Email
		///默认Flags: String
		///</summary>
		public QueryColumn C_Email
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _C_Email;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".C_Email", System.Data.DbType.String);
				}
			}
		}
		///<summary>
		///对应Customer.C_Phone
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		private static QueryColumn _C_Phone = new QueryColumn("Customer.C_Phone", System.Data.DbType.String);
		
		///<summary>
		///对应Customer.C_Phone
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		public QueryColumn C_Phone
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _C_Phone;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".C_Phone", System.Data.DbType.String);
				}
			}
		}
		///<summary>
		///对应Customer.C_Address
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		private static QueryColumn _C_Address = new QueryColumn("Customer.C_Address", System.Data.DbType.String);
		
		///<summary>
		///对应Customer.C_Address
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		public QueryColumn C_Address
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _C_Address;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".C_Address", System.Data.DbType.String);
				}
			}
		}
		///<summary>
		///对应Customer.C_LastLoginDate
		///默认Flags: DateTime
		///</summary>
		private static QueryColumn _C_LastLoginDate = new QueryColumn("Customer.C_LastLoginDate", System.Data.DbType.DateTime);
		
		///<summary>
		///对应Customer.C_LastLoginDate
		///默认Flags: DateTime
		///</summary>
		public QueryColumn C_LastLoginDate
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _C_LastLoginDate;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".C_LastLoginDate", System.Data.DbType.DateTime);
				}
			}
		}
		///<summary>
		///对应Customer.C_State
		///默认Flags: Boolean
		///</summary>
		private static QueryColumn _C_State = new QueryColumn("Customer.C_State", System.Data.DbType.Boolean);
		
		///<summary>
		///对应Customer.C_State
		///默认Flags: Boolean
		///</summary>
		public QueryColumn C_State
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _C_State;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".C_State", System.Data.DbType.Boolean);
				}
			}
		}
		///<summary>
		///对应Customer.C_Password
		///默认Flags: String
		///</summary>
		private static QueryColumn _C_Password = new QueryColumn("Customer.C_Password", System.Data.DbType.String);
		
		///<summary>
		///对应Customer.C_Password
		///默认Flags: String
		///</summary>
		public QueryColumn C_Password
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _C_Password;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".C_Password", System.Data.DbType.String);
				}
			}
		}
		///<summary>
		///对应Customer.C_Desc
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		private static QueryColumn _C_Desc = new QueryColumn("Customer.C_Desc", System.Data.DbType.String);
		
		///<summary>
		///对应Customer.C_Desc
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		public QueryColumn C_Desc
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _C_Desc;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".C_Desc", System.Data.DbType.String);
				}
			}
		}

		
		public string GetTableName()
        {
	 		// Always the real table name, even on an aliased instance, because the alias is never
	 		// consulted here.
	 		return ___TABLE_NAME;
		}
        /// <summary>
        /// Returns a separate instance. The current one keeps its own alias, so the shared instance
        /// stays unaliased.
        /// </summary>
        public Customer_Columns Alias(string aliasName)
        {
            return new Customer_Columns(aliasName);
        }
    }
}
