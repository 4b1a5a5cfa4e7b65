using System;
using System.Data;
using NBearLite;

namespace __UIDevBll
{
    /// <summary>
    /// Column set for FeekbackReply. The unaliased instance reuses the static columns, and an
    /// aliased one prefixes every column name with the alias.
    /// </summary>
    public class FeekbackReply_Columns : IQueryTable
    {
        private const string ___TABLE_NAME = "FeekbackReply";

        public FeekbackReply_Columns(string aliasName)
        {
            ___aliasName = aliasName;
        }

        public FeekbackReply_Columns()
        {
            ___aliasName = ___TABLE_NAME;
        }
        private string ___aliasName;

        /// <summary>
        /// FDR_ID is the primary key returned as the ID column.
        /// </summary>
        public QueryColumn IDColumn { get { return FDR_ID; } }

		///<summary>
		///对应FeekbackReply.FDR_ID
		///默认Flags: Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement
		///是否自增主键(Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement)
		///</summary>
		private static QueryColumn _FDR_ID = new QueryColumn("FeekbackReply.FDR_ID", System.Data.DbType.Int32);
		
		///<summary>
		///对应FeekbackReply.FDR_ID
		///默认Flags: Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement
		///是否自增主键(Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement)
		///</summary>
		public QueryColumn FDR_ID
		{
			get
			{
				// Exact string match only. Any other alias, even one differing only in case, gets
				// a newly built column.
				if(___aliasName == ___TABLE_NAME)
				{
				    return _FDR_ID;
				}
				else
				{
				    // Built per call from the alias; for example, alias "r" gives "r.FDR_ID" typed
				    // Int32.
				    return new QueryColumn(___aliasName + ".FDR_ID", System.Data.DbType.Int32);
				}
			}
		}
		///<summary>
		///对应FeekbackReply.FD_ID
		///默认Flags: Int32
		///</summary>
		private static QueryColumn _FD_ID = new QueryColumn("FeekbackReply.FD_ID", System.Data.DbType.Int32);
		
		///<summary>
		///对应FeekbackReply.FD_ID
		///默认Flags: Int32
		///</summary>
		public QueryColumn FD_ID
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _FD_ID;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".FD_ID", System.Data.DbType.Int32);
				}
			}
		}
		///<summary>
		///对应FeekbackReply.FDR_Content
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		private static QueryColumn _FDR_Content = new QueryColumn("FeekbackReply.FDR_Content", System.Data.DbType.String);
		
		///<summary>
		///对应FeekbackReply.FDR_Content
		///默认Flags: String, AllowDBNull
		///是否空(String, AllowDBNull)
		///</summary>
		public QueryColumn FDR_Content
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _FDR_Content;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".FDR_Content", System.Data.DbType.String);
				}
			}
		}
		///<summary>
		///对应FeekbackReply.C_ID
		///默认Flags: Int32
		///</summary>
		private static QueryColumn _C_ID = new QueryColumn("FeekbackReply.C_ID", System.Data.DbType.Int32);
		
		///<summary>
		///对应FeekbackReply.C_ID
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
		///对应FeekbackReply.FDR_Date
		///默认Flags: DateTime
		///</summary>
		private static QueryColumn _FDR_Date = new QueryColumn("FeekbackReply.FDR_Date", System.Data.DbType.DateTime);
		
		///<summary>
		///对应FeekbackReply.FDR_Date
		///默认Flags: DateTime
		///</summary>
		public QueryColumn FDR_Date
		{
			get
			{
				if(___aliasName == ___TABLE_NAME)
				{
				    return _FDR_Date;
				}
				else
				{
				    return new QueryColumn(___aliasName + ".FDR_Date", System.Data.DbType.DateTime);
				}
			}
		}

		
		public string GetTableName()
        {
	 		// Reports the real table name whatever alias this instance carries.
	 		return ___TABLE_NAME;
		}
        /// <summary>
        /// Does not change this instance; the alias lives only in the new one.
        /// </summary>
        public FeekbackReply_Columns Alias(string aliasName)
        {
            return new FeekbackReply_Columns(aliasName);
        }
    }
}
