/*
 * Serves every posted call to a function number. It looks up the function, compares the caller's
 * role with the role the function requires, and only then hands the call to the subclass's
 * GetResponseData. The reply is always JSON with Data and Error, whether the call is refused or
 * not.
 */
using System.Web;
using System.Web.SessionState;
using Newtonsoft.Json;

namespace UIDevCore
{
    /// <summary>
    /// 处理页面提交: 字段 No (功能编号) 与 Body (内容), 返回 JSON {"Data": ..., "Error": ...}
    /// </summary>
    public abstract class PostHttpHandler : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// 没有该功能
        /// </summary>
        public const string Error_NoFunction = "e001";
        /// <summary>
        /// 用户的角色低于功能所需的角色
        /// </summary>
        public const string Error_NoPremission = "e002";

        public void ProcessRequest(HttpContext context)
        {
            PostData postData = new PostData { No = context.Request["No"], Body = context.Request["Body"] };
            // An empty error means success, and the subclass may set one through the ref
            // parameter.
            string error = string.Empty;
            object data = null;
            FnCode fncode = FnCode.GetFnCode(postData.No);
            UIPremission up = new UIPremission();
            // A caller who is not logged in counts as role 0. For example, a function that needs
            // role 1 refuses a guest with e002, and Data stays null.
            if (fncode == null)
                error = Error_NoFunction;
            else if ((up.IsLogin ? int.Parse(up.CurrentUser.Role) : 0) < fncode.Role)
                error = Error_NoPremission;
            else
                data = GetResponseData(postData, fncode, ref error);
            context.Response.ContentType = "application/json";
            // The reply has the same shape for refusals and results, so callers read Error first.
            context.Response.Write(JsonConvert.SerializeObject(new { Data = data, Error = error }));
        }

        protected abstract object GetResponseData(PostData postData, FnCode fncode, ref string error);

        public bool IsReusable
        {
            // Returning false makes ASP.NET create a new handler for each request.
            get { return false; }
        }
    }
}
