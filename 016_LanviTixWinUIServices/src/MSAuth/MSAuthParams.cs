/*
 * Fetches a JSON set of B2C sign-in parameters for the chosen environment and exposes its fields,
 * along with authority URLs and scopes built from them. The constructor fixes the host prefix, the
 * account API domain and the path segment. InitializeAsync must then succeed before any
 * parameter-backed property is read, because each one throws the exception from NotInitialized
 * while the cached object is null. Derived members such as BaseAuthority, TenantName and ApiScopes
 * read those properties, so they fail the same way. LoginLanviTixComScope and LoginLanviTixComUrl
 * use only constructor state and work without initialization.
 */
using System;
using System.Threading.Tasks;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.MSAuth
{
    internal class MSAuthParams
    {
        private readonly IHttpClientService httpClientService;

        private readonly string DomainPrefix;
        private readonly string AccountApiDomain;
        /// <summary>
        /// Path segment that selects which parameter file is fetched; it is repeated in the
        /// NotInitialized message.
        /// </summary>
        private readonly string DateKey;

        private readonly string? _userAgent;
        public enum DomainPrefixType { Discovery, LanviTix };

        /// <summary>
        /// Stays null until a successful InitializeAsync; a failed fetch leaves whatever value it
        /// already had.
        /// </summary>
        private AuthCallInfo? Parameters;
        public MSAuthParams(IHttpClientService httpClientService, IClientSettings clientSettings, DomainPrefixType domainPrefixType, string dateKey = "2024-08-22")
        {
            this.httpClientService = httpClientService;

            // Both switches throw for any value outside the two named members, such as a cast
            // integer, so a constructed instance always has a known prefix and domain.
            DomainPrefix = domainPrefixType switch
            {
                DomainPrefixType.Discovery => "discovery",
                DomainPrefixType.LanviTix => "lanvitix",
                _ => throw new ArgumentOutOfRangeException(nameof(domainPrefixType), domainPrefixType, $"Invalid {nameof(DomainPrefixType)}"),
            };
            AccountApiDomain = domainPrefixType switch
            {
                DomainPrefixType.Discovery => "discovery.stormsvc-dev.example",
                DomainPrefixType.LanviTix => "login.stormapp.example",
                _ => throw new ArgumentOutOfRangeException(nameof(domainPrefixType), domainPrefixType, $"Invalid {nameof(DomainPrefixType)}"),
            };
            DateKey = dateKey;
            _userAgent = clientSettings.UserAgent;
        }

        public async Task InitializeAsync()
        {
            var queryMsParamsApiEndpoint = $"https://{DomainPrefix}.msal.stormsvc.example/msal/microsoft/{DateKey}/params.json";

            // A false result falls through without an exception, so callers only find out later,
            // when a property getter throws.
            var (success, data) = await WebApiCallerService.TryGetApiDataAsync(httpClientService,
                                                                               queryMsParamsApiEndpoint,
                                                                               _userAgent);

            if (success)
            {
                // Success with null data is raised as an error instead of leaving Parameters null.
                // JSON that parses but lacks some keys keeps the empty-string defaults, so those
                // properties return "" rather than throwing.
                Parameters = JsonConvert.DeserializeObject<AuthCallInfo>(data ?? throw new ArgumentNullException("Call to " + nameof(queryMsParamsApiEndpoint) +
                    " returned success but didn't have any data in it " + queryMsParamsApiEndpoint));

            }
        }

        /// <summary>
        /// These throw only when Parameters is null, or Flows for the policy properties; an empty
        /// string passes through unchecked.
        /// </summary>
        public string ClientId => Parameters?.ClientId ?? throw NotInitialized();
        public string TenantId => Parameters?.TenantId ?? throw NotInitialized();
        public string TenantNameAsUrl => Parameters?.Tenant_NameAsUrl ?? throw NotInitialized();
        public string AcmeB2CDomain => Parameters?.Domain ?? throw NotInitialized();
        public string PolicySignIn => Parameters?.Flows?.SignIn ?? throw NotInitialized();
        public string PolicySignUpSignIn => Parameters?.Flows?.SignUpSignIn ?? throw NotInitialized();
        public string PolicyEditProfile => Parameters?.Flows?.EditProfile ?? throw NotInitialized();
        public string PolicyResetPassword => Parameters?.Flows?.PasswordReset ?? throw NotInitialized();

        private class AuthCallInfo
        {
            /// <summary>
            /// Ignoring JSON nulls keeps each initializer in place, so these properties stay
            /// non-null after deserialization.
            /// </summary>
            [JsonProperty("client_id", NullValueHandling = NullValueHandling.Ignore)]
            public string ClientId { get; set; } = string.Empty;

            [JsonProperty("tenant", NullValueHandling = NullValueHandling.Ignore)]
            public string Tenant_NameAsUrl { get; set; } = string.Empty;
            [JsonProperty("tenant_id", NullValueHandling = NullValueHandling.Ignore)]
            public string TenantId { get; set; } = string.Empty;
            [JsonProperty("domain", NullValueHandling = NullValueHandling.Ignore)]
            public string Domain { get; set; } = string.Empty;

            /// <summary>
            /// A null or missing "flows" keeps this new instance, so the policy getters see empty
            /// strings rather than a null Flows.
            /// </summary>
            [JsonProperty("flows", NullValueHandling = NullValueHandling.Ignore)]
            public Flows Flows { get; set; } = new Flows();

            [JsonProperty("redirect_uris", NullValueHandling = NullValueHandling.Ignore)]
            public string[] RedirectUris { get; set; } = [];

            [JsonProperty("scopes", NullValueHandling = NullValueHandling.Ignore)]
            public ScopeDefinition[] ScopeDefinitions { get; set; } = [];
            [JsonProperty("notes", NullValueHandling = NullValueHandling.Ignore)]
            public string[] Notes { get; set; } = [];
        }

        private class Flows
        {
            [JsonProperty("signin", NullValueHandling = NullValueHandling.Ignore)]
            public string SignIn { get; set; } = string.Empty;
            [JsonProperty("signup_signin", NullValueHandling = NullValueHandling.Ignore)]
            public string SignUpSignIn { get; set; } = string.Empty;
            [JsonProperty("edit_profile", NullValueHandling = NullValueHandling.Ignore)]
            public string EditProfile { get; set; } = string.Empty;
            [JsonProperty("password_reset", NullValueHandling = NullValueHandling.Ignore)]
            public string PasswordReset { get; set; } = string.Empty;
        }

        /// <summary>
        /// Shape of one entry in the "scopes" array: an API and its own list of scopes.
        /// </summary>
        public class ScopeDefinition
        {
            [JsonProperty("api_name", NullValueHandling = NullValueHandling.Ignore)]
            public string Name { get; set; } = string.Empty;
            [JsonProperty("swagger_url", NullValueHandling = NullValueHandling.Ignore)]
            public string SwaggerUrl { get; set; } = string.Empty;
            [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
            public string Description { get; set; } = string.Empty;
            [JsonProperty("scopes", NullValueHandling = NullValueHandling.Ignore)]
            public Scope[] Scopes { get; set; } = [];
        }
        public class Scope
        {
            [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
            public string Name { get; set; } = string.Empty;
            [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
            public string Description { get; set; } = string.Empty;
            [JsonProperty("scope_url", NullValueHandling = NullValueHandling.Ignore)]
            public string ScopeUrl { get; set; } = string.Empty;
        }

        /// <summary>
        /// Returns the exception instead of throwing it so the getters can use it in a throw
        /// expression.
        /// </summary>
        private Exception NotInitialized()
        {
            return new TypeInitializationException(nameof(MSAuthParams), new Exception($"The Parameter object for {nameof(MSAuthParams)} is not valid, need to call initialization and validate parameters source in https://{DomainPrefix}.msal.stormsvc.example/msal/microsoft/{DateKey}/params.json"));
        }

        public string BaseAuthority => $"https://{TenantName}.b2clogin.com/tfp/{AcmeB2CDomain}/";

        /// <summary>
        /// The policy name is appended after the base, and a trailing slash is added to close the
        /// authority.
        /// </summary>
        public string AuthoritySignUpSignIn => BaseAuthority + PolicySignUpSignIn + "/";
        public string AuthorityResetPassword => BaseAuthority + PolicyResetPassword + "/";

        /// <summary>
        /// Keeps the text before the first dot. If there is no dot, IndexOf returns -1 and the
        /// range throws ArgumentOutOfRangeException.
        /// </summary>
        public string TenantName => TenantNameAsUrl[..TenantNameAsUrl.IndexOf('.')];

        /// <summary>
        /// A new one-element array is built on each read, with the scope URL based on TenantName.
        /// </summary>
        public string[] ApiScopes => new[] { "https://" + TenantName + ".onmicrosoft.com/license-api/Licenses.Read" };

        public string LoginLanviTixComScope => "https://" + AccountApiDomain + "/accounts-api/Accounts";
        public string LoginLanviTixComUrl => "https://" + DomainPrefix + ".accounts.stormsvc.example/v2/accounts/user";

    }
}
