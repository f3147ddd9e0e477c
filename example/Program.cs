using System;
using System.IO;
using eCon.DataSource;

namespace Example
{
    /// <summary>
    /// Does a host's part: starts the library as Application_Start would, then asks it for the
    /// service address and its token.
    /// Usage: Example.exe URL-or-host [method.json]
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            var startupInfo = ServiceStartupInfo.Create();
            BaseSettings.SetDefaultServiceUrl(args[0]);
            string url = BaseSettings.GetDefaultServiceUrl();
            Console.WriteLine("Service: " + url + " (" + BaseSettings.DefaultSvc + ")");

            var tokenInfo = DataSourceClient.TokenInfoProvider(url);
            Console.WriteLine("Required: " + tokenInfo.Required);
            Console.WriteLine("Expires: " + tokenInfo.Expires.ToString("o"));
            Console.WriteLine("Token: " + tokenInfo.Token);

            if (args.Length > 1)
            {
                var argument = (ArgumentType)JsonSerializer.Deserialize(File.ReadAllText(args[1]), typeof(ArgumentType));
                Console.WriteLine("Impersonate: " + startupInfo.GetImpersonate(argument.method));
            }
        }
    }
}
