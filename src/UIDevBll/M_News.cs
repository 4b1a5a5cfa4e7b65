/*
 * Defines the News model and its query descriptor. News_Columns exposes each column as a
 * QueryColumn named "table.column". Under the default name it hands out shared static columns,
 * while an instance created by Alias builds new columns prefixed with the alias.
 */
using System;
using System.Web;
using System.Web.SessionState;
using CommonUtility;
using NBearLite;
using DataAccess;
using UIDevCore;
namespace UIDevBll
{
	/// <summary>
	/// News
	/// </summary>
	[Serializable]
	public class M_News: BaseModal
	{
        private int _N_ID;
		private string _N_Title;
		private string _N_Centent;
		private DateTime _N_Date;
		#region Model
		public M_News()
		{

		}
        public M_News(int N_ID, string N_Title, string N_Centent, DateTime N_Date)
		{
			this._N_ID=N_ID;
			this._N_Title=N_Title;
			this._N_Centent=N_Centent;
			this._N_Date=N_Date;
		}
        public int N_ID
		{
			set{ _N_ID=value;}
			get{return _N_ID;}
		}
		public string N_Title
		{
			set{ _N_Title=value;}
			get{return _N_Title;}
		}
		public string N_Centent
		{
			set{ _N_Centent=value;}
			get{return _N_Centent;}
		}
		public DateTime N_Date
		{
			set{ _N_Date=value;}
			get{return _N_Date;}
		}
		#endregion Model
        /// <summary>
        /// Shared descriptor under the table's own name, so its properties return the static
        /// columns.
        /// </summary>
        public static __UIDevBll.News_Columns Table = new __UIDevBll.News_Columns();
	}
}
namespace __UIDevBll
{
    public class News_Columns : IQueryTable
    {
        private const string ___TABLE_NAME = "News";
        private string ___aliasName;
        /// <summary>
        /// Any alias other than "News" makes every column property build a fresh QueryColumn on
        /// each read; passing "News" itself behaves like the parameterless constructor.
        /// </summary>
        public News_Columns(string aliasName)
        {
            ___aliasName = aliasName;
        }
        public News_Columns()
        {
            ___aliasName = ___TABLE_NAME;
        }
        /// <summary>
        /// Points at N_ID, so key lookups follow the current alias too.
        /// </summary>
        public QueryColumn IDColumn
        {
            get { return N_ID; }
        }
        public QueryColumn N_ID
        {
            get
            {
                if (___aliasName == ___TABLE_NAME)
                    return _N_ID;
                // Example: after Alias("n") this yields a column named "n.N_ID" with the same
                // Int32 type.
                return new QueryColumn(___aliasName + ".N_ID", System.Data.DbType.Int32);
            }
        }
        public QueryColumn N_Title
        {
            get
            {
                if (___aliasName == ___TABLE_NAME)
                    return _N_Title;
                return new QueryColumn(___aliasName + ".N_Title", System.Data.DbType.String);
            }
        }
        public QueryColumn N_Centent
        {
            get
            {
                if (___aliasName == ___TABLE_NAME)
                    return _N_Centent;
                return new QueryColumn(___aliasName + ".N_Centent", System.Data.DbType.String);
            }
        }
        public QueryColumn N_Date
        {
            get
            {
                if (___aliasName == ___TABLE_NAME)
                    return _N_Date;
                return new QueryColumn(___aliasName + ".N_Date", System.Data.DbType.DateTime);
            }
        }
        /// <summary>
        /// Returns "News" even for an aliased instance; only the column names carry the alias.
        /// </summary>
        public string GetTableName()
        {
            return ___TABLE_NAME;
        }
        public News_Columns Alias(string aliasName)
        {
            return new News_Columns(aliasName);
        }
        /// <summary>
        /// Static columns created once and shared by all unaliased instances.
        /// </summary>
        private static QueryColumn _N_ID = new QueryColumn("News.N_ID", System.Data.DbType.Int32);
        private static QueryColumn _N_Title = new QueryColumn("News.N_Title", System.Data.DbType.String);
        private static QueryColumn _N_Centent = new QueryColumn("News.N_Centent", System.Data.DbType.String);
        private static QueryColumn _N_Date = new QueryColumn("News.N_Date", System.Data.DbType.DateTime);
    }
}
