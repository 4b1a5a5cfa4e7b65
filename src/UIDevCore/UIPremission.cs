/*
 * Keeps the logged-in user in the ASP.NET session under one key, so it needs a current request
 * with session state.
 */
using System.Web;

namespace UIDevCore
{
    /// <summary>
    /// 当前登录用户, 保存在 Session 中
    /// </summary>
    public class UIPremission
    {
        private const string SessionKey = "UIDevCore.CurrentUser";

        public bool IsLogin
        {
            get { return CurrentUser != null; }
        }

        public IMember CurrentUser
        {
            // Anything stored under the key that is not an IMember reads as null, and IsLogin then
            // answers false.
            get { return HttpContext.Current.Session[SessionKey] as IMember; }
        }

        /// <summary>
        /// 设置当前用户, null 为退出
        /// </summary>
        public static void SetCurrentUser(IMember member)
        {
            // Passing null logs the user out.
            HttpContext.Current.Session[SessionKey] = member;
        }
    }
}
