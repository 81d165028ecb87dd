/*
 * Runs each test against a local HTTP server that HttpListener hosts on a free loopback port, with
 * a background thread serving it, and checks both what HelperApi returns and the request line the
 * server recorded. The constructor binds and starts the listener before any test runs. Dispose
 * closes it, which makes the blocking GetContext throw, and the empty catch then ends the serving
 * loop. The request list is shared between that thread and the test. Each entry is added before
 * the response is written, so it is already there when a synchronous call returns.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Veldazo.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test and disposes it afterwards, so every test gets its
    /// own port, listener and request list.
    /// </summary>
    public class ApiTests : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly List<string> requests = new List<string>();
        readonly string url;

        // A web API on 127.0.0.1: records each request as "METHOD url | Authorization | body"
        // and answers "reply to <body>", or 400 with a body under /error.
        public ApiTests()
        {
            // Port 0 lets the OS pick a free port. The socket is stopped right away so that
            // HttpListener can take that port, and the prefix built from it must end in a slash.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            listener.Prefixes.Add(url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    lock (requests)
                    {
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " | " + context.Request.Headers["Authorization"] + " | " + body);
                    }
                    // AbsolutePath leaves out the query, so /error with any query still gets the
                    // 400 reply.
                    byte[] reply = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath == "/error" ? "no such customer" : "reply to " + body);
                    context.Response.StatusCode = context.Request.Url.AbsolutePath == "/error" ? 400 : 200;
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        [Fact]
        public void GetSendsTheTokenAndTheQuery()
        {
            HelperApi api = new HelperApi();
            NameValueCollection query = new NameValueCollection();
            query.Add("name", "Ann");
            query.Add("id", "3");

            Assert.Equal("reply to ", Encoding.UTF8.GetString(api.OAuth2Get("tok1", url + "customers", query)));
            // The reply is ignored here. The object's properties become the query, as the second
            // recorded request shows: the null Missing is left out, and the DateTime is written
            // with milliseconds and a Z, its colons escaped as %3a.
            api.OAuth2Get("tok2", url + "customers", (object)new { Code = 7, Missing = (string)null, From = new DateTime(2024, 3, 5, 14, 30, 0) });

            Assert.Equal("GET /customers?name=Ann&id=3 | Bearer tok1 | ", requests[0]);
            Assert.Equal("GET /customers?Code=7&From=2024-03-05T14%3a30%3a00.000Z | Bearer tok2 | ", requests[1]);
        }

        [Fact]
        public void PostAndDeleteSendTheirJson()
        {
            HelperApi api = new HelperApi();

            // Post returns the reply as a string, where Get returns bytes.
            Assert.Equal("reply to {\"id\":1}", api.OAuth2Post("tok", url + "customers", "{\"id\":1}"));
            // more deletes than the two connections a host gets: each must hand its connection back
            for (int i = 0; i < 3; i++)
                api.OAuth2Delete("tok", url + "customers/1", "{\"id\":1}");

            Assert.Equal(new[] { "POST /customers | Bearer tok | {\"id\":1}", "DELETE /customers/1 | Bearer tok | {\"id\":1}", "DELETE /customers/1 | Bearer tok | {\"id\":1}", "DELETE /customers/1 | Bearer tok | {\"id\":1}" }, requests);
        }

        [Fact]
        public void ServerErrorsCarryTheirBody()
        {
            HelperApi api = new HelperApi();

            Assert.Contains("no such customer", Assert.Throws<Exception>(() => api.OAuth2Get("tok", url + "error", new NameValueCollection())).Message);
            Assert.Contains("no such customer", Assert.Throws<Exception>(() => api.OAuth2Get("tok", url + "error", (object)null)).Message);
            Assert.Contains("no such customer", Assert.Throws<Exception>(() => api.OAuth2Post("tok", url + "error", "{}")).Message);
            // For Delete the test checks that the WebException raised by the 400 is kept as the
            // InnerException.
            Assert.IsType<WebException>(Assert.Throws<Exception>(() => api.OAuth2Delete("tok", url + "error", "{}")).InnerException);
            // nothing answers on port 1: the failure without a response is raised too
            Assert.IsType<WebException>(Assert.Throws<Exception>(() => api.OAuth2Get("tok", "http://127.0.0.1:1/", new NameValueCollection())).InnerException);
            Assert.IsType<WebException>(Assert.Throws<Exception>(() => api.OAuth2Get("tok", "http://127.0.0.1:1/", (object)null)).InnerException);
        }
    }
}
