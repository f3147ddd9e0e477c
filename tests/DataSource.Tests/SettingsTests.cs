/*
 * Checks how BaseSettings stores the default service address and derives the service name, server
 * and timeout from it. These values are held per process, so every test sets the address first and
 * relies on the assembly-wide rule against parallel runs.
 */
using System;
using Xunit;

namespace eCon.DataSource.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ServiceUrlIsKeptAndNamesTheService()
        {
            BaseSettings.SetDefaultServiceUrl("http://server.example/app/Orders.svc");

            Assert.Equal("http://server.example/app/Orders.svc", BaseSettings.GetDefaultServiceUrl());
            // DefaultSvc is the last path segment of the address, and EConServer is its host.
            Assert.Equal("Orders.svc", BaseSettings.DefaultSvc);
            Assert.Equal("server.example", BaseSettings.EConServer);
            Assert.Equal(0, BaseSettings.EConTimeout);
        }

        [Fact]
        public void HostNameIsFilledIntoTheFormatAndReplacesTheCachedAddress()
        {
            BaseSettings.SetDefaultServiceUrl("http://server.example/app/Orders.svc");
            Assert.Equal("Orders.svc", BaseSettings.DefaultSvc);

            // A bare host name is placed into the address format, which replaces the full address
            // set by the earlier call.
            BaseSettings.SetDefaultServiceUrl("myhost");

            Assert.Equal("http://myhost/econ53/services/service.svc", BaseSettings.GetDefaultServiceUrl());
            Assert.Equal("service.svc", BaseSettings.DefaultSvc);
        }

        [Fact]
        public void UrlThatMatchesTheFormatIsNotKept()
        {
            // Matching the format ignores case, and the address is then rebuilt from the format in
            // lower case instead of being stored in EConServiceUrl.
            BaseSettings.SetDefaultServiceUrl("HTTP://myhost/ECON53/services/service.svc");

            Assert.Equal(string.Empty, BaseSettings.EConServiceUrl);
            Assert.Equal("http://myhost/econ53/services/service.svc", BaseSettings.GetDefaultServiceUrl());
        }

        [Fact]
        public void NoServerAndNoUrlThrows()
        {
            BaseSettings.SetDefaultServiceUrl(string.Empty);

            // Assert.Throws needs the exact type, so the library must throw System.Exception
            // itself and not a subclass.
            Assert.Throws<Exception>(() => BaseSettings.GetDefaultServiceUrl());
        }
    }
}
