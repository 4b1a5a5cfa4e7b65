/*
 * Serializable entity for one contact-us message, holding the id, sender name and email, subject,
 * message and creation date in plain get/set properties.
 */
using System;
using System.Data.Common;
using NBearLite;
using DataAccess;
using __UIDevBll;

namespace UIDevBll {
	    /// <summary>
    /// 联系我们模块
    /// </summary>
		[Serializable]
	public class M_ContactUs : BaseModal {
				/// <summary>
				/// Shared column set used to build queries on this table, for example
				/// M_ContactUs.Table.CT_Name. Because it is static, every instance and caller uses
				/// the one unaliased ContactUs_Columns.
				/// </summary>
				public static ContactUs_Columns Table=new ContactUs_Columns();
	
		public M_ContactUs()
		{
		}
		
		/// <summary>
		/// Copies each argument into its backing field; no value is checked.
		/// </summary>
		public M_ContactUs(int CT_ID,string CT_Name,string CT_Email,string CT_Suject,string CT_Message,DateTime CT_CreateDate)
		{
			this._CT_ID=CT_ID;
			this._CT_Name=CT_Name;
			this._CT_Email=CT_Email;
			this._CT_Suject=CT_Suject;
			this._CT_Message=CT_Message;
			this._CT_CreateDate=CT_CreateDate;
		}
	
                			private int _CT_ID;

		public int CT_ID{
			get{
				return _CT_ID;
			}
			set{
				_CT_ID=value;
			}
		}
		            			private string _CT_Name;

		
		public string CT_Name{
			get{
				return _CT_Name;
			}
			set{
				_CT_Name=value;
			}
		}
		            			private string _CT_Email;

		
		public string CT_Email{
			get{
				return _CT_Email;
			}
			set{
				_CT_Email=value;
			}
		}
		            			private string _CT_Suject;

		
		public string CT_Suject{
			get{
				return _CT_Suject;
			}
			set{
				_CT_Suject=value;
			}
		}
		            			private string _CT_Message;

		
		public string CT_Message{
			get{
				return _CT_Message;
			}
			set{
				_CT_Message=value;
			}
		}
		            			private DateTime _CT_CreateDate;

		
		public DateTime CT_CreateDate{
			get{
				return _CT_CreateDate;
			}
			set{
				_CT_CreateDate=value;
			}
		}
		    }
}
