using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using Caltavia.Common;
using Newtonsoft.Json;
using Security.Tests.SQLite3;
using Utils.Common;
using Xunit;

namespace Security.Tests.Caltavia
{
    [DataContract]
    public class EchoResponse : AbstractHttpResponse
    {
        [DataMember(Name = "method")] public string Method { get; set; }
        [DataMember(Name = "query")] public string Query { get; set; }
        [DataMember(Name = "contentType")] public string ContentType { get; set; }
        [DataMember(Name = "body")] public string Body { get; set; }
    }

    [DataContract]
    public class EchoRequest
    {
        [DataMember(Name = "id")] public int Id { get; set; }
        [DataMember(Name = "password")] public string Password { get; set; }
    }

    /// <summary>
    /// A loopback HTTP server that answers every request with a JSON echo of it, /html with a page
    /// and /missing with a JSON 404.
    /// </summary>
    public sealed class EchoServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public EchoServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            listener.Prefixes.Add(Url);
            listener.Start();
            Task.Run(Serve);
        }

        public string Url { get; }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                var request = context.Request;
                var body = new StreamReader(request.InputStream).ReadToEnd();
                var (status, type, reply) = request.Url.AbsolutePath switch
                {
                    "/html" => (200, "text/html", "<html><body>page</body></html>"),
                    "/missing" => (404, "application/json", "{\"body\":\"not here\"}"),
                    _ => (200, "application/json; charset=utf-8", JsonConvert.SerializeObject(new Dictionary<string, string>
                    {
                        ["method"] = request.HttpMethod, ["query"] = request.Url.Query, ["contentType"] = request.ContentType, ["body"] = body,
                    })),
                };
                var bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.StatusCode = status;
                context.Response.ContentType = type;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }

    public class HttpHelperTests : IDisposable
    {
        private static readonly HttpRequestParams Params = new HttpRequestParams { Timeout = TimeSpan.FromSeconds(10) };
        private readonly EchoServer server = new EchoServer();
        private readonly TempFolder folder = new TempFolder();
        private readonly HttpHelper http = new HttpHelper("SecurityTests/1.0");
        private readonly EchoRequest request = new EchoRequest { Id = 5, Password = "hunter2" };

        public void Dispose()
        {
            server.Dispose();
            folder.Dispose();
        }

        [Fact]
        public async Task JsonRequestsOfEachVerbReachTheServer()
        {
            var get = http.GetJson<EchoRequest, EchoResponse>(server.Url + "profile", request, Params);
            var post = http.PostJsonForJson<EchoRequest, EchoResponse>(server.Url + "profile", request, Params);
            var put = await http.PutJsonForJsonAsync<EchoRequest, EchoResponse>(server.Url + "profile", request, Params);
            var delete = http.DeleteJsonForJson<EchoRequest, EchoResponse>(server.Url + "profile", request, Params);
            var form = http.PostUrlEncodedForJson<EchoRequest, EchoResponse>(server.Url + "token", request, Params);

            Assert.Equal((HttpStatusCode.OK, "GET", "?id=5&password=hunter2"), (get.StatusCode, get.Method, get.Query));
            Assert.Equal(new[] { "POST", "PUT", "DELETE" }, new[] { post, put, delete }.Select(r => r.Method));
            Assert.All(new[] { post, put, delete }, r => Assert.Equal(5, JsonConvert.DeserializeObject<EchoRequest>(r.Body).Id));
            Assert.Equal("application/json;charset=UTF-8", post.ContentType);
            Assert.Equal(("application/x-www-form-urlencoded", "id=5&password=hunter2"), (form.ContentType, form.Body));
        }

        [Fact]
        public void AFileIsPostedAsAMultipartPartInBinaryOrBase64()
        {
            var file = new FileInfo(folder.File("report.sqlite.gz"));
            File.WriteAllBytes(file.FullName, Enumerable.Range(0, 1000).Select(i => (byte)i).ToArray());

            var binary = http.PostBinaryMultipartFileForJson<EchoResponse>(server.Url + "feedback", file, Params);
            var base64 = http.PostBase64MultipartFileForJson<EchoResponse>(server.Url + "feedback", file, Params);

            Assert.StartsWith("multipart/form-data; boundary=", binary.ContentType);
            Assert.Contains("filename=\"report.sqlite.gz\"\r\nContent-Type: application/octet-stream", binary.Body);
            Assert.Contains("Content-Type: application/base64\r\n\r\n" + Convert.ToBase64String(File.ReadAllBytes(file.FullName)) + "\r\n--", base64.Body);
            Assert.Throws<ArgumentException>(() => http.PostBinaryMultipartFileForJson<EchoResponse>(server.Url + "feedback", new FileInfo(folder.File("none")), Params));
        }

        [Fact]
        public void AReplyThatIsNotJsonIsRefusedAndAnErrorStatusIsKept()
        {
            var page = http.GetJson<EchoResponse>(server.Url + "html", null, Params);
            var html = http.GetHtml<EchoResponse>(server.Url + "html", null, Params);
            var missing = http.GetJson<EchoResponse>(server.Url + "missing", null, Params);
            var unreachable = http.GetJson<EchoResponse>("http://127.0.0.1:1/", null, Params);

            Assert.Null(page.StatusCode);
            Assert.Contains("Content type mismatched", page.Raw);
            Assert.Equal((HttpStatusCode.OK, "<html><body>page</body></html>"), (html.StatusCode, html.Raw));
            Assert.Equal((HttpStatusCode.NotFound, "not here"), (missing.StatusCode, missing.Body));
            Assert.NotEqual(WebExceptionStatus.Success, unreachable.HttpStatus);
            Assert.Null(unreachable.StatusCode);
        }

        [Fact]
        public void SecretsAreMaskedInTheTrace()
        {
            var (publicKey, privateKey) = AsymmetricCrypto.GenerateRsaKeyPair();
            using var traceDb = new TraceLogDatabase(folder.File("tracelog.db"), global::SQLite3.Android.NativeDatabaseConnectionImplFactory.Factory,
                AsymmetricCrypto.DeserializePublicKeyAsync(publicKey).Result);
            traceDb.Initialize();

            new HttpHelper("SecurityTests/1.0", traceDb).PostJsonForJson<EchoRequest, EchoResponse>(server.Url + "login", request, Params);

            Assert.True(traceDb.DecryptAll(privateKey));
            traceDb.Dispose();
            using var raw = new TestDatabase<TraceLogDBModel>(folder.File("tracelog.db"));
            raw.Initialize();
            var traces = raw.Run(conn => conn.Select<TraceRow>("SELECT EventId, Data FROM SystemTrace WHERE EventId = ?;", CaltaviaAppTrace.SystemEvent.HttpOutgoing));
            Assert.Contains(traces, t => t.Data.Contains("\"password\": \"******\""));
            Assert.DoesNotContain(traces, t => t.Data.Contains("hunter2"));
        }
    }
}
