/*
 * Feedback threads and their replies: RunFunction maps a function code to a handler that reads or
 * writes the feedback and reply tables through NBearLite. Three static left joins pull the
 * poster's C_Name from the customer table into the admin list, the single-entry view and the reply
 * list. Posting, replying and listing one's own entries need UIPremission.IsLogin and stamp rows
 * with CurrentUser.ID. Adding a reply also refreshes the parent's FD_UpdateTime, which orders
 * GetMyFeedbacks, and deleting feedback also deletes its replies.
 */
using System;
using System.Web;
using System.Data;
using System.Data.Common;
using UIDevCore;
using DataAccess;
using NBearLite;
using CommonUtility.Utility;

namespace UIDevBll.Farm
{
    public class BRFeedback
    {
        #region Join Query Tables

        /// <summary>
        /// Join used by SelectDatas: the list columns of each feedback plus the author's name. The
        /// left join keeps entries whose C_ID has no customer row.
        /// </summary>
        public static JoinTable selectFD = new JoinTable(M_Customer.Table, M_Feekback.Table.C_ID == M_Customer.Table.C_ID, EJoinType.LeftJoin,
            new ExpressionClip[]
            {
                M_Feekback.Table.FD_ID,
                M_Feekback.Table.FD_Subject,
                M_Feekback.Table.FD_UpdateTime,
                M_Feekback.Table.C_ID,
                M_Feekback.Table.FD_Date,
                M_Customer.Table.C_Name,
            });

        /// <summary>
        /// Join used by GetEntityByID; it adds FD_Content for the detail view.
        /// </summary>
        public static JoinTable selectOneFD = new JoinTable(M_Customer.Table, M_Feekback.Table.C_ID == M_Customer.Table.C_ID, EJoinType.LeftJoin,
            new ExpressionClip[]
            {
                M_Feekback.Table.FD_ID,
                M_Feekback.Table.FD_Subject,
                M_Feekback.Table.FD_Date,
                M_Customer.Table.C_Name,
                M_Feekback.Table.FD_Content,
            });

        /// <summary>
        /// Join used by GetReplys, giving each reply's text, date and replier name.
        /// </summary>
        public static JoinTable selectReply = new JoinTable(M_Customer.Table, M_FeekbackReply.Table.C_ID == M_Customer.Table.C_ID, EJoinType.LeftJoin,
            new ExpressionClip[]
            {
                M_FeekbackReply.Table.FDR_ID,
                M_FeekbackReply.Table.FDR_Content,
                M_FeekbackReply.Table.FDR_Date,
                M_Customer.Table.C_Name,
            });

        #endregion

        public static object RunFunction(string fnCode, string postContent, ref string error)
        {
            // Unknown codes return null.
            object rs = null;
            switch (fnCode)
            {
                case "ffs01":
                    rs = SelectDatas(postContent);
                    break;
                case "ffs02":
                    rs = SaveEntity(postContent);
                    break;
                case "ffd03":
                    rs = DelByID(postContent);
                    break;
                case "ffg04":
                    rs = GetMyFeedbacks(postContent);
                    break;
                case "ffg05":
                    rs = GetEntityByID(postContent);
                    break;
                // 留言回复
                case "ffrs06":
                    rs = SaveReply(postContent);
                    break;
                case "ffrg07":
                    rs = GetReplys(postContent);
                    break;
                case "ffrd08":
                    rs = DelReplyByID(postContent);
                    break;
            }
            return rs;
        }

        #region Admin Management function
        
        /// <summary>
        /// Admin list of every customer's feedback, optionally filtered by a subject substring,
        /// with the newest FD_Date first.
        /// </summary>
        public static object SelectDatas(string postContent)
        {
            PostListSetting ps = UIHelper.GetListSetting(postContent);

            ModalAdapter<M_Feekback> ada = new ModalAdapter<M_Feekback>(M_Feekback.Table);
            ada.Join(selectFD);

            if (ps.HasCondition)
            {
                var mm = ps.getCondition(M_Feekback.Table.FD_Subject);
                if (mm != null) ada.Where(M_Feekback.Table.FD_Subject.Contains(mm.ToString()));
            }

            ada.Order(M_Feekback.Table.FD_Date.Desc);
            return UIHelper.GetResponseListData<M_Feekback>(ps, ada);
        }

        #endregion

        /// <summary>
        /// Returns null rather than a list when nobody is logged in. Otherwise it lists the current
        /// user's entries, most recently replied to or posted first, because FD_UpdateTime starts
        /// at the post time and SaveReply moves it forward.
        /// </summary>
        public static object GetMyFeedbacks(string postContent)
        {
            UIPremission up = new UIPremission();
            if (up.IsLogin)
            {
                PostListSetting ps = UIHelper.GetListSetting(postContent);

                ModalAdapter<M_Feekback> ada = new ModalAdapter<M_Feekback>(M_Feekback.Table);
                ada.Select(M_Feekback.Table.FD_ID, M_Feekback.Table.FD_Subject, M_Feekback.Table.FD_UpdateTime, M_Feekback.Table.FD_Date)
                    .Where(M_Feekback.Table.C_ID == up.CurrentUser.ID);

                ada.Order(M_Feekback.Table.FD_UpdateTime.Desc);

                return UIHelper.GetResponseListData<M_Feekback>(ps, ada);
            }
            return null;
        }

        /// <summary>
        /// Returns false when nobody is logged in. FD_Date and FD_UpdateTime both start at the same
        /// moment, and the author comes from UIPremission.CurrentUser, not from the posted data.
        /// </summary>
        public static object SaveEntity(string postContent)
        {
            UIPremission up = new UIPremission();
            if (up.IsLogin)
            {
                M_Feekback ms = postContent.DeserializeData<M_Feekback>();
                int i = DBHelper.DB.Insert(M_Feekback.Table)
                    .AddColumn(M_Feekback.Table.FD_Subject, ms.FD_Subject)
                    .AddColumn(M_Feekback.Table.FD_Content, ms.FD_Content)
                    .AddColumn(M_Feekback.Table.C_ID, up.CurrentUser.ID)
                    .AddColumn(M_Feekback.Table.FD_Date, DateTime.Now)
                    .AddColumn(M_Feekback.Table.FD_UpdateTime, DateTime.Now)
                    .Execute();
                return i == 1;
            }
            return false;
        }

        /// <summary>
        /// The post text is the feedback id itself; the result carries the author's name through
        /// selectOneFD.
        /// </summary>
        public static object GetEntityByID(string postContent)
        {
            ModalAdapter<M_Feekback> ada = new ModalAdapter<M_Feekback>(M_Feekback.Table);
            return ada.Join(selectOneFD).Where(M_Feekback.Table.IDColumn == postContent).GetData();
        }

        /// <summary>
        /// Takes a comma-separated id list such as "4,7". Replies are removed for every id in the
        /// list, but only when at least one feedback row was deleted.
        /// </summary>
        public static object DelByID(string postContent)
        {
            if (!string.IsNullOrEmpty(postContent))
            {
                int i = DBHelper.DelModalByIDs(M_Feekback.Table, postContent);
                if (i > 0)
                {
                    //同时删除该留言的回复
                    DBHelper.DB.Delete(M_FeekbackReply.Table)
                        .Where(M_FeekbackReply.Table.FD_ID.In(postContent.Split(','))).Execute();
                    return true;
                }
            }
            return false;
        }
        #region 留言回复处理

        /// <summary>
        /// Needs a login and a positive FD_ID. After the reply row is inserted, the parent's
        /// FD_UpdateTime is set to now, so GetMyFeedbacks shows that thread first. The return value
        /// depends only on the insert.
        /// </summary>
        public static object SaveReply(string postContent)
        {
            UIPremission up = new UIPremission();
            if (up.IsLogin)
            {

                M_FeekbackReply ms = postContent.DeserializeData<M_FeekbackReply>();
                if (ms.FD_ID > 0)
                {
                    int i = DBHelper.DB.Insert(M_FeekbackReply.Table)
                        .AddColumn(M_FeekbackReply.Table.FD_ID, ms.FD_ID)
                        .AddColumn(M_FeekbackReply.Table.FDR_Content, ms.FDR_Content)
                        .AddColumn(M_FeekbackReply.Table.C_ID, up.CurrentUser.ID)
                        .AddColumn(M_FeekbackReply.Table.FDR_Date, DateTime.Now)
                        .Execute();
                    if (i == 1)
                    {
                        DBHelper.DB.Update(M_Feekback.Table)
                            .AddColumn(M_Feekback.Table.FD_UpdateTime, DateTime.Now)
                            .Where(M_Feekback.Table.IDColumn == ms.FD_ID).Execute();
                        return true;
                    }
                }
            }
            return false;
        }

        public static object GetReplys(string postContent)
        {
            PostListSetting ps = UIHelper.GetListSetting(postContent);

            // ps.Where carries the feedback id whose replies are listed, newest first; without it
            // the method returns null.
            if (!string.IsNullOrEmpty(ps.Where))
            {
                ModalAdapter<M_FeekbackReply> ada = new ModalAdapter<M_FeekbackReply>(M_FeekbackReply.Table);
                ada.Join(selectReply).Where(M_FeekbackReply.Table.FD_ID == ps.Where).Order(M_FeekbackReply.Table.FDR_Date.Desc);
                return UIHelper.GetResponseListData<M_FeekbackReply>(ps, ada);
            }
            return null;
        }

        /// <summary>
        /// Deletes replies by a comma-separated id list; the parent's FD_UpdateTime is left as it
        /// is.
        /// </summary>
        public static object DelReplyByID(string postContent)
        {
            if (!string.IsNullOrEmpty(postContent))
                return DataAccess.DBHelper.DelModalByIDs(M_FeekbackReply.Table, postContent) > 0;
            return false;
        }

        #endregion

    }
}
