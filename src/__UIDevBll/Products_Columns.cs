using System;
using System.Data;
using NBearLite;

namespace __UIDevBll
{
    /// <summary>
    /// Column set for Products. The default instance returns the cached static columns
    /// "Products.X", and an aliased instance builds each column from the alias on every read.
    /// OldPath on the model has no entry here, so it cannot appear in a query built from this set.
    /// </summary>
    public class Products_Columns : IQueryTable
    {
        private const string ___TABLE_NAME = "Products";

        /// <summary>
        /// The alias string is kept exactly as given. "Products" itself gives the same columns as
        /// the parameterless constructor.
        /// </summary>
        public Products_Columns(string aliasName)
        {
            ___aliasName = aliasName;
        }

        public Products_Columns()
        {
            ___aliasName = ___TABLE_NAME;
        }
        private string ___aliasName;

        /// <summary>
        /// P_ID, the auto-increment primary key, serves as the ID column.
        /// </summary>
        public QueryColumn IDColumn { get { return P_ID; } }

		///<summary>
		///对应Products.P_ID
		///默认Flags: Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement
		///是否自增主键(Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement)
		///</summary>
		private static QueryColumn _P_ID = new QueryColumn("Products.P_ID", System.Data.DbType.Int32);
		
		///<summary>
		///对应Products.P_ID
		///默认Flags: Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement
		///是否自增主键(Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement)
		///</summary>
		public QueryColumn P_ID
		{
			get
			{
				// Ordinal comparison, so "products" or "PRODUCTS" count as aliases and get new
				// columns.
				if(___aliasName == ___TABLE_NAME)
				{
				    return _P_ID;
				}
				else
				{
				    // Fresh column per call; for example, alias "p" gives "p.P_ID" typed Int32.
				    return new QueryColumn(___aliasName + ".P_ID", System.Data.DbType.Int32);
				}
			}
		}
		///<summary>
		///对应Products.P_Name
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		private static QueryColumn _P_Name = new QueryColumn("Products.P_Name", System.Data.DbType.String);
		
		///<summary>
		///对应Products.P_Name
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		public QueryColumn P_Name
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _P_Name;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".P_Name", System.Data.DbType.String);
				}
			}
		}
		///<summary>
		///对应Products.P_Price
		///默认Flags: Decimal
		///</summary>
		private static QueryColumn _P_Price = new QueryColumn("Products.P_Price", System.Data.DbType.Decimal);
		
		///<summary>
		///对应Products.P_Price
		///默认Flags: Decimal
		///</summary>
		public QueryColumn P_Price
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _P_Price;
				}
				else
				{
				    // The decimal type is kept in the aliased branch so parameters bound through
				    // an alias match the static column.
				    return new QueryColumn(___aliasName + ".P_Price", System.Data.DbType.Decimal);
				}
			}
		}
		///<summary>
		///对应Products.P_Capacity
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		private static QueryColumn _P_Capacity = new QueryColumn("Products.P_Capacity", System.Data.DbType.String);
		
		///<summary>
		///对应Products.P_Capacity
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		public QueryColumn P_Capacity
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _P_Capacity;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".P_Capacity", System.Data.DbType.String);
				}
			}
		}
		///<summary>
		///对应Products.P_Shipping
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		private static QueryColumn _P_Shipping = new QueryColumn("Products.P_Shipping", System.Data.DbType.String);
		
		///<summary>
		///对应Products.P_Shipping
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		public QueryColumn P_Shipping
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _P_Shipping;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".P_Shipping", System.Data.DbType.String);
				}
			}
		}
		///<summary>
		///对应Products.P_Desc
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		private static QueryColumn _P_Desc = new QueryColumn("Products.P_Desc", System.Data.DbType.String);
		
		///<summary>
		///对应Products.P_Desc
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		public QueryColumn P_Desc
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _P_Desc;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".P_Desc", System.Data.DbType.String);
				}
			}
		}
		///<summary>
		///对应Products.P_PhotoPath
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		private static QueryColumn _P_PhotoPath = new QueryColumn("Products.P_PhotoPath", System.Data.DbType.String);
		
		///<summary>
		///对应Products.P_PhotoPath
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		public QueryColumn P_PhotoPath
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _P_PhotoPath;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".P_PhotoPath", System.Data.DbType.String);
				}
			}
		}
		///<summary>
		///对应Products.P_UpdateDate
		///默认Flags: DateTime
		///</summary>
		private static QueryColumn _P_UpdateDate = new QueryColumn("Products.P_UpdateDate", System.Data.DbType.DateTime);
		
		///<summary>
		///对应Products.P_UpdateDate
		///默认Flags: DateTime
		///</summary>
		public QueryColumn P_UpdateDate
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _P_UpdateDate;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".P_UpdateDate", System.Data.DbType.DateTime);
				}
			}
		}
		///<summary>
		///对应Products.P_Type
		///默认Flags: Int16
		///</summary>
		private static QueryColumn _P_Type = new QueryColumn("Products.P_Type", System.Data.DbType.Int16);
		
		///<summary>
		///对应Products.P_Type
		///默认Flags: Int16
		///</summary>
		public QueryColumn P_Type
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _P_Type;
				}
				else
				{
				    // Int16 here as in the static column, matching the short P_Type on the model.
				    return new QueryColumn(___aliasName + ".P_Type", System.Data.DbType.Int16);
				}
			}
		}
		///<summary>
		///对应Products.P_Enabled
		///默认Flags: Boolean
		///</summary>
		private static QueryColumn _P_Enabled = new QueryColumn("Products.P_Enabled", System.Data.DbType.Boolean);
		
		///<summary>
		///对应Products.P_Enabled
		///默认Flags: Boolean
		///</summary>
		public QueryColumn P_Enabled
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _P_Enabled;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".P_Enabled", System.Data.DbType.Boolean);
				}
			}
		}
		///<summary>
		///对应Products.P_Special
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		private static QueryColumn _P_Special = new QueryColumn("Products.P_Special", System.Data.DbType.String);
		
		///<summary>
		///对应Products.P_Special
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		public QueryColumn P_Special
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _P_Special;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".P_Special", System.Data.DbType.String);
				}
			}
		}

		
		public string GetTableName()
        {
	 		// Always "Products", regardless of the alias.
	 		return ___TABLE_NAME;
		}
        /// <summary>
        /// Returns a new instance with the given alias, so the shared M_Products.Table keeps the
        /// unaliased columns.
        /// </summary>
        public Products_Columns Alias(string aliasName)
        {
            return new Products_Columns(aliasName);
        }
    }
}
