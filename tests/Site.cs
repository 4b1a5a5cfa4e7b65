using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using Mono.Data.Sqlite;
using Newtonsoft.Json.Linq;
using UIDevBll.Farm;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Base of every test class: each test gets a fresh database, made from the site's schema.sql
    /// in a folder of its own that the site's connection string finds as |DataDirectory|.
    /// </summary>
    public class Site
    {
        public static readonly string Upload = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Upload");

        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src/Web/"));

        static Site()
        {
            // the site's root as Mono's ASP.NET host gives it: its Web.config is then the configuration
            AppDomain.CurrentDomain.SetData(".appPath", Root);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
        }

        public Site()
        {
            string folder = Path.Combine(Path.GetTempPath(), "site-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(folder, "site.db")))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
                cmd.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// A request for PostHandle.ashx with its query, mapping the site's paths as the host would
    /// </summary>
    public class WorkerRequest : SimpleWorkerRequest
    {
        public WorkerRequest(string query, TextWriter output) : base("/", Site.Root, "PostHandle.ashx", query, output)
        {
        }

        public override string MapPath(string virtualPath)
        {
            return Path.Combine(Site.Root, virtualPath.TrimStart('/'));
        }
    }

    /// <summary>
    /// A browser posting No and Body to PostHandle, its session kept across its posts as its cookie would.
    /// </summary>
    public class Browser
    {
        private readonly SessionStateItemCollection items = new SessionStateItemCollection();

        public JObject Post(string no, string body)
        {
            StringWriter writer = new StringWriter();
            HttpContext context = new HttpContext(new WorkerRequest(
                "No=" + HttpUtility.UrlEncode(no) + "&Body=" + HttpUtility.UrlEncode(body), writer));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", items,
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            new PostHandle().ProcessRequest(context);
            context.Response.Flush();
            return JObject.Parse(writer.ToString());
        }

        /// <summary>
        /// Answers the function's Data
        /// </summary>
        public JToken Data(string no, string body)
        {
            return Post(no, body)["Data"];
        }

        /// <summary>
        /// A browser in which name has registered and so is logged in ("admin" is the admin)
        /// </summary>
        public static Browser Registered(string name)
        {
            Browser browser = new Browser();
            Assert.True((bool)browser.Data("fcur01", "{'C_Name':'" + name + "','C_Password':'pw'}"));
            return browser;
        }
    }
}
