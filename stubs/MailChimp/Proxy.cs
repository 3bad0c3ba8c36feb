// Stand-in, not a real server: the local HTTP proxy through which the project's code reaches the
// outside servers that can't be had here (the MailChimp API). A run points http_proxy/https_proxy
// at it. Plain HTTP requests arrive in absolute form; for https it answers CONNECT and speaks TLS
// with a self-signed certificate for the host asked for. The certificates are made at start, one
// per host, and written as PEM to one file that the run trusts (SSL_CERT_FILE). Requests go to the
// handler added for their host name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace TelriNia.Stubs
{
    /// <summary>One request as the host handler sees it.</summary>
    public sealed class StubRequest
    {
        public string Method;
        public string Host;
        public string Path;
        public string Query;
        public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body = new byte[0];
        public string BodyText { get { return Encoding.UTF8.GetString(Body); } }
    }

    public sealed class StubReply
    {
        public int Status;
        public string ContentType;
        public string Body;
        public StubReply(int status, string contentType, string body) { Status = status; ContentType = contentType; Body = body; }
    }

    public sealed class Proxy : IDisposable
    {
        readonly TcpListener listener;
        readonly Dictionary<string, Func<StubRequest, StubReply>> hosts = new Dictionary<string, Func<StubRequest, StubReply>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, X509Certificate2> certificates = new Dictionary<string, X509Certificate2>(StringComparer.OrdinalIgnoreCase);

        public Proxy(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }
        public string CertificateFile { get; private set; }

        /// <summary>Serves a host name; its certificate is made here, so add every host before Start.</summary>
        public void AddHost(string host, Func<StubRequest, StubReply> handler)
        {
            hosts[host] = handler;
            if (!certificates.ContainsKey(host))
                certificates[host] = MakeCertificate(host);
        }

        /// <summary>Writes the hosts' certificates to certificateFile and starts listening.</summary>
        public void Start(string certificateFile)
        {
            var pem = new StringBuilder();
            foreach (var cert in certificates.Values)
                pem.Append(cert.ExportCertificatePem()).Append('\n');
            File.WriteAllText(certificateFile, pem.ToString());
            CertificateFile = certificateFile;
            listener.Start();
            Task.Run(AcceptLoop);
        }

        public void Dispose()
        {
            listener.Stop();
        }

        static X509Certificate2 MakeCertificate(string host)
        {
            var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
            var request = new CertificateRequest("CN=" + host, key, HashAlgorithmName.SHA256);
            var names = new SubjectAlternativeNameBuilder();
            names.AddDnsName(host);
            request.CertificateExtensions.Add(names.Build());
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, false));
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
        }

        async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (ObjectDisposedException) { return; }
                catch (SocketException) { return; }
                _ = Task.Run(() => Serve(client));
            }
        }

        async Task Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    Stream stream = client.GetStream();
                    StubRequest request = await ReadRequest(stream);
                    if (request == null)
                        return;
                    if (request.Method == "CONNECT")
                    {
                        // Unlike a real proxy, nothing is forwarded to outside servers: a CONNECT
                        // to a host without a certificate made by AddHost gets a 502, as does a
                        // request for a host with no handler.
                        string host = request.Path.Split(':')[0];
                        X509Certificate2 cert;
                        if (!certificates.TryGetValue(host, out cert))
                        {
                            await WriteReply(stream, new StubReply(502, "text/plain", "No stand-in for " + host));
                            return;
                        }
                        await WriteText(stream, "HTTP/1.1 200 Connection established\r\n\r\n");
                        var tls = new SslStream(stream);
                        await tls.AuthenticateAsServerAsync(cert);
                        stream = tls;
                        request = await ReadRequest(stream);
                        if (request == null)
                            return;
                        request.Host = host;
                    }
                    else
                    {
                        Uri uri;
                        if (!Uri.TryCreate(request.Path, UriKind.Absolute, out uri))
                        {
                            await WriteReply(stream, new StubReply(400, "text/plain", "A proxy request needs an absolute URI"));
                            return;
                        }
                        request.Host = uri.Host;
                        request.Path = uri.AbsolutePath;
                        request.Query = uri.Query.TrimStart('?');
                    }
                    Func<StubRequest, StubReply> handler;
                    StubReply reply = hosts.TryGetValue(request.Host, out handler)
                        ? handler(request)
                        : new StubReply(502, "text/plain", "No stand-in for " + request.Host);
                    await WriteReply(stream, reply);
                    stream.Flush();
                }
                catch (IOException) { }
                catch (System.Security.Authentication.AuthenticationException) { }
            }
        }

        static async Task<StubRequest> ReadRequest(Stream stream)
        {
            var head = new MemoryStream();
            var one = new byte[1];
            // The head ends at the first empty line; it is read byte by byte so that nothing of the
            // body (or of a TLS handshake after CONNECT) is taken from the stream.
            while (!EndsWithBlankLine(head))
            {
                if (await stream.ReadAsync(one, 0, 1) == 0)
                    return null;
                head.WriteByte(one[0]);
            }
            string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split("\r\n");
            string[] first = lines[0].Split(' ');
            if (first.Length < 2)
                return null;
            var request = new StubRequest { Method = first[0].ToUpperInvariant(), Path = first[1], Query = "" };
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon > 0)
                    request.Headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
            }
            int query = request.Path.IndexOf('?');
            if (!request.Path.Contains("://") && query >= 0)
            {
                request.Query = request.Path.Substring(query + 1);
                request.Path = request.Path.Substring(0, query);
            }
            string length;
            // Only a Content-Length body is read. A body sent with Transfer-Encoding: chunked,
            // which an HTTP/1.1 server must accept, is left unread, and the request goes to the
            // handler with an empty Body.
            if (request.Method != "CONNECT" && request.Headers.TryGetValue("Content-Length", out length) && int.Parse(length) > 0)
            {
                string expect;
                if (request.Headers.TryGetValue("Expect", out expect) && expect.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                    await WriteText(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                request.Body = new byte[int.Parse(length)];
                int read = 0;
                while (read < request.Body.Length)
                {
                    int n = await stream.ReadAsync(request.Body, read, request.Body.Length - read);
                    if (n == 0)
                        return null;
                    read += n;
                }
            }
            return request;
        }

        static bool EndsWithBlankLine(MemoryStream head)
        {
            if (head.Length < 4)
                return false;
            byte[] b = head.GetBuffer();
            long n = head.Length;
            return b[n - 4] == '\r' && b[n - 3] == '\n' && b[n - 2] == '\r' && b[n - 1] == '\n';
        }

        static async Task WriteReply(Stream stream, StubReply reply)
        {
            byte[] body = Encoding.UTF8.GetBytes(reply.Body);
            // Every status other than 200 gets the reason text "Error", and each reply closes the
            // connection. Unlike a usual HTTP/1.1 proxy, this serves one request per connection or
            // per CONNECT tunnel.
            await WriteText(stream, "HTTP/1.1 " + reply.Status + " " + (reply.Status == 200 ? "OK" : "Error") + "\r\n"
                + "Content-Type: " + reply.ContentType + "; charset=utf-8\r\n"
                + "Content-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            await stream.WriteAsync(body, 0, body.Length);
        }

        static Task WriteText(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            return stream.WriteAsync(bytes, 0, bytes.Length);
        }
    }
}
