/*
 * Holds one customer record as a serializable model, with a static Table descriptor that queries
 * use to name customer columns, as the order handlers do.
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
	/// Customer
	/// </summary>
	[Serializable]
	public class M_Customer: BaseModal
	{
		/// <summary>
		/// Backing fields for the properties below; when unset, C_LastLoginDate holds
		/// DateTime.MinValue and C_State holds false.
		/// </summary>
		private int _C_ID;
		private string _C_Name;
		private string _C_Email;
		private string _C_Phone;
		private string _C_Address;
		private DateTime _C_LastLoginDate;
		private bool _C_State;
		private string _C_Password;
		private string _C_Desc;
        private string oldPsd;
		#region Model
        public M_Customer()
		{

		}
        /// <summary>
        /// Fills every mapped field; OldPsd is not a constructor argument and stays null.
        /// </summary>
        public M_Customer(int C_ID, string C_Name, string C_Email, string C_Phone, string C_Address, DateTime C_LastLoginDate, bool C_State, string C_Password, string C_Desc)
		{
			this._C_ID=C_ID;
			this._C_Name=C_Name;
			this._C_Email=C_Email;
			this._C_Phone=C_Phone;
			this._C_Address=C_Address;
			this._C_LastLoginDate=C_LastLoginDate;
			this._C_State=C_State;
			this._C_Password=C_Password;
			this._C_Desc=C_Desc;
		}
		public int C_ID
		{
			set{ _C_ID=value;}
			get{return _C_ID;}
		}
		public string C_Name
		{
			set{ _C_Name=value;}
			get{return _C_Name;}
		}
		public string C_Email
		{
			set{ _C_Email=value;}
			get{return _C_Email;}
		}
		public string C_Phone
		{
			set{ _C_Phone=value;}
			get{return _C_Phone;}
		}
		public string C_Address
		{
			set{ _C_Address=value;}
			get{return _C_Address;}
		}
		public DateTime C_LastLoginDate
		{
			set{ _C_LastLoginDate=value;}
			get{return _C_LastLoginDate;}
		}
		public bool C_State
		{
			set{ _C_State=value;}
			get{return _C_State;}
		}
		public string C_Password
		{
			set{ _C_Password=value;}
			get{return _C_Password;}
		}
		public string C_Desc
		{
			set { _C_Desc = value; }
			get { return _C_Desc; }
		}
        public string OldPsd { get { return oldPsd; } set { oldPsd = value; } }
		#endregion Model
        /// <summary>
        /// Shared static instance; its C_ID and C_Name columns are referenced in joins and filters
        /// by the order handlers.
        /// </summary>
        public static __UIDevBll.Customer_Columns Table = new __UIDevBll.Customer_Columns();
	}
}
