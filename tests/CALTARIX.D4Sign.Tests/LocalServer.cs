/*
 * Binds an HttpListener to a free loopback port and serves it on one background thread, one
 * request at a time. Each request is recorded in Requests, then the oldest queued reply is sent.
 * Tests queue replies with Reply before making calls, so Requests and the reply queue line up by
 * call order. Dispose closes the listener, which makes the blocked GetContext throw and ends the
 * thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Caltarix.Tests
{
    /// <summary>
    /// A loopback HTTP server for the tests: records each request and answers with the replies
    /// the test queued, so the clients run their real request and parsing code without the
    /// outside service.
    /// </summary>
    public sealed class LocalServer : IDisposable
    {
        public class Request
        {
            public string Method, PathAndQuery, Body, ContentType;
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly Queue<Tuple<int, string>> replies = new Queue<Tuple<int, string>>();
        public readonly List<Request> Requests = new List<Request>();
        public readonly string Url;

        public LocalServer()
        {
            // Port 0 has the OS pick a free port; the probe is then stopped so HttpListener can
            // bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            // HttpListener prefixes must end with a slash.
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public LocalServer Reply(string json, int status = 200)
        {
            lock (replies) replies.Enqueue(Tuple.Create(status, json));
            return this;
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { return; }
                string body;
                // The body is read in full before replying, so tests can parse it after the call
                // returns.
                using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                lock (Requests)
                    Requests.Add(new Request { Method = ctx.Request.HttpMethod, PathAndQuery = ctx.Request.Url.PathAndQuery, Body = body, ContentType = ctx.Request.ContentType });
                Tuple<int, string> reply;
                // With the queue empty, an extra call gets a 404 with an empty body instead of
                // waiting.
                lock (replies) reply = replies.Count > 0 ? replies.Dequeue() : Tuple.Create(404, "");
                byte[] bytes = Encoding.UTF8.GetBytes(reply.Item2);
                ctx.Response.StatusCode = reply.Item1;
                ctx.Response.ContentType = "application/json";
                // The length comes from the UTF-8 byte count, not the string length, so non-ASCII
                // JSON is framed correctly.
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
