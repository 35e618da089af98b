/*
 * Drives the Http class against a local HttpListener and against a bare TCP listener that acts as
 * a proxy. Each test gets a fresh listener on a free loopback port, and a background thread
 * answers one request at a time. The server decides the body by path, so each test picks its
 * behaviour through the URL it requests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Common;
using NUnit.Framework;

namespace Mp3Player.Tests
{
    /// <summary>
    /// Runs Http against an HttpListener on 127.0.0.1 that answers every path with a body of its own.
    /// </summary>
    [TestFixture]
    public class HttpTests
    {
        HttpListener listener;
        Thread serving;
        string root;

        [SetUp]
        public void StartListener()
        {
            // Binding port 0 lets the system pick a free port, and the probe is stopped so the
            // HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            root = string.Format("http://127.0.0.1:{0}/", port);
            listener = new HttpListener();
            listener.Prefixes.Add(root);
            listener.Start();
            serving = new Thread(Serve);
            // As a background thread it cannot keep the test process alive.
            serving.IsBackground = true;
            serving.Start();
        }

        [TearDown]
        public void StopListener()
        {
            // Closing the listener makes the blocked GetContext throw, which ends Serve through
            // its catch; Join then waits up to five seconds.
            listener.Close();
            serving.Join(5000);
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    string path = context.Request.Url.AbsolutePath;
                    string body = "hello";
                    // "/set-cookie" adds a session cookie, "/cookie" echoes the request's Cookie
                    // header or "none", "/file" answers 3000 'm' characters, and any other path
                    // answers "hello".
                    if (path == "/set-cookie")
                    {
                        context.Response.AppendHeader("Set-Cookie", "session=42; path=/");
                    }
                    else if (path == "/cookie")
                    {
                        body = context.Request.Headers["Cookie"] ?? "none";
                    }
                    else if (path == "/file")
                    {
                        body = new string('m', 3000);
                    }
                    byte[] data = Encoding.ASCII.GetBytes(body);
                    // The declared length is what Http is expected to report first through
                    // OnFileSize.
                    context.Response.ContentLength64 = data.Length;
                    context.Response.OutputStream.Write(data, 0, data.Length);
                    context.Response.Close();
                }
            }
            catch (Exception)
            {
                // The listener was closed.
            }
        }

        [Test]
        public void DownloadStringReturnsTheBody()
        {
            Assert.AreEqual("hello", new Http().DownloadString(root + "text"));
        }

        [Test]
        public void DownloadFileWritesTheBodyAndReportsSizeThenProgress()
        {
            string filename = Path.GetTempFileName();
            List<string> events = new List<string>();
            Http http = new Http();
            http.OnFileSize += delegate(long size) { events.Add("size " + size); };
            http.OnReceive += delegate(long current, long total) { events.Add(current + "/" + total); };
            try
            {
                http.DownloadFile(root + "file", filename);
                Assert.AreEqual(new string('m', 3000), File.ReadAllText(filename));
            }
            finally
            {
                File.Delete(filename);
            }

            // The loop asserts that progress always grows and by at most 1024 bytes a step, so
            // 3000 bytes needs at least three reports, such as 1024, 2048 and 3000.
            Assert.AreEqual("size 3000", events[0]);
            Assert.AreEqual("3000/3000", events[events.Count - 1]);
            long last = 0;
            for (int i = 1; i < events.Count; ++i)
            {
                long current = long.Parse(events[i].Split('/')[0]);
                Assert.Greater(current, last);
                Assert.LessOrEqual(current - last, 1024);
                last = current;
            }
        }

        /// <summary>
        /// The timeout turns a request that never answers into a failure; all three requests share
        /// one Http object, so the cookie from the first must come back on the second.
        /// </summary>
        [Test, Timeout(30000)]
        public void ACookieGoesBackWithTheNextRequestAndThreeRequestsInARowAnswer()
        {
            Http http = new Http();
            http.DownloadString(root + "set-cookie");
            Assert.AreEqual("session=42", http.DownloadString(root + "cookie"));

            string filename = Path.GetTempFileName();
            try
            {
                http.DownloadFile(root + "text", filename);
                Assert.AreEqual("hello", File.ReadAllText(filename));
            }
            finally
            {
                File.Delete(filename);
            }
        }

        [Test, Timeout(30000)]
        public void FailedFileDownloadsLeaveTheNextRequestFree()
        {
            Http http = new Http();
            // The random folder is never created, so each DownloadFile must throw
            // DirectoryNotFoundException before the final string request is checked.
            string filename = Path.Combine(Path.GetTempPath(), Utility.MakeRandomFilename(), "song.mp3");
            for (int i = 0; i < 3; ++i)
            {
                Assert.Throws<DirectoryNotFoundException>(delegate { http.DownloadFile(root + "file", filename); });
            }
            Assert.AreEqual("hello", http.DownloadString(root + "text"));
        }

        [Test, Timeout(30000)]
        public void RequestsGoThroughTheProxyWhenOneIsSet()
        {
            // A plain loopback listener plays the proxy and answers the request line it is sent.
            TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
            // The thread reads the request line and skips the headers up to the blank line. It
            // then sends a fixed seven-byte body and closes the connection.
            proxy.Start();
            string requestLine = null;
            Thread proxying = new Thread(delegate()
            {
                using (TcpClient client = proxy.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream);
                    requestLine = reader.ReadLine();
                    while (reader.ReadLine() != string.Empty)
                    {
                    }
                    byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 7\r\nConnection: close\r\n\r\nproxied");
                    stream.Write(reply, 0, reply.Length);
                }
            });
            proxying.Start();

            Http http = new Http();
            // The .test host does not resolve, so an answer can only come through the proxy.
            http.HttpProxy = new WebProxy(string.Format("http://127.0.0.1:{0}/", ((IPEndPoint)proxy.LocalEndpoint).Port));
            try
            {
                Assert.AreEqual("proxied", http.DownloadString("http://mp3player.test/through-proxy"));
                // A request sent through a proxy carries the absolute URL in its request line,
                // which shows that the proxy was used.
                Assert.AreEqual("GET http://mp3player.test/through-proxy HTTP/1.1", requestLine);
            }
            finally
            {
                proxy.Stop();
            }
        }

        [Test]
        public void AUrlThatIsNotHttpThrows()
        {
            // A file URL must be rejected with HttpRequestFailException.
            Assert.Throws<HttpRequestFailException>(delegate { new Http().DownloadString("file:///tmp/song.mp3"); });
        }
    }
}
