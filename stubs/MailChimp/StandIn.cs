// Stand-in, not a real server: starts the proxy (Proxy.cs) with the MailChimp API stand-in
// (MailChimpApi.cs) and the licensing service stand-in (../Licensing/LicensingService.cs) behind
// it, for the program's start and for the tests' in-process start.
using System;
using System.IO;

namespace TelriNia.Stubs
{
    public sealed class StandIn : IDisposable
    {
        public readonly Proxy Proxy;
        public readonly MailChimpApi MailChimp;

        StandIn(int port, string seedFile)
        {
            Proxy = new Proxy(port);
            MailChimp = new MailChimpApi(seedFile);
            foreach (string host in MailChimp.Hosts())
                Proxy.AddHost(host, MailChimp.Handle);
            Proxy.AddHost(LicensingService.Host, LicensingService.Handle);
        }

        /// <summary>Starts on 127.0.0.1:port (0 takes a free port) and writes the certificates to
        /// certificateFile.</summary>
        public static StandIn Start(int port, string seedFile, string certificateFile)
        {
            var standIn = new StandIn(port, seedFile);
            standIn.Proxy.Start(certificateFile);
            return standIn;
        }

        /// <summary>The value for http_proxy and https_proxy.</summary>
        public string ProxyUrl { get { return "http://127.0.0.1:" + Proxy.Port; } }

        public void Dispose()
        {
            Proxy.Dispose();
        }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            int port = 8089;
            string seed = Path.Combine(AppContext.BaseDirectory, "seed.json");
            string certs = Path.Combine(Path.GetTempPath(), "telrinia-stubs.pem");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--seed") seed = args[i + 1];
                else if (args[i] == "--certs") certs = args[i + 1];
                else { Console.Error.WriteLine("usage: MailChimpStub [--port N] [--seed FILE] [--certs FILE]"); return 2; }
            }
            using (var standIn = StandIn.Start(port, seed, Path.GetFullPath(certs)))
            {
                Console.WriteLine("Stand-in proxy on 127.0.0.1:" + standIn.Proxy.Port + ", seed " + Path.GetFullPath(seed));
                Console.WriteLine("export http_proxy=" + standIn.ProxyUrl + " https_proxy=" + standIn.ProxyUrl + " SSL_CERT_FILE=" + standIn.Proxy.CertificateFile);
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            return 0;
        }

    }
}
