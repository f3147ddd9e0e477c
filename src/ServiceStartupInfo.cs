/*
 * Provides a shared startup-settings instance that reads claims-authentication options from app
 * settings and chooses a ProviderType. The constructor first runs the base Init. It then reads
 * idsrv:Audience when the provider is already IDSRV, or otherwise the ida: keys, from which it
 * derives WAAD, ADFS or None. Finally it points DataSourceClient.TokenInfoProvider at this
 * instance's TokenInfoProvider. Create reuses the shared _instance when it already holds a
 * ServiceStartupInfo.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Principal;

namespace eCon.DataSource
{
    public class ServiceStartupInfo : BaseStartupInfo
    {
        private string _audience;
        private string _metadataEndpoint;
        /// <summary>
        /// This starts as true and stays true on the IDSRV path, where ida:AuthenticateSelf is
        /// never read.
        /// </summary>
        private bool _authenticateSelf = true;

        protected ServiceStartupInfo()
            : base()
        {
            Init();

            if (ProviderType == ProviderType.IDSRV)
            {
                this._audience = System.Configuration.ConfigurationManager.AppSettings["idsrv:Audience"];
            }
            else
            {
                this._audience = System.Configuration.ConfigurationManager.AppSettings["ida:Audience"];
                this._metadataEndpoint = System.Configuration.ConfigurationManager.AppSettings["ida:MetadataEndpoint"];
                // Only the text false, in any case, turns self-authentication off; a missing key
                // leaves it on.
                this._authenticateSelf = string.Compare(System.Configuration.ConfigurationManager.AppSettings["ida:AuthenticateSelf"], "false", StringComparison.OrdinalIgnoreCase) != 0;
                // The provider is derived here, after audience, endpoint and self-authentication
                // are read, because ClaimsBasedAuthentication depends on them.
                if (this.ClaimsBasedAuthentication)
                    if (string.IsNullOrEmpty(this._metadataEndpoint))
                        ProviderType = ProviderType.WAAD;
                    else
                        ProviderType = ProviderType.ADFS;
                else
                    ProviderType = ProviderType.None;
            }


            DataSourceClient.TokenInfoProvider = (userName) => TokenInfoProvider(userName);
        }

        public static ServiceStartupInfo Create()
        {
            // If _instance holds another startup type, a new ServiceStartupInfo replaces it.
            var instance = _instance as ServiceStartupInfo;
            if (instance == null)
                _instance = instance = new ServiceStartupInfo();
            return instance;
        }
        

        public string Audience
        {
            get
            {
                return _audience;
            }
        }

        public string MetadataEndpoint
        {
            get
            {
                return this._metadataEndpoint;
            }
        }

        public bool AuthenticateSelf
        {
            get
            {
                return this._authenticateSelf;
            }
        }

        public bool ClaimsBasedAuthentication
        {
            get
            {
                // IDSRV needs only an audience. Otherwise self-authentication, an audience, and
                // either a tenant or a metadata endpoint are all required.
                if (ProviderType == ProviderType.IDSRV && !String.IsNullOrEmpty(Audience))
                {
                    return true;
                }
                return AuthenticateSelf && !string.IsNullOrEmpty(this.Audience) &&
                        (!string.IsNullOrEmpty(this.Tenant) || !string.IsNullOrEmpty(this.MetadataEndpoint));
            }
        }

        public bool GetImpersonate(MethodData method = null)
        {
            // A set _impersonate wins outright. Otherwise impersonation turns on when the method's
            // Connection text contains impersonate=true in any case, or when its impersonate
            // boolean is set.
            if (this._impersonate)
                return true;
            bool bImpersonate = false;
            if (method != null)
            {
                string pConnection = method.GetStringValue("Connection");
                bImpersonate = (pConnection ?? string.Empty).IndexOf("impersonate=true", StringComparison.OrdinalIgnoreCase) > -1;
                if (!bImpersonate)
                    bImpersonate = method.GetBooleanValue("impersonate");
            }
            return bImpersonate;
        }

    }
}
