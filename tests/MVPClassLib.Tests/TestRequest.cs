using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MVPClassLib.Tests
{
    /// <summary>
    /// A request for /app/Default.aspx as the host hands it to a page, with its session.
    /// </summary>
    public class TestRequest : SimpleWorkerRequest
    {
        private bool _secure;
        private int _port;

        private TestRequest(bool secure, int port)
            : base("/app", Path.GetTempPath(), "Default.aspx", "", new StringWriter())
        {
            _secure = secure;
            _port = port;
        }
        public override bool IsSecure()
        {
            return _secure;
        }
        public override int GetLocalPort()
        {
            return _port;
        }
        /// <summary>
        /// makes the request the current one; pass the items of an earlier request to keep its session.
        /// </summary>
        public static SessionStateItemCollection Begin(SessionStateItemCollection items = null, bool secure = false, int port = 80)
        {
            HttpContext context = new HttpContext(new TestRequest(secure, port));
            items = items ?? new SessionStateItemCollection();
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("test", items,
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            return items;
        }
    }
}
