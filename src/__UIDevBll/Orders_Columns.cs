using System;
using NBearLite;
using System.Data;

namespace __UIDevBll
{
    /// <summary>
    /// Column set for the Orders table. With the default name, the properties return the static
    /// "Orders.X" columns. With any other alias, they create columns named alias plus "." plus the
    /// column, typed as in the statics.
    /// </summary>
    public class Orders_Columns : IQueryTable
    {
        private const string ___TABLE_NAME = "Orders";
		
		/// <summary>
		/// Any string is taken as the prefix, including null or empty, which yield names like
		/// ".O_ID".
		/// </summary>
		public Orders_Columns(string aliasName)
        {
            ___aliasName = aliasName;
        }

        public Orders_Columns()
        {
            ___aliasName = ___TABLE_NAME;
        }
        private string ___aliasName;

        			/// <summary>
        			/// O_ID is the key this table reports as its ID column.
        			/// </summary>
        			public QueryColumn IDColumn { get { return O_ID; } }
		
		///<summary>
		///对应Orders.O_ID
		///默认Flags: Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement
		///是否自增主键(Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement)
		///</summary>
		private static QueryColumn _O_ID = new QueryColumn("Orders.O_ID", System.Data.DbType.Int32);
		
		///<summary>
		///对应Orders.O_ID
		///默认Flags: Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement
		///是否自增主键(Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement)
		///</summary>
		public QueryColumn O_ID
		{
			get
			{
				// Case-sensitive match against "Orders". Only the unaliased instance gets the
				// shared static column.
				if(___aliasName == ___TABLE_NAME)
				{
				    return _O_ID;
				}
				else
				{
				    // Each read allocates a new column object, so repeated reads on an aliased
				    // instance are equal only by name and type.
				    return new QueryColumn(___aliasName + ".O_ID", System.Data.DbType.Int32);
				}
			}
		}
		///<summary>
		///对应Orders.C_ID
		///默认Flags: Int32
		///</summary>
		private static QueryColumn _C_ID = new QueryColumn("Orders.C_ID", System.Data.DbType.Int32);
		
		///<summary>
		///对应Orders.C_ID
		///默认Flags: Int32
		///</summary>
		public QueryColumn C_ID
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _C_ID;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".C_ID", System.Data.DbType.Int32);
				}
			}
		}
		///<summary>
		///对应Orders.O_Content
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		private static QueryColumn _O_Content = new QueryColumn("Orders.O_Content", System.Data.DbType.String);
		
		///<summary>
		///对应Orders.O_Content
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		public QueryColumn O_Content
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _O_Content;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".O_Content", System.Data.DbType.String);
				}
			}
		}
		///<summary>
		///对应Orders.O_DocName
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		private static QueryColumn _O_DocName = new QueryColumn("Orders.O_DocName", System.Data.DbType.String);
		
		///<summary>
		///对应Orders.O_DocName
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		public QueryColumn O_DocName
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _O_DocName;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".O_DocName", System.Data.DbType.String);
				}
			}
		}
		///<summary>
		///对应Orders.O_DocPath
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		private static QueryColumn _O_DocPath = new QueryColumn("Orders.O_DocPath", System.Data.DbType.String);
		
		///<summary>
		///对应Orders.O_DocPath
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		public QueryColumn O_DocPath
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _O_DocPath;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".O_DocPath", System.Data.DbType.String);
				}
			}
		}
		///<summary>
		///对应Orders.O_Date
		///默认Flags: DateTime
		///</summary>
		private static QueryColumn _O_Date = new QueryColumn("Orders.O_Date", System.Data.DbType.DateTime);
		
		///<summary>
		///对应Orders.O_Date
		///默认Flags: DateTime
		///</summary>
		public QueryColumn O_Date
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _O_Date;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".O_Date", System.Data.DbType.DateTime);
				}
			}
		}
		///<summary>
		///对应Orders.O_UpdateTime
		///默认Flags: DateTime
		///</summary>
		private static QueryColumn _O_UpdateTime = new QueryColumn("Orders.O_UpdateTime", System.Data.DbType.DateTime);
		
		///<summary>
		///对应Orders.O_UpdateTime
		///默认Flags: DateTime
		///</summary>
		public QueryColumn O_UpdateTime
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _O_UpdateTime;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".O_UpdateTime", System.Data.DbType.DateTime);
				}
			}
		}
		///<summary>
		///对应Orders.O_State
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		private static QueryColumn _O_State = new QueryColumn("Orders.O_State", System.Data.DbType.String);
		
		///<summary>
		///对应Orders.O_State
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		public QueryColumn O_State
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _O_State;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".O_State", System.Data.DbType.String);
				}
			}
		}
		///<summary>
		///对应Orders.O_IsComplete
		///默认Flags: Boolean, AllowDBNull
		///</summary>
		private static QueryColumn _O_IsComplete = new QueryColumn("Orders.O_IsComplete", System.Data.DbType.Boolean);
		
		///<summary>
		///对应Orders.O_IsComplete
		///默认Flags: Boolean, AllowDBNull
		///</summary>
		public QueryColumn O_IsComplete
		{
			get
			{
				// Flags allow DB null here, unlike the plain Boolean C_State in Customer.
				if(___aliasName == ___TABLE_NAME)
				{
				    return _O_IsComplete;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".O_IsComplete", System.Data.DbType.Boolean);
				}
			}
		}

		
		public string GetTableName()
        {
	 		// The table name stays "Orders" on aliased instances too. Only the column names carry
	 		// the alias.
	 		return ___TABLE_NAME;
		}
        /// <summary>
        /// Builds a fresh instance. The caller's instance, including the shared one on M_Orders, is
        /// left unaliased.
        /// </summary>
        public Orders_Columns Alias(string aliasName)
        {
            return new Orders_Columns(aliasName);
        }
    }
}
