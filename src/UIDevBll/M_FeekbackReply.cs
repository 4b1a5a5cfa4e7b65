/*
 * Holds one FeekbackReply row as a serializable model, and its static Table field supplies the
 * column descriptors that query code uses to build SQL against that table.
 */
using System;
using DataAccess;

namespace UIDevBll
{
    /// <summary>
    /// 反馈内容
    /// </summary>
    [Serializable]
    public class M_FeekbackReply: BaseModal
    {
        public M_FeekbackReply()
        { }

        #region Model
        /// <summary>
        /// 是否自增主键(Int32, AllowDBNull, PrimaryKey, AutoSelfIncrement)
        /// </summary>
        public int FDR_ID { get; set; }

        public int FD_ID { get; set; }

        /// <summary>
        /// 是否空(String, AllowDBNull)
        /// </summary>
        public string FDR_Content { get; set; }

        public int C_ID { get; set; }

        public DateTime FDR_Date { get; set; }

        #endregion Model

        /// <summary>
        /// Copies each argument into the property of the same name, so a caller can build a full
        /// row in one call.
        /// </summary>
        public M_FeekbackReply(int FDR_ID, int FD_ID, string FDR_Content, int C_ID, DateTime FDR_Date)
        {
            this.FDR_ID = FDR_ID;
            this.FD_ID = FD_ID;
            this.FDR_Content = FDR_Content;
            this.C_ID = C_ID;
            this.FDR_Date = FDR_Date;
        }


        /// <summary>
        /// A single instance shared by all callers. It is made with the parameterless Columns
        /// constructor, so each column getter returns its static "FeekbackReply.X" QueryColumn
        /// instead of an aliased copy.
        /// </summary>
        public static __UIDevBll.FeekbackReply_Columns Table =  new __UIDevBll.FeekbackReply_Columns();
    }
}
