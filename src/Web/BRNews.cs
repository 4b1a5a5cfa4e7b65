/*
 * Serves the news functions. RunFunction dispatches a function code to a list query, a save, a
 * fetch by ID or a delete, and each one consumes the raw post string.
 */
using System;
using System.Linq;
using CommonUtility;
using UIDevCore;
using NBearLite;
using CommonUtility.Utility;
using DataAccess;

namespace UIDevBll.Farm
{
    public class BRNews
    {
        /// <summary>
        /// fns02 and fns06 both run the same SelectNews query. An unknown code returns null, and
        /// error is never set.
        /// </summary>
        public static object RunFunction(string fnCode, string postContent, ref string error)
        {
            object result = null;

            switch (fnCode)
            {
                case "fns02":
                    result = SelectNews(postContent);
                    break;
                case "fns03":
                    result = SaveNews(postContent);
                    break;
                case "fng04":
                    result = GetNewsByID(postContent);
                    break;
                case "fnd05":
                    result = DelNewsByIDs(postContent);
                    break;
                case "fns06":
                    result = SelectNews(postContent);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Newest first by N_Date. Paging and filtering come from GetResponseListData, which
        /// receives the raw post string rather than parsed settings.
        /// </summary>
        public static object SelectNews(string postContent)
        {
            ModalAdapter<M_News> adapter = new ModalAdapter<M_News>(M_News.Table);

            adapter.Select().Order(M_News.Table.N_Date.Desc);

            return UIHelper.GetResponseListData<M_News>(postContent, adapter);
         }

        /// <summary>
        /// Title and content come from the posted JSON. N_Date is reset to the current time on
        /// every save, including edits.
        /// </summary>
        public static object SaveNews(string postContent)
        {
            M_News news = JsonHelper.DeserializeData<M_News>(postContent);
            SaveSqlSection section = DBHelper.DB.Save(M_News.Table).AddColumn(M_News.Table.N_Title, news.N_Title)
                .AddColumn(M_News.Table.N_Centent, news.N_Centent).AddColumn(M_News.Table.N_Date, DateTime.Now);
            // When N_ID is positive, the statement is restricted to that row. When it is zero or
            // negative, no filter is added. Either way, success means exactly one affected row.
            if (news.N_ID > 0)
                section.Where(M_News.Table.N_ID == news.N_ID);
            return section.Execute()==1;
        }

        /// <summary>
        /// Returns only the ID, title and content columns. The raw post string is compared directly
        /// against N_ID.
        /// </summary>
        public static object GetNewsByID(string postContent)
        {
            ModalAdapter<M_News> get = new ModalAdapter<M_News>(M_News.Table);

            return get.Select(M_News.Table.N_ID, M_News.Table.N_Title, M_News.Table.N_Centent)
                .Where(M_News.Table.N_ID == postContent).GetData();
        }

        /// <summary>
        /// Follows the same rule as the contact delete: an empty input returns false, and otherwise
        /// the result is true if DelModalByIDs removed at least one row.
        /// </summary>
        public static object DelNewsByIDs(string postContent)
        {
            if (!string.IsNullOrEmpty(postContent))
                return DBHelper.DelModalByIDs(M_News.Table, postContent) > 0;
            return false;
        }
    }
}
