/*
 * Serializable entity for one feedback entry. BRFeedback fills FD_Subject, FD_Content and C_ID
 * from posted data when saving, and its list and detail queries return these columns.
 */
using System;
using System.Data.Common;
using NBearLite;
using DataAccess;
using __UIDevBll;

namespace UIDevBll {
	    /// <summary>
    /// 留言理论实体类
    /// </summary>
		[Serializable]
	public class M_Feekback : BaseModal {
				/// <summary>
				/// Static, unaliased Feekback_Columns used as M_Feekback.Table in every BRFeedback
				/// query.
				/// </summary>
				public static Feekback_Columns Table=new Feekback_Columns();
	
		public M_Feekback()
		{
		}
		
		public M_Feekback(int FD_ID,string FD_Subject,string FD_Content,int C_ID,DateTime FD_Date,DateTime FD_UpdateTime)
		{
			this._FD_ID=FD_ID;
			this._FD_Subject=FD_Subject;
			this._FD_Content=FD_Content;
			this._C_ID=C_ID;
			this._FD_Date=FD_Date;
			this._FD_UpdateTime=FD_UpdateTime;
		}
	
                			/// <summary>
                			/// Row id, which the table's IDColumn also returns.
                			/// </summary>
                			private int _FD_ID;

		public int FD_ID{
			get{
				return _FD_ID;
			}
			set{
				_FD_ID=value;
			}
		}
		            			private string _FD_Subject;

		/// <summary>
        /// 留言主题
        /// </summary>
		
		public string FD_Subject{
			get{
				return _FD_Subject;
			}
			set{
				_FD_Subject=value;
			}
		}
		            			private string _FD_Content;

		/// <summary>
        /// 留言内容
        /// </summary>
		
		public string FD_Content{
			get{
				return _FD_Content;
			}
			set{
				_FD_Content=value;
			}
		}
		            			/// <summary>
		            			/// Holds the posting customer's id, which BRFeedback's joins match
		            			/// against the customer table's C_ID.
		            			/// </summary>
		            			private int _C_ID;

		/// <summary>
        /// 留言用户
        /// </summary>
		
		public int C_ID{
			get{
				return _C_ID;
			}
			set{
				_C_ID=value;
			}
		}
		            			private DateTime _FD_Date;

		/// <summary>
        /// 留言时间
        /// </summary>
		
		public DateTime FD_Date{
			get{
				return _FD_Date;
			}
			set{
				_FD_Date=value;
			}
		}
		            			/// <summary>
		            			/// Equals FD_Date when the entry is posted; SaveReply moves it to
		            			/// the time of the newest reply.
		            			/// </summary>
		            			private DateTime _FD_UpdateTime;

		/// <summary>
        /// 更后留言时间
        /// </summary>
		
		public DateTime FD_UpdateTime{
			get{
				return _FD_UpdateTime;
			}
			set{
				_FD_UpdateTime=value;
			}
		}
		    }
}
