/*
 * Covers the utility helpers: regex and date validation, list-to-DataTable conversion, the shared
 * HTTP client with its JSON reader, and the WCF channel factory with its certificate callback. The
 * HTTP test starts an HttpListener on a free loopback port that serves one fixed JSON body. Any
 * path other than /ok gets a 404, and the listener is closed in finally.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using RenmeTix.WorkBench.ManagementService;
using RenmeTix.WorkBench.Utility;
using Xunit;

namespace RenmeTix.WorkBench.Tests
{
    /// <summary>
    /// Target type for the JSON body the local server returns.
    /// </summary>
    public class UtilityReply
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }

    public class UtilityTests
    {
        [Fact]
        public void IsMatchRejectsBlankInputUnlessAskedAndHonoursIgnoreCase()
        {
            Assert.True(RegexValidate.IsMatch("abc", "^[a-z]+$"));
            Assert.False(RegexValidate.IsMatch("ABC", "^[a-z]+$"));
            // The third argument turns on ignore-case and the fourth lets blank input through. By
            // default, empty or whitespace input fails even when the pattern would match it.
            Assert.True(RegexValidate.IsMatch("ABC", "^[a-z]+$", true, false));
            Assert.False(RegexValidate.IsMatch("", "^$"));
            Assert.False(RegexValidate.IsMatch("  ", @"^\s*$"));
            Assert.True(RegexValidate.IsMatch("", "^$", false, true));
        }

        /// <summary>
        /// Only yyyyMMdd strings naming a real calendar day pass: 1900 has no leap day while 2000
        /// does, April has 30 days, and separators or empty input fail.
        /// </summary>
        [Theory]
        [InlineData("20231231", true)]
        [InlineData("20240229", true)]
        [InlineData("20000229", true)]
        [InlineData("19000229", false)]
        [InlineData("20230229", false)]
        [InlineData("20230431", false)]
        [InlineData("20231301", false)]
        [InlineData("2023-12-31", false)]
        [InlineData("", false)]
        public void ValidateDateTakesYyyyMMddWithLeapDays(string input, bool valid)
        {
            Assert.Equal(valid, RegexValidate.ValidateDate(input));
        }

        [Fact]
        public void ToDataTableGivesOneRowPerItemAndNullForNoItems()
        {
            // Null and empty lists both give null; otherwise each string becomes one row in the 行名
            // column.
            Assert.Null(ConvertListTable.ToDataTable(null));
            Assert.Null(ConvertListTable.ToDataTable(new System.Collections.Generic.List<string>()));
            var table = ConvertListTable.ToDataTable(new System.Collections.Generic.List<string> { "甲", "乙" });
            Assert.Equal(new[] { "甲", "乙" }, table.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["行名"]));
        }

        private static int FreePort()
        {
            // Port 0 lets the operating system choose a free port, which is read back and released
            // for the test to use.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public void GetResponseReadsJsonGivesDefaultForAFailedRequestAndKeepsTheCallersContext()
        {
            string url = "http://127.0.0.1:" + FreePort() + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            // This loop answers every request until Close makes GetContext throw, which ends the
            // task.
            Task.Run(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch { return; }
                    byte[] body = Encoding.UTF8.GetBytes("{\"Name\":\"甲\",\"Count\":2}");
                    context.Response.StatusCode = context.Request.Url.AbsolutePath == "/ok" ? 200 : 404;
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            try
            {
                HttpClientHelper helper = HttpClientHelper.CreateInstance(url);
                // CreateInstance keeps one shared helper, so a later call with another address
                // returns the same object and base address.
                Assert.Same(helper, HttpClientHelper.CreateInstance("http://127.0.0.1:1/"));

                UtilityReply reply = HttpClientHelper.GetResponse<UtilityReply>(helper.client.GetAsync(url + "ok")).Result;
                Assert.Equal("甲", reply.Name);
                Assert.Equal(2, reply.Count);
                // A 404, and a refused connection on an unused port, both yield null instead of
                // throwing.
                Assert.Null(HttpClientHelper.GetResponse<UtilityReply>(helper.client.GetAsync(url + "missing")).Result);
                string closed = "http://127.0.0.1:" + FreePort() + "/ok";
                Assert.Null(HttpClientHelper.GetResponse<UtilityReply>(helper.client.GetAsync(closed)).Result);

                // GetResponse is expected to leave the caller's SynchronizationContext current
                // after it completes.
                SynchronizationContext outer = SynchronizationContext.Current, context = new SynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(context);
                Assert.Equal("甲", HttpClientHelper.GetResponse<UtilityReply>(helper.client.GetAsync(url + "ok")).Result.Name);
                Assert.Same(context, SynchronizationContext.Current);
                SynchronizationContext.SetSynchronizationContext(outer);
            }
            finally
            {
                listener.Close();
            }
        }

        [Fact]
        public void ServerHelperRegistersItsCertificateCheckOnceAndMakesChannelsFromConfig()
        {
            // Calling Init twice must register the ServerHelper certificate callback only once.
            ServerHelper.Init();
            ServerHelper.Init();
            var checks = ServicePointManager.ServerCertificateValidationCallback.GetInvocationList()
                .Cast<RemoteCertificateValidationCallback>().Where(d => d.Method.DeclaringType == typeof(ServerHelper)).ToList();
            Assert.Single(checks);
            // The callback accepts a certificate only when there are no SSL policy errors.
            Assert.True(checks[0](null, null, null, SslPolicyErrors.None));
            Assert.False(checks[0](null, null, null, SslPolicyErrors.RemoteCertificateNameMismatch));

            // Channels come from the named client endpoint in configuration; an unknown name
            // throws InvalidOperationException.
            IManagementService channel = ServerHelper.CreateRemoteObject<IManagementService>("BasicHttpBinding_IManagementService");
            Assert.Equal("/ManagementService", ((IClientChannel)channel).RemoteAddress.Uri.AbsolutePath);
            Assert.Throws<InvalidOperationException>(() => ServerHelper.CreateRemoteObject<IManagementService>("NoSuchEndpoint"));
        }
    }
}
