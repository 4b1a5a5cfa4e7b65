/*
 * Adds a string extension that turns JSON into a typed object with Json.NET.
 */
using Newtonsoft.Json;

namespace CommonUtility.Utility
{
    public static class JsonHelper
    {
        /// <summary>
        /// 将 JSON 字符串反序列化为对象
        /// </summary>
        public static T DeserializeData<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
