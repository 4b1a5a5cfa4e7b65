/*
 * Routes a posted request to a business class: fncode.ClassName picks the class, and postData.No
 * and postData.Body become its function code and content, with error passed through by reference.
 * A class name that is not listed returns null.
 */
using UIDevCore;
using DataAccess;

namespace UIDevBll.Farm
{
    public class FnAdapter
    {
        public static object RunFuntion(PostData postData, FnCode fncode, ref string error)
        {

            switch (fncode.ClassName)
            {
                case "BRCustomer":
                    return BRCustomer.RunFunction(postData.No, postData.Body, ref error);
                case "BRNews":
                    return BRNews.RunFunction(postData.No, postData.Body, ref error);
                case "BRProduct":
                    return BRProduct.RunFunction(postData.No, postData.Body, ref error);
                case "BRContact":
                    return BRContact.RunFunction(postData.No, postData.Body, ref error);
                case "BRFeedback":
                    return BRFeedback.RunFunction(postData.No, postData.Body, ref error);
                case "BROrder":
                    return BROrder.RunFunction(postData.No, postData.Body, ref error);
                // This null looks the same to the caller as a handler that returned null.
                default:
                    return null;
            }
        }
    }
}
