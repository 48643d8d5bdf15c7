using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Alrinia.Tests.ERP
{
    /// <summary>
    /// The test's own SOAP 1.1 server on 127.0.0.1. The ERP clients keep the endpoint address the
    /// program sets; while a test runs, the process's default web proxy (Proxy) points at this
    /// server, so the requests land here instead of on the network. It answers each SOAPAction
    /// with the reply a test put in.
    /// </summary>
    public sealed class ErpSoapServer
    {
        public const string Samsphere = "http://schemas.datacontract.org/2004/07/SAMsphere";
        public const string SamServer = "http://schemas.datacontract.org/2004/07/SAMServer";
        public const string DataObjects = "http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects";

        public static readonly ErpSoapServer Instance = new ErpSoapServer();

        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly ConcurrentDictionary<string, (int status, string body)> _replies = new();

        public ConcurrentQueue<(string action, string url, string body)> Requests { get; } = new();

        public IWebProxy Proxy { get; }

        private ErpSoapServer()
        {
            _listener.Start();
            Proxy = new WebProxy($"http://127.0.0.1:{((IPEndPoint)_listener.LocalEndpoint).Port}/", true);
            Task.Run(AcceptLoop);
        }

        /// <summary>Forgets replies and recorded requests; actions without a reply get HTTP 404.</summary>
        public void Reset()
        {
            _replies.Clear();
            Requests.Clear();
        }

        /// <summary>Answers the operation (e.g. "ISAM/SNR_CompanyCatalogRead") with its result element's content.</summary>
        public void Reply(string contractOperation, string resultNamespace, string resultXml)
        {
            string op = contractOperation.Substring(contractOperation.IndexOf('/') + 1);
            _replies["http://tempuri.org/" + contractOperation] = (200,
                Envelope($"<{op}Response xmlns=\"http://tempuri.org/\"><{op}Result xmlns:a=\"{resultNamespace}\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\">{resultXml}</{op}Result></{op}Response>"));
        }

        public void ReplyFault(string contractOperation, string message) =>
            _replies["http://tempuri.org/" + contractOperation] = (500,
                Envelope($"<s:Fault><faultcode>s:Server</faultcode><faultstring xml:lang=\"en-US\">{message}</faultstring></s:Fault>"));

        private static string Envelope(string body) =>
            $"<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>{body}</s:Body></s:Envelope>";

        private async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client = await _listener.AcceptTcpClientAsync();
                _ = Task.Run(() => Serve(client));
            }
        }

        private async Task Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    while (true)
                    {
                        string head = ReadHead(stream);
                        if (head == null) return;
                        string[] lines = head.Split("\r\n");
                        var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        foreach (string line in lines[1..])
                        {
                            int colon = line.IndexOf(':');
                            if (colon > 0) headers[line[..colon].Trim()] = line[(colon + 1)..].Trim();
                        }

                        byte[] body = headers.TryGetValue("Transfer-Encoding", out var te) && te.Contains("chunked")
                            ? ReadChunked(stream)
                            : ReadExactly(stream, headers.TryGetValue("Content-Length", out var cl) ? int.Parse(cl) : 0);
                        string action = headers.TryGetValue("SOAPAction", out var a) ? a.Trim('"') : "";
                        Requests.Enqueue((action, lines[0].Split(' ')[1], Encoding.UTF8.GetString(body)));

                        var (status, reply) = _replies.TryGetValue(action, out var r) ? r : (404, "");
                        byte[] payload = Encoding.UTF8.GetBytes(reply);
                        string response = $"HTTP/1.1 {status} {(status == 200 ? "OK" : status == 404 ? "Not Found" : "Internal Server Error")}\r\n" +
                                          $"Content-Type: text/xml; charset=utf-8\r\nContent-Length: {payload.Length}\r\n\r\n";
                        await stream.WriteAsync(Encoding.ASCII.GetBytes(response));
                        await stream.WriteAsync(payload);
                    }
                }
                catch (IOException)
                {
                    // The client closed the connection.
                }
            }
        }

        private static string ReadHead(Stream stream)
        {
            var sb = new StringBuilder();
            while (!sb.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0) return null;
                sb.Append((char)b);
            }
            return sb.ToString(0, sb.Length - 4);
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            stream.ReadExactly(buffer);
            return buffer;
        }

        private static byte[] ReadChunked(Stream stream)
        {
            var all = new MemoryStream();
            while (true)
            {
                int size = Convert.ToInt32(ReadHead2(stream).Split(';')[0], 16);
                all.Write(ReadExactly(stream, size));
                ReadHead2(stream);
                if (size == 0) return all.ToArray();
            }
        }

        private static string ReadHead2(Stream stream)
        {
            var sb = new StringBuilder();
            while (!sb.ToString().EndsWith("\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0) throw new IOException();
                sb.Append((char)b);
            }
            return sb.ToString(0, sb.Length - 2);
        }
    }
}
