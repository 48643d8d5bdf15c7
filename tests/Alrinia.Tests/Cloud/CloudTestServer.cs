using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Alrinia.Tests.Cloud
{
    /// <summary>
    /// A small HTTP server on 127.0.0.1 that stands in for the cloud web service: each request is
    /// recorded and answered by the test's handler with a status and a JSON body.
    /// </summary>
    internal sealed class CloudTestServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<RecordedRequest, (int Status, string Body)> _handler;

        public ConcurrentQueue<RecordedRequest> Requests { get; } = new ConcurrentQueue<RecordedRequest>();

        /// <summary>The base URL handed to the providers, as the program does ("…/v2", no '/').</summary>
        public string BaseUrl { get; }

        public CloudTestServer(Func<RecordedRequest, (int Status, string Body)> handler)
        {
            _handler = handler;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            BaseUrl = $"http://127.0.0.1:{port}/v2";
            Task.Run(LoopAsync);
        }

        private async Task LoopAsync()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await _listener.GetContextAsync(); }
                catch (Exception) { return; }

                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = await reader.ReadToEndAsync();
                var request = new RecordedRequest(context.Request.HttpMethod, context.Request.Url.PathAndQuery,
                    context.Request.Headers["Authorization"], context.Request.ContentType, body);
                Requests.Enqueue(request);

                var (status, answer) = _handler(request);
                context.Response.StatusCode = status;
                if (answer != null)
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(answer);
                    context.Response.ContentType = "application/json";
                    context.Response.ContentLength64 = bytes.Length;
                    await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                }
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            _listener.Close();
        }
    }

    internal sealed record RecordedRequest(string Method, string PathAndQuery, string Authorization, string ContentType, string Body);
}
