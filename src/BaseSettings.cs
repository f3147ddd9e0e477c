/*
 * Keeps the eCon server name and service URL in the application settings and derives a cached
 * service URL and its last path segment from them. SetDefaultServiceUrl writes Server and
 * ServiceUrl, then clears both cached statics so the next read of GetDefaultServiceUrl or
 * DefaultSvc recomputes them. GetDefaultServiceUrl prefers an explicit ServiceUrl and otherwise
 * fills ServiceUrlFormat with the server name.
 */
using System;

namespace eCon.DataSource
{
	public class BaseSettings
	{
        static string _defaultSvc;
        static string _defaultServiceUrl;

        public static string EConServer
        {
            get
            {
                return Properties.Settings.Default.Server;
            }
            set
            {
                Properties.Settings.Default["Server"] = value;
            }
        }

        public static string EConServiceUrl
        {
            get
            {
                return Properties.Settings.Default.ServiceUrl;
            }
            set
            {
                Properties.Settings.Default["ServiceUrl"] = value;
            }
        }

        public static string EConServiceUrlFormat
        {
            get
            {
                return Properties.Settings.Default.ServiceUrlFormat;
            }
            set
            {
                Properties.Settings.Default["ServiceUrlFormat"] = value;
            }
        }

        public static int EConTimeout
        {
            get
            {
                return Properties.Settings.Default.Timeout;
            }
        }

		private static void Clear()
		{
			_defaultSvc = null;
			_defaultServiceUrl = null;
		}

		public static string DefaultSvc
		{
			get
			{
				if (string.IsNullOrEmpty(_defaultSvc))
				{
					string s = GetDefaultServiceUrl();

					int i = s.LastIndexOf('/');

					if (i == -1)
						_defaultSvc = s;
					else
						_defaultSvc = s.Substring(i + 1);
				}

				return _defaultSvc;
			}
		}

		public static void SetDefaultServiceUrl(string defaultServerUrl)
		{
			Uri uri;
			if (Uri.TryCreate(defaultServerUrl, UriKind.Absolute, out uri) && !string.IsNullOrEmpty(uri.Host))
			{
				EConServer = uri.Host;
				if (string.Compare(defaultServerUrl, string.Format(EConServiceUrlFormat, EConServer), StringComparison.OrdinalIgnoreCase) != 0)
					EConServiceUrl = defaultServerUrl;
				else
					EConServiceUrl = string.Empty;
			}
			else
			{
				// Be nice if it's a host name not a URL
				EConServer = defaultServerUrl;
				EConServiceUrl = string.Empty;
			}

			// Without this the cached URL and segment would still reflect the previous server.
			Clear();
		}

		public static string GetDefaultServiceUrl()
		{
			if (string.IsNullOrEmpty(_defaultServiceUrl))
			{
				string s = EConServiceUrl;

				if (string.IsNullOrEmpty(s))
				{
					string server = EConServer;
					string format = EConServiceUrlFormat;

					// Reached only when no explicit ServiceUrl is set; both the server and the
					// format are then needed to build the URL.
					if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(format))
						throw new Exception("The eCon.DataSource application setting 'ServiceUrlFormat' or 'Server' is not defined in the configuration file");

					_defaultServiceUrl = string.Format(format, server);
				}
				else
					_defaultServiceUrl = s;
			}

			return _defaultServiceUrl;
		}
	}
}
