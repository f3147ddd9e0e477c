using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

// The tests share the process's service address settings.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace eCon.DataSource.Tests
{
    /// <summary>
    /// Runs a test's body as a new web application: in its own AppDomain, whose web.config holds
    /// only the given appSettings, so the library's statics and caches start afresh each time.
    /// </summary>
    static class TestStartup
    {
        class Runner : MarshalByRefObject
        {
            public T Run<T>(Func<T> body)
            {
                return body();
            }
        }

        /// <summary>
        /// settings: key, value, key, value, ... The body must capture nothing: it crosses to the
        /// new domain, and so does what it returns.
        /// </summary>
        public static T InNewApplication<T>(Func<T> body, params string[] settings)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string file = Path.Combine(Directory.CreateDirectory(folder).FullName, "web.config");
            new XElement("configuration", new XElement("appSettings",
                Enumerable.Range(0, settings.Length / 2).Select(i => new XElement("add",
                    new XAttribute("key", settings[2 * i]), new XAttribute("value", settings[2 * i + 1]))))).Save(file);
            var domain = AppDomain.CreateDomain("application", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = file });
            // As an ASP.NET host sets up the domain, so that System.Web reads the same web.config.
            domain.SetData(".appPath", folder + Path.DirectorySeparatorChar);
            domain.SetData(".appVPath", "/");
            domain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            try
            {
                var runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
                return runner.Run(body);
            }
            finally
            {
                AppDomain.Unload(domain);
                Directory.Delete(folder, true);
            }
        }
    }
}
