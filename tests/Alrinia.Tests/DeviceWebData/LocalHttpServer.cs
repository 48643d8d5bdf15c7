using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Alrinia.Tests.DeviceWebData
{
    /// <summary>
    /// Small HTTP server on 127.0.0.1 that answers every request through the test's handler and
    /// remembers the last request line and Authorization header.
    /// </summary>
    internal sealed class LocalHttpServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<HttpListenerRequest, Task<(int Status, string Body)>> _handler;

        public LocalHttpServer(Func<HttpListenerRequest, Task<(int Status, string Body)>> handler)
        {
            _handler = handler;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            _listener.Start();
            _ = Task.Run(LoopAsync);
        }

        public int Port { get; }
        public string BaseUrl => $"http://127.0.0.1:{Port}";
        public string LastPathAndQuery { get; private set; }
        public string LastAuthorization { get; private set; }
        public string LastBody { get; private set; }

        private async Task LoopAsync()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await _listener.GetContextAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(async () =>
                {
                    try
                    {
                        LastPathAndQuery = ctx.Request.Url.PathAndQuery;
                        LastAuthorization = ctx.Request.Headers["Authorization"];
                        using (var reader = new System.IO.StreamReader(ctx.Request.InputStream))
                            LastBody = await reader.ReadToEndAsync();
                        var (status, body) = await _handler(ctx.Request);
                        var bytes = Encoding.UTF8.GetBytes(body ?? "");
                        ctx.Response.StatusCode = status;
                        ctx.Response.ContentLength64 = bytes.Length;
                        await ctx.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                        ctx.Response.Close();
                    }
                    catch (Exception) { /* client gave up */ }
                });
            }
        }

        public void Dispose()
        {
            try { _listener.Stop(); _listener.Close(); } catch (Exception) { }
        }
    }
}
