/*
 * Receives a single file upload and writes a one-character status to the response: "0" means not
 * saved, "1" means saved, and "2" means too large.
 */
using System.Web;
using CommonUtility.IO;

namespace UIDevBll.Farm
{
    public class UploadHandle : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            // Stays "0" when there is no file, the target path is empty, or UploadFile fails.
            string outresult = "0";
            if (context.Request.Files.Count > 0)
            {
                var file = context.Request.Files[0];
                // The limit is 200 × 1024 = 204800 bytes, so a file of exactly 204800 bytes is
                // still accepted. Only the first file in the request is checked and saved.
                if (file.ContentLength <= 200 * 1024)
                {
                    // The destination comes from the posted hidUPFName form field.
                    string path = context.Request.Form["hidUPFName"];
                    if (!string.IsNullOrEmpty(path))
                    {
                        if (FileTools.UploadFile(context.Request.Files[0], path))
                            outresult = "1";
                    }
                }
                else
                    outresult = "2";
            }
            context.Response.Write(outresult);
        }

        public bool IsReusable
        {
            get
            {
                // Returning false makes ASP.NET create a new handler for each request.
                return false;
            }
        }
    }
}
