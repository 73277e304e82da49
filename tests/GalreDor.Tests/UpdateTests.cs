/*
 * Tests Update.HttpGet against LocalServer, an HttpListener on a free loopback port that serves
 * requests on a background task until it is disposed. Replies either echo the query or carry an
 * error status. A port with nothing listening on it stands for an absent server.
 */
using GalreDor.Class;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace GalreDor.Tests
{
    /// <summary>
    /// A server on 127.0.0.1 that answers each GET with the given status and a body, until disposed.
    /// </summary>
    internal sealed class LocalServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly string Url;
        /// <summary>
        /// Body and Status are read on each request, so a test can change them between calls.
        /// </summary>
        public string Body;
        public int Status = 200;

        public LocalServer(string body)
        {
            Body = body;
            Url = "http://127.0.0.1:" + FreePort() + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    // Dispose closes the listener, which makes GetContext throw; returning then
                    // ends the task.
                    try { context = listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                    // {query} becomes the request's query with its leading ?, for example
                    // ?id=1&v=2, or empty when there is none.
                    byte[] bytes = Encoding.UTF8.GetBytes(Body.Replace("{query}", context.Request.Url.Query));
                    context.Response.StatusCode = Status;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick a free port, which is read back and then released for
            // the listener.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    public class UpdateTests
    {
        [Fact]
        public void HttpGetReturnsTheBodyForTheQuery()
        {
            using (LocalServer server = new LocalServer("版本 {query}"))
            {
                Assert.Equal("版本 ?id=1&v=2", Update.HttpGet(server.Url, "id=1&v=2"));
                // With an empty query the server sees no query string, so the body ends at the
                // space.
                Assert.Equal("版本 ", Update.HttpGet(server.Url, ""));
            }
        }

        [Fact]
        public void HttpGetGivesEmptyOnAnErrorStatusOrNoServer()
        {
            using (LocalServer server = new LocalServer("not found") { Status = 404 })
            {
                // A 404 gives "" even though the server sends a body.
                Assert.Equal("", Update.HttpGet(server.Url, ""));
            }
            Assert.Equal("", Update.HttpGet("http://127.0.0.1:" + LocalServer.FreePort() + "/", ""));
        }
    }
}
