/*
 * Holds authentication settings read from appSettings and maps request URLs to resource
 * identifiers used to obtain access tokens. The constructor loads numbered ResourceMapping entries
 * into a case-insensitive dictionary. Init must run afterwards to read the authority, the service
 * account, the decrypted password and the impersonation flag, and to bind the ASP.NET cache.
 * TokenInfoProvider resolves a URL to a resource and, for ADFS providers, returns a cached token
 * or requests one from the authority over WS-Trust, caching it until it expires.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Caching;
using System.Xml.Linq;

namespace eCon.DataSource
{
	public class BaseStartupInfo
	{
        /// <summary>
        /// Exposed through Instance; this class reads it but does not assign it.
        /// </summary>
        protected static BaseStartupInfo _instance = null;
        private readonly Dictionary<string, string> _resourceMappings;

		protected string _aadInstance;
		protected string _tenant;
		protected string _authority;

		protected string _serviceAccount;
		protected System.Security.SecureString _password;
		protected bool _impersonate = false;

		/// <summary>
		/// Assigned only in Init, so TokenInfoProvider needs Init to have run before it looks up an
		/// ADFS resource.
		/// </summary>
		protected Cache _tokenCache;

		/// <summary>
		/// Mappings are loaded here, so GetResource works even before Init is called.
		/// </summary>
		protected BaseStartupInfo()
		{
			_resourceMappings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			LoadResourceMappings();
		}

		/// <summary>
		/// Should be called from the Application_Start method in the global.asax file
		/// </summary>
		public void Init()
		{
			_authority = ConfigurationManager.AppSettings["idsrv:Authority"];
			if(string.IsNullOrEmpty(_authority))
			{
				_aadInstance = ConfigurationManager.AppSettings["ida:AADInstance"];
				_tenant = ConfigurationManager.AppSettings["ida:Tenant"];
				_authority = string.Format(CultureInfo.InvariantCulture, _aadInstance ?? "{0}", _tenant ?? string.Empty);
			}
			else
				ProviderType = ProviderType.IDSRV;
			_serviceAccount = ConfigurationManager.AppSettings["ida:ServiceAccount"];

			string encryptedPassword = ConfigurationManager.AppSettings["ida:EncryptedPassword"];
			if (string.IsNullOrEmpty(encryptedPassword))
				_password = null;
			else
				_password = Encryption.DecryptString(encryptedPassword);

			// Only a value equal to "true", ignoring case, enables impersonation; a missing
			// setting gives false.
			_impersonate = (string.Compare(ConfigurationManager.AppSettings["impersonate"], "true", StringComparison.OrdinalIgnoreCase) == 0);

			_tokenCache = HttpRuntime.Cache;
		}

        public static BaseStartupInfo Instance
        {
            get
            {
                return _instance;
            }
        }

        public string AADInstance
        {
            get
            {
                return _aadInstance;
            }
        }

		public string Tenant
		{
			get
			{
				return _tenant;
			}
		}

		public virtual string Authority
		{
			get
			{
				return _authority;
			}
		}

		public string ServiceAccount
		{
			get
			{
				return _serviceAccount;
			}
		}

		public System.Security.SecureString Password
		{
			get
			{
				return _password;
			}
		}

	    public bool Impersonate
	    {
			get
			{
				return _impersonate;
			}
	    }

        public ProviderType ProviderType { get; protected set; }

		public void AddResourceMapping(string baseAddress, string resource)
		{
			AddResourceMapping(_resourceMappings, baseAddress, resource);
		}

		public void LoadResourceMappings()
		{
			_resourceMappings.Clear();
			LoadResourceMappings(_resourceMappings);
		}

		public string GetResource(string url)
		{
			string baseUrl;
			return GetResource(_resourceMappings, url, out baseUrl);
		}

		public string GetResource(string url, out string baseUrl)
		{
			return GetResource(_resourceMappings, url, out baseUrl);
		}

		public static string GetToken(HttpContext context)
		{
			string token = context.Request.Headers["Authorization"];
			// Strips the 7-character "Bearer " prefix; a missing header or any other scheme yields
			// null.
			if(!string.IsNullOrEmpty(token) && token.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
				token = token.Substring(7);
			else
				token = null;
			
			return token;
		}

		public virtual DataSourceTokenInfo TokenInfoProvider(string url)
		{
			string resource = GetResource(url);

			// Tokens are fetched only for ADFS providers with a mapped resource; every other case
			// gets DataSourceTokenInfo.Default.
			if (!string.IsNullOrEmpty(resource) && ProviderType == ProviderType.ADFS)
			{
				// One cache entry per resource, shared by all requests in the application.
				string key = "auth:"+resource;

				DataSourceTokenInfo tokenInfo;
				if ((tokenInfo = _tokenCache.Get(key) as DataSourceTokenInfo) != null)
					return tokenInfo;

				tokenInfo = AquireToken(_authority, resource, _serviceAccount, _password);
				if(tokenInfo == null)
					throw new Exception("AcquireToken returns null");

				// Absolute expiry at the token's own Expires time with no sliding window, so the
				// next call after that time fetches a fresh token.
				_tokenCache.Add(key, tokenInfo, null, tokenInfo.Expires, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
                return tokenInfo;
			}

			return DataSourceTokenInfo.Default;
		}

		public static DataSourceTokenInfo AquireToken(string authority, string resource, string username, System.Security.SecureString password)
		{
			// WS-Trust 1.3 username/password endpoint under the authority.
			var adfsURL = authority + "/services/trust/13/usernamemixed";

			const string TokenType = "urn:ietf:params:oauth:token-type:jwt";

			string token;
			DateTime expires;

			// The request asks for a bearer JWT for the resource; the username and password are
			// escaped with SecurityElement.Escape before they go into the XML.
			string soapRequest = @"
<s:Envelope xmlns:s=""http://www.w3.org/2003/05/soap-envelope""
            xmlns:a=""http://www.w3.org/2005/08/addressing""
            xmlns:u=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd"">
  <s:Header>
    <a:Action s:mustUnderstand=""1"">http://docs.oasis-open.org/ws-sx/ws-trust/200512/RST/Issue</a:Action>
    <a:To s:mustUnderstand=""1"">" + adfsURL + @"</a:To>
    <o:Security s:mustUnderstand=""1"" xmlns:o=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd"">
      <o:UsernameToken u:Id="" uuid-00000000-0000-0000-0000-000000000000-0"">
        <o:Username>" + System.Security.SecurityElement.Escape(username) + @"</o:Username>
        <o:Password Type=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText"">" + System.Security.SecurityElement.Escape(Encryption.ToInsecureString(password)) + @"</o:Password>
      </o:UsernameToken>
    </o:Security>
  </s:Header>
  <s:Body>
    <trust:RequestSecurityToken xmlns:trust=""http://docs.oasis-open.org/ws-sx/ws-trust/200512"">
      <wsp:AppliesTo xmlns:wsp=""http://schemas.xmlsoap.org/ws/2004/09/policy"">
        <a:EndpointReference>
          <a:Address>" + resource + @"</a:Address>
        </a:EndpointReference>
      </wsp:AppliesTo>
      <trust:KeyType>http://docs.oasis-open.org/ws-sx/ws-trust/200512/Bearer</trust:KeyType>
      <trust:RequestType>http://docs.oasis-open.org/ws-sx/ws-trust/200512/Issue</trust:RequestType>
      <trust:TokenType>" + TokenType + @"</trust:TokenType>
    </trust:RequestSecurityToken>
  </s:Body>
</s:Envelope>";

		    string response;
		    using (var client = new WebClient())
		    {
		        client.Encoding = Encoding.UTF8;
		        client.Headers[HttpRequestHeader.ContentType] = "application/soap+xml";
		        client.Headers[HttpRequestHeader.ContentEncoding] = "utf-8";
		        // Sent as an HTTP POST; WebClient raises WebException on an error status, which
		        // propagates to the caller.
		        response = client.UploadString(adfsURL, soapRequest);
		    }
			GetToken(response, out token, out expires);

			// An empty token yields null, which TokenInfoProvider turns into an exception.
			if (string.IsNullOrEmpty(token))
				return null;

			// The BinarySecurityToken content is base64; decoding it as UTF-8 gives the token text
			// that is stored.
			token = Encoding.UTF8.GetString(Convert.FromBase64String(token));

			return new DataSourceTokenInfo{Required = true, Expires = expires, Token = token};
		}

		/// <summary>
		/// Walks a fixed element path in the response envelope. A missing element causes a
		/// NullReferenceException, which the catch rethrows with an ADFS message and the original
		/// error as inner exception.
		/// </summary>
		private static void GetToken(string response, out string token, out DateTime expires)
		{
			try
			{
				var doc = XDocument.Parse(response);
				const string soapNS = "http://www.w3.org/2003/05/soap-envelope";
				const string trustNS = "http://docs.oasis-open.org/ws-sx/ws-trust/200512";
				const string secNS = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
				const string tokenNS = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
				const string utilNS = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
				XElement bst = doc.Element(XName.Get("Envelope", soapNS)).
					Element(XName.Get("Body", soapNS)).
					Element(XName.Get("RequestSecurityTokenResponseCollection", trustNS)).
					Element(XName.Get("RequestSecurityTokenResponse", trustNS)).
					Element(XName.Get("RequestedSecurityToken", trustNS)).
					Element(XName.Get("BinarySecurityToken", tokenNS));
				XElement e = doc.Element(XName.Get("Envelope", soapNS)).
					Element(XName.Get("Header", soapNS)).
					Element(XName.Get("Security", secNS)).
					Element(XName.Get("Timestamp", utilNS)).
					Element(XName.Get("Expires", utilNS));
				// An unparsable Expires value gives DateTime.MinValue instead of an error.
				// TryParse uses the current culture and converts a UTC "Z" timestamp to local
				// time.
				if ( !DateTime.TryParse(e.Value, out expires) )
					expires = DateTime.MinValue;

				token = bst.Value;
			}
			catch (Exception ex)
			{
				token = null;
				expires = DateTime.MinValue;
				throw new Exception("The response from ADFS does not contain a token!", ex);
			}
		}

		private static void LoadResourceMappings(IDictionary<string, string> resourceMappings)
		{
			int i = 1;
			resourceMappings.Clear();

			while (true)
			{
				string m = ConfigurationManager.AppSettings["ResourceMapping" + i];
				if (string.IsNullOrEmpty(m))
					break;

				string baseUrl;
				string resource;

				string[] values = m.Split(new[] { '|' });

				if (values.Length == 2)
				{
					baseUrl = values[0];
					resource = values[1];

					AddResourceMapping(resourceMappings, baseUrl, resource);
				}

				i++;
			}
		}

		private static string GetResource(IDictionary<string, string> resourceMappings, string url, out string baseUrl)
		{
			string resource = null;
			baseUrl = null;
			// With no dictionary, or no matching prefix, both the resource and baseUrl stay null.
			if (resourceMappings != null)
			{
				// The first key that is a prefix of the URL, ignoring case, wins. With overlapping
				// prefixes the choice follows dictionary enumeration order, not prefix length.
				foreach (var k in resourceMappings.Keys)
				{
					if (url.StartsWith(k, StringComparison.OrdinalIgnoreCase))
					{
						baseUrl = k;
						resource = resourceMappings[k];
						break;
					}
				}
			}

			return resource;
		}

		/// <summary>
		/// Adds the mapping or replaces an existing one, so for a duplicate base address the last
		/// one wins.
		/// </summary>
		private static void AddResourceMapping(IDictionary<string, string> resourceMappings, string baseAddress, string resource)
		{
			if (resourceMappings.ContainsKey(baseAddress))
				resourceMappings[baseAddress] = resource;
			else
				resourceMappings.Add(baseAddress, resource);
		}
	}
}
