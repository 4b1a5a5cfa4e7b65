using System.Configuration;

namespace UIDevCore
{
    /// <summary>
    /// 功能: 所在的类与所需的角色, 见 Web.config 的 appSettings (功能编号 = "类名,角色")
    /// </summary>
    public class FnCode
    {
        public string ClassName { get; set; }
        public int Role { get; set; }

        /// <summary>
        /// 功能编号对应的功能, 没有时为 null
        /// </summary>
        public static FnCode GetFnCode(string no)
        {
            string value = ConfigurationManager.AppSettings[no ?? ""];
            if (string.IsNullOrEmpty(value))
                return null;
            string[] parts = value.Split(',');
            return new FnCode { ClassName = parts[0], Role = int.Parse(parts[1]) };
        }
    }
}
