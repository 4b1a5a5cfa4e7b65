/*
 * Turns a posted JSON list setting into one page of rows plus the total count for a ModalAdapter
 * query. The string overload parses first and then delegates to the setting overload.
 */
using CommonUtility.Utility;
using DataAccess;

namespace UIDevCore
{
    public static class UIHelper
    {
        public static PostListSetting GetListSetting(string postContent)
        {
            // An empty body, or JSON that deserializes to null, yields default settings: page 0
            // and size 0, which means every row.
            return (string.IsNullOrEmpty(postContent) ? null : postContent.DeserializeData<PostListSetting>()) ?? new PostListSetting();
        }

        /// <summary>
        /// 列表的一页与满足条件的总行数: {"Total": ..., "Rows": [...]}
        /// </summary>
        public static object GetResponseListData<T>(PostListSetting setting, ModalAdapter<T> adapter) where T : BaseModal
        {
            var section = adapter.GetSection();
            // For example, PageIndex 2 with PageSize 1 gives skip 1. Index 0 or 1, or size 0,
            // gives skip 0.
            int skip = setting.PageSize > 0 && setting.PageIndex > 1 ? (setting.PageIndex - 1) * setting.PageSize : 0;
            // Total counts every matching row, not just the rows on this page.
            return new { Total = section.Count(), Rows = section.ToList(skip, setting.PageSize) };
        }

        public static object GetResponseListData<T>(string postContent, ModalAdapter<T> adapter) where T : BaseModal
        {
            return GetResponseListData(GetListSetting(postContent), adapter);
        }
    }
}
