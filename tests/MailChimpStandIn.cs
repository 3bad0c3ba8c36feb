using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using TelriNia.Stubs;
using Xunit;

namespace TelriNia.Tests
{
    /// <summary>
    /// The stand-in of stubs/MailChimp, started in this process on a free port and reached as a run
    /// reaches it: http_proxy/https_proxy point at it (read once per process, hence one stand-in for
    /// all tests of the collection) and its certificates are trusted through the current user's
    /// Root store while the tests run.
    /// </summary>
    public sealed class MailChimpStandIn : IDisposable
    {
        public const string ApiKey = "0f1e2d3c4b5a69788796a5b4c3d2e1f0-us2";
        static readonly string Seed = Path.Combine(AppContext.BaseDirectory, "seed.json");
        readonly X509Certificate2Collection certificates = new X509Certificate2Collection();
        public readonly StandIn StandIn;

        public MailChimpStandIn()
        {
            StandIn = StandIn.Start(0, Seed, Path.Combine(Path.GetTempPath(), "telrinia-tests-" + Environment.ProcessId + ".pem"));
            Environment.SetEnvironmentVariable("http_proxy", StandIn.ProxyUrl);
            Environment.SetEnvironmentVariable("https_proxy", StandIn.ProxyUrl);
            certificates.ImportFromPemFile(StandIn.Proxy.CertificateFile);
            using (var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                store.AddRange(certificates);
            }
        }

        /// <summary>Puts the stand-in's state back to the seed.</summary>
        public void Reset()
        {
            StandIn.MailChimp.Load(Seed);
        }

        public void Dispose()
        {
            using (var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                store.RemoveRange(certificates);
            }
            StandIn.Dispose();
            File.Delete(StandIn.Proxy.CertificateFile);
        }
    }

    [CollectionDefinition("MailChimp stand-in")]
    public class MailChimpCollection : ICollectionFixture<MailChimpStandIn>
    {
    }
}
