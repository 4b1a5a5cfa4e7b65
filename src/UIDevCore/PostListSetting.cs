using System.Collections.Generic;
using NBearLite;

namespace UIDevCore
{
    /// <summary>
    /// 列表的设置: 页码 (从 1 开始), 每页行数 (0 为全部), 条件 (列名: 值), Where
    /// </summary>
    public class PostListSetting
    {
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public Dictionary<string, object> Condition { get; set; }
        public string Where { get; set; }

        public bool HasCondition
        {
            get { return Condition != null && Condition.Count > 0; }
        }

        /// <summary>
        /// 该列的条件, 没有时为 null
        /// </summary>
        public object getCondition(QueryColumn column)
        {
            object value;
            return Condition != null && Condition.TryGetValue(column.Name, out value) ? value : null;
        }
    }
}
