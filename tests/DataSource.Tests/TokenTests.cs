using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web;
using Xunit;

namespace eCon.DataSource.Tests
{
    public class TokenTests
    {
        static string FreePrefix()
        {
            // Port 0 lets the system pick a free port; the listener is stopped at once so that the
            // stub can bind the same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        /// <summary>
        /// The ADFS case against the sign-in stand-in at prefix, with http://service.example/ mapped.
        /// </summary>
        static string[] Adfs(string prefix, string password)
        {
            // AADInstance "{0}" filled with tenant "adfs" gives prefix + "adfs" as the authority,
            // on the stub's own host.
            return new[]
            {
                "ida:AADInstance", prefix + "{0}",
                "ida:Tenant", "adfs",
                "ida:Audience", "http://service.example/",
                "ida:MetadataEndpoint", prefix + "adfs/metadata.xml",
                "ida:ServiceAccount", "svc@example.org",
                "ida:EncryptedPassword", StringCipher.Encrypt(password, Encryption.PassPhrase),
                "ResourceMapping1", "http://service.example/|urn:service",
            };
        }

        static string Payload(string jwt)
        {
            // The middle part of a JWT is base64url: '-' and '_' are turned back into '+' and '/',
            // and '=' padding is added up to a multiple of 4 (length 10 gets 2, length 8 gets
            // none).
            string part = jwt.Split('.')[1].Replace('-', '+').Replace('_', '/');
            return Encoding.UTF8.GetString(Convert.FromBase64String(part.PadRight(part.Length + (4 - part.Length % 4) % 4, '=')));
        }

        [Fact]
        public void TokenIsFetchedFromTheSignInServiceAndCached()
        {
            string prefix = FreePrefix();
            // Disposing the HttpListener stops it, which ends the stub's answering thread.
            using (SignInStub.Program.Start(prefix, "s3cret"))
            {
                var seen = TestStartup.InNewApplication(() =>
                {
                    ServiceStartupInfo.Create();
                    var token = DataSourceClient.TokenInfoProvider("http://service.example/orders.svc");
                    // The returned object is compared by reference, so the second URL on the same
                    // mapping (host in other case) gets the cached object stored under "auth:"
                    // plus the resource. An unmapped URL gets a token that is not required.
                    return new object[] { token.Required, token.Expires > DateTime.Now, Payload(token.Token),
                        HttpRuntime.Cache["auth:urn:service"] == token, DataSourceClient.TokenInfoProvider("http://SERVICE.example/other.svc") == token,
                        DataSourceClient.TokenInfoProvider("http://unmapped.example/").Required };
                }, Adfs(prefix, "s3cret"));

                Assert.Equal(true, seen[0]);
                Assert.Equal(true, seen[1]);
                Assert.Contains("\"sub\":\"svc@example.org\"", (string)seen[2]);
                // The stub echoes the requested audience into the token, so this shows that the
                // mapped resource, not the service URL, was sent.
                Assert.Contains("\"aud\":\"urn:service\"", (string)seen[2]);
                Assert.Equal(new object[] { true, true, false }, new[] { seen[3], seen[4], seen[5] });
            }
        }

        [Fact]
        public void RefusedSignInThrows()
        {
            string prefix = FreePrefix();
            using (SignInStub.Program.Start(prefix, "s3cret"))
            {
                // The settings carry a different password, so the stub answers with a fault and
                // the call fails with a WebException that crosses back from the application's
                // domain.
                Assert.Throws<WebException>(() => TestStartup.InNewApplication(() =>
                {
                    ServiceStartupInfo.Create();
                    return DataSourceClient.TokenInfoProvider("http://service.example/orders.svc");
                }, Adfs(prefix, "wrong")));
            }
        }

        [Fact]
        public void OnlyAdfsFetchesTokens()
        {
            // No metadata endpoint makes it WAAD; the mapping stays.
            var settings = Adfs("http://127.0.0.1:9/", "s3cret");
            // Blanking the metadata endpoint changes only the provider type; the mapping is still
            // present, yet no token is required.
            settings[Array.IndexOf(settings, "ida:MetadataEndpoint") + 1] = string.Empty;

            Assert.False(TestStartup.InNewApplication(() =>
            {
                ServiceStartupInfo.Create();
                return DataSourceClient.TokenInfoProvider("http://service.example/orders.svc").Required;
            }, settings));
        }
    }
}
