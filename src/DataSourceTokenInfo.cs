using System;

namespace eCon.DataSource
{
    /// <summary>
    /// The token a service call sends, and whether the call needs one at all.
    /// </summary>
    public class DataSourceTokenInfo
    {
        public bool Required { get; set; }
        public DateTime Expires { get; set; }
        public string Token { get; set; }

        /// <summary>
        /// Requires no token.
        /// </summary>
        public static DataSourceTokenInfo Default
        {
            get
            {
                return new DataSourceTokenInfo { Required = false };
            }
        }
    }
}
