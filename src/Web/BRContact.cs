/*
 * Serves the ContactUs message functions. RunFunction maps a function code to a list query, an
 * insert or a delete, and each one takes the raw post string as its input.
 */
using System;
using System.Web;
using DataAccess;
using UIDevCore;
using CommonUtility;
using CommonUtility.Utility;
using NBearLite;
using System.Data;

namespace UIDevBll.Farm
{
    public class BRContact
    {
        /// <summary>
        /// An unknown fnCode matches no case and returns null. The error parameter is never
        /// assigned here.
        /// </summary>
        public static object RunFunction(string fnCode, string postContent, ref string error)
        {
            object result = null;

            switch (fnCode)
            {
                case "fcts01":
                    result = SelectDatas(postContent);
                    break;
                case "fcts02":
                    result = SaveEntity(postContent);
                    break;
                case "fctd03":
                    result = DelByID(postContent);
                    break;
            }
            return result;
        }

        /// <summary>
        /// 客户留言查询
        /// fcts01
        /// </summary>
        /// <param name="postContent"></param>
        /// <returns></returns>
        public static object SelectDatas(string postContent)
        {
            // Parses the post content into list settings. The same settings object is passed on
            // below, where it drives the paged response.
            PostListSetting setting = UIHelper.GetListSetting(postContent);

            ModalAdapter<M_ContactUs> adapter = new ModalAdapter<M_ContactUs>(M_ContactUs.Table);
            adapter.Select();

            if (setting.HasCondition)
            {
                // Only a subject condition is applied. Other conditions in the settings are
                // ignored, and a missing subject value adds no filter.
                object obj = setting.getCondition(M_ContactUs.Table.CT_Suject);
                if(obj!=null)
                    adapter.Where(M_ContactUs.Table.CT_Suject.Contains(obj.ToString()));
            }

            // Newest messages come first.
            adapter.Order(M_ContactUs.Table.CT_CreateDate.Desc);

            return UIHelper.GetResponseListData<M_ContactUs>(setting, adapter);
        }

        /// <summary>
        /// 保存留言
        /// fcts02
        /// </summary>
        /// <param name="postContent"></param>
        /// <returns></returns>
        public static object SaveEntity(string postContent)
        {
            // Only name, email, subject and message are taken from the posted JSON. The creation
            // date is always the server's current time, so any CT_CreateDate in the post is
            // discarded.
            M_ContactUs model = JsonHelper.DeserializeData<M_ContactUs>(postContent);
            // The result is true only when exactly one row is inserted.
            return DBHelper.DB.Insert(M_ContactUs.Table)
                .AddColumn(M_ContactUs.Table.CT_Name, model.CT_Name)
                .AddColumn(M_ContactUs.Table.CT_Email, model.CT_Email)
                .AddColumn(M_ContactUs.Table.CT_Suject, model.CT_Suject)
                .AddColumn(M_ContactUs.Table.CT_Message, model.CT_Message)
                .AddColumn(M_ContactUs.Table.CT_CreateDate,DateTime.Now).Execute() == 1;
        }

        /// <summary>
        /// 删除留言
        /// fctd03
        /// </summary>
        /// <param name="postContent"></param>
        /// <returns></returns>
        public static object DelByID(string postContent)
        {
            // An empty or null ID string returns false without touching the database. Otherwise
            // the string goes to DelModalByIDs as-is, and the result is true if at least one row
            // was deleted.
            if (!string.IsNullOrEmpty(postContent))
                return DBHelper.DelModalByIDs(M_ContactUs.Table, postContent) > 0;
            return false;
        }
    }
}
