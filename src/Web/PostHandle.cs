/*
 * Answers posted requests by passing the post data and function code to FnAdapter.RunFuntion and
 * returning its result as the response data.
 */
using System.Web;
using UIDevCore;
using CommonUtility.Utility;

namespace UIDevBll.Farm
{
    public class PostHandle:PostHttpHandler
    {
        protected override object GetResponseData(PostData postData, FnCode fncode, ref string error)
        {
            return FnAdapter.RunFuntion(postData,fncode,ref error);
        }
    }
}
