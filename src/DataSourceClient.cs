using System;

namespace eCon.DataSource
{
    /// <summary>
    /// Client side of the service calls.
    /// </summary>
    public static class DataSourceClient
    {
        /// <summary>
        /// Gives the token for a service URL; set by ServiceStartupInfo.
        /// </summary>
        public static Func<string, DataSourceTokenInfo> TokenInfoProvider { get; set; }
    }
}
