/*
 * Checks ServiceStartupInfo, which reads the sign-in, resource-mapping and impersonation settings
 * from appSettings, and BaseStartupInfo.GetToken, which reads a bearer token from a request. Each
 * startup test runs through TestStartup.InNewApplication, so Create starts from the given
 * web.config alone. The body's results are returned as arrays so that they can cross back from the
 * other domain.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using Xunit;

namespace eCon.DataSource.Tests
{
    public class StartupTests
    {
        [Fact]
        public void StartupReadsTheSignInSettings()
        {
            var seen = TestStartup.InNewApplication(() =>
            {
                var info = ServiceStartupInfo.Create();
                // info == Create() shows that Create hands back the same instance when it is
                // called again in an application.
                return new object[] { info == ServiceStartupInfo.Create(), info.Authority, info.ProviderType, info.ServiceAccount,
                    Encryption.ToInsecureString(info.Password), info.Impersonate, DataSourceClient.TokenInfoProvider != null };
            },
                "ida:AADInstance", "https://login.example/{0}",
                "ida:Tenant", "contoso",
                "ida:Audience", "http://service.example/",
                "ida:MetadataEndpoint", "https://login.example/metadata.xml",
                "ida:ServiceAccount", "svc@example.org",
                "ida:EncryptedPassword", StringCipher.Encrypt("s3cret", Encryption.PassPhrase));

            Assert.Equal(new object[] { true, "https://login.example/contoso", ProviderType.ADFS, "svc@example.org", "s3cret", false, true }, seen);
        }

        [Theory]
        [InlineData(ProviderType.None, new[] { "ida:Tenant", "contoso" })]
        [InlineData(ProviderType.WAAD, new[] { "ida:Tenant", "contoso", "ida:Audience", "http://service.example/" })]
        [InlineData(ProviderType.IDSRV, new[] { "idsrv:Authority", "https://identity.example", "idsrv:Audience", "api" })]
        public void ProviderTypeFollowsTheSettings(ProviderType expected, string[] settings)
        {
            var seen = TestStartup.InNewApplication(() =>
            {
                var info = ServiceStartupInfo.Create();
                return new object[] { info.ProviderType, info.ClaimsBasedAuthentication };
            }, settings);

            Assert.Equal(new object[] { expected, expected != ProviderType.None }, seen);
        }

        [Fact]
        public void IdsrvAuthorityAndAudienceComeFromIdsrvKeys()
        {
            var seen = TestStartup.InNewApplication(() =>
            {
                var info = ServiceStartupInfo.Create();
                return new[] { info.Authority, info.Audience };
            }, "idsrv:Authority", "https://identity.example", "idsrv:Audience", "api", "ida:Audience", "other");

            Assert.Equal(new[] { "https://identity.example", "api" }, seen);
        }

        [Fact]
        public void NoAuthoritySettingsGiveAnEmptyAuthority()
        {
            // No authority keys give an empty string, not null.
            Assert.Equal(string.Empty, TestStartup.InNewApplication(() => ServiceStartupInfo.Create().Authority));
        }

        [Fact]
        public void AuthenticateSelfFalseTurnsClaimsOff()
        {
            var seen = TestStartup.InNewApplication(() =>
            {
                var info = ServiceStartupInfo.Create();
                return new object[] { info.AuthenticateSelf, info.ClaimsBasedAuthentication, info.ProviderType };
            }, "ida:Tenant", "contoso", "ida:Audience", "http://service.example/", "ida:AuthenticateSelf", "FALSE");

            // "FALSE" is read case-insensitively and turns claims off, leaving the provider None
            // even though tenant and audience would otherwise give WAAD.
            Assert.Equal(new object[] { false, false, ProviderType.None }, seen);
        }

        [Fact]
        public void ResourceMappingsAreReadUntilTheFirstGap()
        {
            var seen = TestStartup.InNewApplication(() =>
            {
                var info = ServiceStartupInfo.Create();
                string baseUrl;
                string b = info.GetResource("HTTP://B.EXAMPLE/api/orders", out baseUrl);
                return new[] { b, baseUrl, info.GetResource("http://a.example/x"), info.GetResource("http://c.example/"), info.GetResource("malformed") };
            },
                "ResourceMapping1", "http://a.example/|res-a",
                "ResourceMapping2", "malformed",
                "ResourceMapping3", "http://b.example/api/|res-b",
                "ResourceMapping5", "http://c.example/|res-c");

            Assert.Equal(new[] { "res-b", "http://b.example/api/", "res-a", null, null }, seen);
        }

        [Fact]
        public void AddedMappingReplacesUntilReloaded()
        {
            var seen = TestStartup.InNewApplication(() =>
            {
                var info = ServiceStartupInfo.Create();
                info.AddResourceMapping("http://A.example/", "res-new");
                info.AddResourceMapping("http://d.example/", "res-d");
                var added = new[] { info.GetResource("http://a.example/x"), info.GetResource("http://d.example/x") };
                // Reloading rebuilds the mappings from the settings alone, so a.example maps to
                // res-a again and d.example is no longer mapped.
                info.LoadResourceMappings();
                return added.Concat(new[] { info.GetResource("http://a.example/x"), info.GetResource("http://d.example/x") }).ToArray();
            }, "ResourceMapping1", "http://a.example/|res-a");

            Assert.Equal(new[] { "res-new", "res-d", "res-a", null }, seen);
        }

        /// <summary>
        /// A worker request that carries only an Authorization header, so that GetToken can be
        /// given a real HttpContext without a web server.
        /// </summary>
        class Request : SimpleWorkerRequest
        {
            readonly string _authorization;

            public Request(string authorization)
                : base("/", Path.GetTempPath(), "default.aspx", string.Empty, new StringWriter())
            {
                _authorization = authorization;
            }

            public override string GetKnownRequestHeader(int index)
            {
                // HeaderAuthorization is HttpWorkerRequest's index for the Authorization header;
                // every other header reads as absent.
                return index == HeaderAuthorization ? _authorization : null;
            }
        }

        [Fact]
        public void BearerTokenIsReadFromTheRequest()
        {
            Assert.Equal("abc.def", BaseStartupInfo.GetToken(new HttpContext(new Request("Bearer abc.def"))));
        }

        [Theory]
        [InlineData("bearer abc", "abc")]
        [InlineData("Basic dXNlcjpwdw==", null)]
        [InlineData("Bearer", null)]
        [InlineData(null, null)]
        public void OtherSchemesAndMissingHeaderGiveNoToken(string header, string expected)
        {
            Assert.Equal(expected, BaseStartupInfo.GetToken(new HttpContext(new Request(header))));
        }

        /// <summary>
        /// Builds a MethodData from the given values, for the impersonation and lookup tests.
        /// </summary>
        static MethodData Method(params MethodDataValue[] values)
        {
            return new MethodData { Values = new List<MethodDataValue>(values) };
        }

        [Fact]
        public void ConnectionAsksForImpersonation()
        {
            Assert.True(TestStartup.InNewApplication(() => ServiceStartupInfo.Create().GetImpersonate(
                Method(new MethodDataValue { Name = "Connection", StringValue = "Server=x;IMPERSONATE=true" }))));
        }

        [Fact]
        public void ImpersonationFlagOrSettingTurnsItOn()
        {
            var seen = TestStartup.InNewApplication(() =>
            {
                var info = ServiceStartupInfo.Create();
                // The impersonate value turns it on; a Connection string without that part and a
                // call with no method data stay off when nothing is configured.
                return new[] { info.GetImpersonate(Method(new MethodDataValue { Name = "impersonate", BooleanValue = true })),
                    info.GetImpersonate(Method(new MethodDataValue { Name = "Connection", StringValue = "Server=x" })), info.GetImpersonate() };
            });
            Assert.Equal(new[] { true, false, false }, seen);

            // With no method data, the application setting "impersonate" decides.
            Assert.True(TestStartup.InNewApplication(() => ServiceStartupInfo.Create().GetImpersonate(), "impersonate", "True"));
        }

        [Fact]
        public void MissingOrIndexedNameIsNotFound()
        {
            // Lookups only match the unindexed key, so a value given Index 0 is not found by its
            // bare name.
            var method = Method(new MethodDataValue { Name = "Items", Index = 0, BooleanValue = true });

            Assert.Null(method.GetStringValue("Items"));
            Assert.False(method.GetBooleanValue("Items"));
            Assert.Null(method.GetStringValue("Other"));
            // Values is null here; the lookup treats it as an empty list and gives null.
            Assert.Null(new MethodData().GetStringValue("Other"));
        }
    }
}
