/*
 * Signs a desktop user in and out of an Azure AD B2C tenant through MSAL and hands out access
 * tokens for named scopes. One MSAL public client is built lazily from MSAuthParams on first use
 * and then reused by every path, with its user token cache bound once at build time. Sign-in tries
 * a silent token first and falls back to an interactive prompt parented to the app window, then
 * stores the returned claims in client settings and re-registers the device. The stored MSAL info
 * in client settings is the shared state: its tenant picks the cached account, its validity gates
 * deletion, password reset and the SDK uid, and sign-out replaces it with an empty instance. Each
 * MSAL call gets a fresh timed cancellation source kept in a single field, so only the most recent
 * source stays reachable.
 */
using System.Diagnostics;
using System.Net.Http.Headers;
using System.Security.Claims;
using Acme.Core;
using Microsoft.Extensions.Logging;
using Microsoft.Identity.Client;
using Microsoft.IdentityModel.Abstractions;
using LogLevel = Microsoft.Extensions.Logging.LogLevel;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.MSAuth;

#nullable enable

namespace LanviTix.WinUI.Services.MSAuth;

public class MSAuthService : IMSAuthService
{
    private readonly IClientSettings _clientSettings;
    private readonly ILanviTixLogger _logger;
    private readonly ILanviTixApp _app;
    private readonly IWinUISyncProvider _syncProvider;
    /// <summary>
    /// Created in the constructor but only populated by InitializeAsync inside
    /// ConstructEntraPublicClientAsync, so ClientId, authorities, policies and scopes are read only
    /// after the client has been built.
    /// </summary>
    private MSAuthParams _msAuthParams;
    /// <summary>
    /// Null until MsalPcaAsync first runs; afterwards every method works on this one instance and
    /// its bound cache.
    /// </summary>
    private Microsoft.Identity.Client.IPublicClientApplication? _publicClientApp;
    private readonly IDeviceRegistrationService _registrationService;
    private readonly ILicenseService _licenseService;
    private readonly string _userAgent;    
    private readonly IHttpClientService _httpClientService;
    private readonly INetworkMonitor _networkMonitor;
    /// <summary>
    /// Replaced by every GetTimedCancellationToken call, so after an MSAL call returns this holds
    /// the source created for the most recent call.
    /// </summary>
    private CancellationTokenSource _tokenSource;

    /// <summary>
    /// Only stores dependencies and builds MSAuthParams with the LanviTix domain prefix and a fixed
    /// B2C policy version; no MSAL or network work happens until the first method needs the client.
    /// </summary>
    public MSAuthService(IClientSettings clientSettings, ILanviTixApp app, ILanviTixLogger logger, IWinUISyncProvider syncProvider, IDeviceRegistrationService registrationService, ILicenseService licenseService, INetworkMonitor networkMonitor, IHttpClientService httpClientService)
    {
        _syncProvider = syncProvider;
        var instanceType = MSAuthParams.DomainPrefixType.LanviTix;
        string b2CPolicyVersion = "2024-08-22";
        _clientSettings = clientSettings;
        _logger = logger;
        _app = app;
        _registrationService = registrationService;
        _licenseService = licenseService;
        _networkMonitor = networkMonitor;
        _msAuthParams = new MSAuthParams(httpClientService, _clientSettings, instanceType, b2CPolicyVersion);
        _tokenSource = new CancellationTokenSource();

        _userAgent = app.UserAgent;
        _httpClientService = httpClientService;
    }

    /// <summary>
    /// Builds the client on the first call and returns the cached instance afterwards.
    /// </summary>
    private async Task<Microsoft.Identity.Client.IPublicClientApplication> MsalPcaAsync()
    {
        if (_publicClientApp is null)
        {
            _publicClientApp = await ConstructEntraPublicClientAsync();
        }

        return _publicClientApp;
    }

    /// <summary>
    /// Interactive acquisition with Prompt.NoPrompt, bound to the account matched from stored
    /// settings, using the system browser rather than an embedded view and a 30-second timeout. It
    /// returns null without calling MSAL when no cached account matches. MSAL exceptions propagate
    /// to the caller, and the finally block still logs and refreshes connectivity.
    /// </summary>
    public async Task<string?> AcquireNewAccessTokenForScopeAsync(string scope)
    {
        _logger.Log("About to attempt to retrieve access token from MSAL, Let's run a quick Network Connectivity check, this is for bug WIN-1239 - https://tracker.example/browse/WIN-1239", LogLevel.Warning);

        // Connectivity is refreshed before and after the MSAL call so the network state around
        // each token attempt is recorded.
        _networkMonitor.UpdateNetworkConnectivityLevel();

        try
        {
            var app = await MsalPcaAsync();
            IAccount? account = await GetCurrentuserAccountAsync(app);
            if (account is null)
            {
                return null;
            }

            var authResult = await app.AcquireTokenInteractive(new string[] { scope })
                .WithAccount(account)
                .WithPrompt(Prompt.NoPrompt)
                .WithUseEmbeddedWebView(false)
                .ExecuteAsync(GetTimedCancellationToken(TimeSpan.FromSeconds(30)));
            return authResult?.AccessToken;
        }
        finally
        {
            _logger.Log("finished attempt to access token from MSAL, Let's run a quick Network Connectivity check, this is for bug WIN-1239 - https://tracker.example/browse/WIN-1239", LogLevel.Warning);

            _networkMonitor.UpdateNetworkConnectivityLevel();
        }
    }

    /// <summary>
    /// Silent-first path that may return a cached access token.
    /// </summary>
    public Task<string?> GetAccessTokenForScopeAsync(string scope)
    {
        return GetAccessTokenForScopeAsync(scope, false);
    }

    /// <summary>
    /// Same path with force refresh, so the silent step skips the cached access token and goes to
    /// the token endpoint.
    /// </summary>
    public Task<string?> ForceRefreshAccessTokenForScopeAsync(string scope)
    {
        return GetAccessTokenForScopeAsync(scope, true);
    }

    /// <summary>
    /// Tries a silent token for the account matched from settings; a missing account or
    /// MsalUiRequiredException leaves the result null and falls through to an interactive
    /// SelectAccount prompt with a three-minute timeout. Other exceptions from the silent step
    /// propagate. Any interactive failure is logged and yields null, and that early return skips
    /// the closing log and connectivity refresh.
    /// </summary>
    private async Task<string?> GetAccessTokenForScopeAsync(string scope, bool forceRefresh)
    {
        _logger.Log("About to attempt to retrieve access token from MSAL, Let's run a quick Network Connectivity check, this is for bug WIN-1239 - https://tracker.example/browse/WIN-1239", LogLevel.Warning);

        _networkMonitor.UpdateNetworkConnectivityLevel();
        var app = await MsalPcaAsync();

        AuthenticationResult? authResult = null;
        try
        {
            var account = await GetCurrentuserAccountAsync(app);
            if (account is not null)
            {
                authResult = await app.AcquireTokenSilent(new string[] { scope }, account)
                    .WithForceRefresh(forceRefresh)
                    .ExecuteAsync(GetTimedCancellationToken(TimeSpan.FromSeconds(30)));
            }
        }
        catch (MsalUiRequiredException)
        {
            // ignored
        }

        // Null here covers no matched account, a UI-required silent failure, or a silent call that
        // returned nothing.
        if (authResult is null)
        {
            try
            {
                var acquireTokenInteractiveParameterBuilder = app.AcquireTokenInteractive(new string[] { scope })
                    .WithParentActivityOrWindow(new IntPtr(_syncProvider.GetHwnd()))
                    .WithPrompt(Prompt.SelectAccount);

                // The login hint is only added when a stored email exists with non-whitespace
                // content; otherwise the user picks an account freely.
                if (!string.IsNullOrWhiteSpace(_clientSettings.UserAcmeMsalInfo.LoginEmail))
                {
                    acquireTokenInteractiveParameterBuilder = acquireTokenInteractiveParameterBuilder.WithLoginHint(_clientSettings.UserAcmeMsalInfo.LoginEmail);
                }

                authResult = await acquireTokenInteractiveParameterBuilder
                                .ExecuteAsync(GetTimedCancellationToken(TimeSpan.FromMinutes(3)));
            }
            catch (Exception ex)
            {
                _logger?.Log(ex);
                // Breaks only when a debugger is attached; otherwise the exception is just logged
                // and null returned.
                if(Debugger.IsAttached)
                {
                    Debugger.Break();
                }

                return null;
            }
        }

        _logger.Log("finished attempt to access token from MSAL, Let's run a quick Network Connectivity check, this is for bug WIN-1239 - https://tracker.example/browse/WIN-1239", LogLevel.Warning);

        _networkMonitor.UpdateNetworkConnectivityLevel();

        return authResult?.AccessToken;
    }

    /// <summary>
    /// InitializeAsync must finish before ClientId and the sign-up/sign-in authority are read,
    /// since both come from the params it loads. MSAL's own logging is routed through
    /// IdentityLogger into the app logger.
    /// </summary>
    private async Task<Microsoft.Identity.Client.IPublicClientApplication> ConstructEntraPublicClientAsync()
    {
        await _msAuthParams.InitializeAsync();
        var clientId = _msAuthParams.ClientId;
        var authority = _msAuthParams.AuthoritySignUpSignIn;
        var publicClientApp = PublicClientApplicationBuilder.Create(clientId)
            //without this property null will be returned below **which is the default** when app is packaged           
            .WithDefaultRedirectUri()
            .WithB2CAuthority(authority)
            .WithLogging((IIdentityLogger) new IdentityLogger(_logger))
            .Build();

        // Binding happens once per built client, before any account lookup or token call uses the
        // cache.
        TokenCacheHelper.Bind(publicClientApp.UserTokenCache);
        return publicClientApp;
    }

    /// <summary>
    /// Returns true only when sign-in yields a non-empty id token and the
    /// extension_IdentityHubAccountID claim parses as a GUID. A missing claim falls back to
    /// "notvalid", which fails TryParse and shows the error dialog. A null result or empty id token
    /// returns false with no dialog here, because InternalSignInAsync already shows one for
    /// exceptions. Exceptions from the registration calls propagate after the finally block runs.
    /// </summary>
    public async Task<bool> SignInAsync()
    {
        bool bRtrn = false;
        
        var app = await MsalPcaAsync();
        AuthenticationResult? authResult = null;
        try
        {
            _logger.Log("About to attempt to Sign Into MSAL, Let's run a quick Network Connectivity check, this is for bug WIN-1239 - https://tracker.example/browse/WIN-1239", LogLevel.Warning);

            _networkMonitor.UpdateNetworkConnectivityLevel();
            authResult = await InternalSignInAsync();
            if (authResult is not null && !string.IsNullOrEmpty(authResult.IdToken))
            {
                // Takes the first "emails" claim; it is null when the token carries none, and that
                // null is stored as is.
                var email = authResult.ClaimsPrincipal.Claims.FirstOrDefault(c => c.Type == "emails")?.Value;
                if (Guid.TryParse(authResult.ClaimsPrincipal.FindFirst("extension_IdentityHubAccountID")?.Value ?? "notvalid", out var accountId))
                {
                    // Format "N" writes the GUID as 32 hex digits with no hyphens, for example a
                    // parsed value with four hyphens becomes one unbroken 32-character string.
                    var identityHubAccountId = accountId.ToString("N");
                    var tenantiId = authResult.Account.HomeAccountId.TenantId; //this is the same TenantId we used as a query parameter to get retrieve the idToken
                    UserAcmeMsalInfo msalInfo = new UserAcmeMsalInfo(authResult.IdToken, authResult.UniqueId, identityHubAccountId, email, tenantiId);
                    // Settings are updated before re-registration, so anything reading client
                    // settings during registration sees the new identity.
                    _clientSettings.UserAcmeMsalInfo = msalInfo;
                    await _registrationService.ReRegisterForMsalSigninAsync(msalInfo);
                    await _registrationService.NotifyOfLicensesAsync();

                    bRtrn = true;
                }
                else
                {
                    var contentDialog = new ContentDialog
                    {
                        Title = $"Unable to parse the Account ID from the MSAL response",
                        Content = "Please contact LanviTix customer support for assistance.",
                        CloseButtonText = "OK"
                    };
                    await _syncProvider.ShowModalAsync(contentDialog);
                }
            }
        }
        finally
        {
            _logger.Log("Finished attempt to Sign Into MSAL, Let's run a quick Network Connectivity check, this is for bug WIN-1239 - https://tracker.example/browse/WIN-1239", LogLevel.Warning);

            _networkMonitor.UpdateNetworkConnectivityLevel();
        }

        return bRtrn;
    }

    public async Task SignOutAsync()
    {
        await InternalSignOutAsync();
    }

    /// <summary>
    /// Uses a silent token for the API scopes as the sign-in check. Success refreshes the stored
    /// bearer token with the new id token; no result resets the stored info through
    /// TryResetUserAcmeMsalInfo. Non-UI exceptions rethrown by SilentSignInAsync propagate to the
    /// caller.
    /// </summary>
    public async Task<bool> IsSignedInAsync()
    {
        var rtrn = false;

        var app = await MsalPcaAsync();
        //SlientSignIn is how we check if the user is already signed in.
        AuthenticationResult? authResult = await SilentSignInAsync(app);
        // A silent result without a stored account id counts as not signed in, and this return
        // leaves settings untouched instead of refreshing or resetting them.
        if (authResult != null && _clientSettings.UserAcmeMsalInfo.Claims_AccountId == Guid.Empty)
        {
            return false;
        }

        if (authResult != null)
        {
            _clientSettings.UserAcmeMsalInfo = _clientSettings.UserAcmeMsalInfo.CreateSimilarWithBearerToken(authResult.IdToken);
            rtrn = true;
        }
        else
        {
            _clientSettings.TryResetUserAcmeMsalInfo();
        }

        return rtrn;
    }

    /// <summary>
    /// Does nothing unless the stored info is valid; the boolean from the delete call is discarded,
    /// so failures are only logged.
    /// </summary>
    public async Task MarkForDeletionAsync()
    {
        if (_clientSettings.UserAcmeMsalInfo.IsValid)
        {
            await InternalMarkForDeletionAsync();
        }
    }

    /// <summary>
    /// Does nothing unless the stored info is valid.
    /// </summary>
    public async Task ResetPasswordAsync() 
    {
        if (_clientSettings.UserAcmeMsalInfo.IsValid)
        {
            await InternalResetPasswordAsync();
        }
    }

    /// <summary>
    /// Fetches a token for the login scope through the silent-first path, which may prompt, then
    /// sends a DELETE to the login URL with it as a bearer header. Any failure, including a
    /// non-success status, is logged and returns false.
    /// </summary>
    private async Task<bool> InternalMarkForDeletionAsync()
    {
        try
        {
            var token = await GetAccessTokenForScopeAsync(_msAuthParams.LoginLanviTixComScope);
            var httpResponse = await _httpClientService.DeleteDataCodeAsync(_msAuthParams.LoginLanviTixComUrl, new AuthenticationHeaderValue("Bearer", token));
            // A non-success status is turned into an exception so the single catch block handles
            // logging and the false result.
            if (!httpResponse.IsSuccessCode())
            {
                throw new HttpRequestException();
            }

            return true;
        }
        catch (Exception ex)
        {
            _logger?.Log(ex);
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
            return false;
        }
    }

    /// <summary>
    /// Runs an interactive flow against the reset-password B2C authority for the first API scope,
    /// parented to the app window, with a one-minute timeout. With no stored email it binds to the
    /// account matched by tenant, otherwise it passes the email as login hint. Success updates the
    /// stored bearer token and auth SDK uid; every failure path shows the same support dialog.
    /// </summary>
    private async Task InternalResetPasswordAsync()
    {
        var app = await MsalPcaAsync();
        AuthenticationResult? authResult = null;
        try
        {
            var accounts = await app.GetAccountsAsync();

            var acquireTokenInteractiveParameterBuilder = app.AcquireTokenInteractive(new string[] { _msAuthParams.ApiScopes[0] }).WithPrompt(Prompt.NoPrompt)
                .WithParentActivityOrWindow(new IntPtr(_syncProvider.GetHwnd()))
                .WithB2CAuthority(_msAuthParams.AuthorityResetPassword);

            if (string.IsNullOrWhiteSpace(_clientSettings.UserAcmeMsalInfo.LoginEmail))
            {
                // A missing account is raised as an exception so it reaches the catch block's
                // dialog.
                var currentAccount = await GetCurrentuserAccountAsync(app) ?? throw new Exception("Current User Account not found");
                acquireTokenInteractiveParameterBuilder = acquireTokenInteractiveParameterBuilder.WithAccount(currentAccount);
            }
            else
            {
                acquireTokenInteractiveParameterBuilder = acquireTokenInteractiveParameterBuilder.WithLoginHint(_clientSettings.UserAcmeMsalInfo.LoginEmail);
            }

            authResult = await acquireTokenInteractiveParameterBuilder.ExecuteAsync(GetTimedCancellationToken(TimeSpan.FromMinutes(1)));
            if (authResult is not null)
            {
                // Both values come from the same result, applied in sequence through two
                // CreateSimilar calls on the stored info.
                _clientSettings.UserAcmeMsalInfo = _clientSettings.UserAcmeMsalInfo.CreateSimilarWithBearerToken(authResult.IdToken).CreateSimilarWithAuthSdkUid(authResult.UniqueId);
            }
            else
            {   // Guessing there isn't any particular time that this result will ever be null.  However, it makes everything much safer
                // to handle this if/when it does trip.
                var contentDialog = new ContentDialog
                {
                    Title = "Unable to successfully Reset password",
                    Content = "Contact LanviTix customer support for assistance, `support@helpdesk.example`",
                    CloseButtonText = "OK"
                };
                // The dialog is started before the error is logged and awaited afterwards, so
                // logging does not wait on the user closing it.
                var dialogTask = _syncProvider.ShowModalAsync(contentDialog);
                _logger.Log("MSAuthServiceInternalResetPasswordAsync operation failed with a NULL authResult", LogLevel.Error);
                await dialogTask;
            }
        }
        catch (Exception ex)
        {
            _logger?.Log(ex);
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }

            var contentDialog = new ContentDialog
            {
                Title = "Unable to successfully Reset password",
                Content = "Contact LanviTix customer support for assistance, `support@helpdesk.example`",
                CloseButtonText = "OK"
            };
            await _syncProvider.ShowModalAsync(contentDialog);
        }
    }

    /// <summary>
    /// Returns null when no cached account matches stored settings or when MSAL says UI is
    /// required. Any other exception is logged and rethrown, so callers must handle it.
    /// </summary>
    private async Task<AuthenticationResult?> SilentSignInAsync(Microsoft.Identity.Client.IPublicClientApplication msalLibrary)
    {
        try
        {
            AuthenticationResult? authResult = null;
            try
            {
                var account = await GetCurrentuserAccountAsync(msalLibrary);
                if (account is not null)
                {
                    authResult = await msalLibrary.AcquireTokenSilent(_msAuthParams.ApiScopes, account)
                        .ExecuteAsync(GetTimedCancellationToken(TimeSpan.FromSeconds(30)));
                }

                return authResult;
            }
            catch (MsalUiRequiredException)
            {
                // ignored
            }

            return authResult;
        }
        catch (Exception ex)
        {
            _logger?.Log(ex);
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }

            throw;
        }
    }

    /// <summary>
    /// Returns the silent result when one exists; otherwise runs an interactive SelectAccount
    /// prompt with a three-minute timeout. With no stored email it pre-selects the cached account
    /// whose identifier matches the sign-up/sign-in policy, otherwise it passes the email as login
    /// hint. Any exception, including one rethrown by the silent step, shows a dialog with the
    /// message and returns null.
    /// </summary>
    private async Task<AuthenticationResult?> InternalSignInAsync()
    {
        var app = await MsalPcaAsync();
        try
        {
            // The account list is read before the silent attempt and is used only for the policy
            // lookup below.
            var accounts = await app.GetAccountsAsync();
            AuthenticationResult? authResult = await SilentSignInAsync(app);

            if (authResult is not null)
            {
                return authResult;
            }

            var acquireTokenInteractiveParameterBuilder = app.AcquireTokenInteractive(_msAuthParams.ApiScopes)
                .WithParentActivityOrWindow(new IntPtr(_syncProvider.GetHwnd()))
                .WithPrompt(Prompt.SelectAccount);
            if (string.IsNullOrWhiteSpace(_clientSettings.UserAcmeMsalInfo.LoginEmail))
            {
                acquireTokenInteractiveParameterBuilder = acquireTokenInteractiveParameterBuilder.WithAccount(GetAccountByPolicy(accounts, _msAuthParams.PolicySignUpSignIn));
            }
            else
            {
                acquireTokenInteractiveParameterBuilder = acquireTokenInteractiveParameterBuilder.WithLoginHint(_clientSettings.UserAcmeMsalInfo.LoginEmail);
            }

            authResult = await acquireTokenInteractiveParameterBuilder.ExecuteAsync(GetTimedCancellationToken(TimeSpan.FromMinutes(3)));
            // If the most recently created source has been cancelled by the time the prompt
            // returns, the result is discarded and null returned.
            if (_tokenSource is not null && _tokenSource.IsCancellationRequested)
            {
                return null;
            }

            return authResult;
        }
        catch (Exception ex)
        {
            var message = $"Unable to successfully complete the LanviTix Account Login [MSAL Call Error]: {ex.Message}";
            _logger?.Log(message, LogLevel.Critical);

            var contentDialog = new ContentDialog
            {
                Title = $"Unable to successfully complete the LanviTix Account Login",
                Content = message,
                CloseButtonText = "OK"
            };
            await _syncProvider.ShowModalAsync(contentDialog);

            _logger?.Log(ex);
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }

            return null;
        }
    }

    /// <summary>
    /// Each call replaces the shared source with a new one set to cancel after the timeout. For
    /// example, TimeSpan.FromSeconds(30) gives a token that cancels 30 seconds after this call,
    /// covering the whole ExecuteAsync, including any user interaction.
    /// </summary>
    private CancellationToken GetTimedCancellationToken(TimeSpan timeout)
    {
        _tokenSource = new CancellationTokenSource();
        _tokenSource.CancelAfter(timeout);

        return _tokenSource.Token;
    }

    /// <summary>
    /// Removes cached accounts one at a time, re-reading the list after each removal until MSAL
    /// reports none, then replaces the stored info with an empty UserAcmeMsalInfo. The loop ends
    /// only when GetAccountsAsync returns an empty list.
    /// </summary>
    private async Task InternalSignOutAsync()
    {        
        _logger.Log("About to attempt to Sign out of MSAL, Let's run a quick Network Connectivity check, this is for bug WIN-1239 - https://tracker.example/browse/WIN-1239", LogLevel.Warning);
        _networkMonitor.UpdateNetworkConnectivityLevel();

        var app = await MsalPcaAsync();
        var accounts = await app.GetAccountsAsync();
        while (accounts.Any())
        {
            // After the first build MsalPcaAsync returns the same cached client, so each fetch
            // here resolves to the one instance already in use.
            var app1 = await MsalPcaAsync();
            await app1.RemoveAsync(accounts.FirstOrDefault());
            var app2 = await MsalPcaAsync();
            accounts = await app2.GetAccountsAsync();
        }

        _clientSettings.UserAcmeMsalInfo = new UserAcmeMsalInfo();

        _logger.Log("Finished attempt to Sign out of MSAL, Let's run a quick Network Connectivity check, this is for bug WIN-1239 - https://tracker.example/browse/WIN-1239", LogLevel.Warning);
        _networkMonitor.UpdateNetworkConnectivityLevel();
    }

    /// <summary>
    /// Takes the part of HomeAccountId.ObjectId before the first '.' and matches when it ends with
    /// the lowercased policy. For example, an object id "u1-b2c_1_signin.x" with policy
    /// "B2C_1_SignIn" gives prefix "u1-b2c_1_signin", which ends with "b2c_1_signin", so it
    /// matches. Only the policy is lowercased, so the object id side must already be lowercase.
    /// Returns the first match, or null.
    /// </summary>
    private IAccount? GetAccountByPolicy(IEnumerable<IAccount> accounts, string policy)
    {
        foreach (var account in accounts)
        {
            var userIdentifier = account.HomeAccountId.ObjectId.Split('.')[0];

            if (userIdentifier.EndsWith(policy.ToLower()))
            {
                return account;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns null when the stored info is not valid. Otherwise it returns the first cached
    /// account whose home tenant id equals the stored TenantId as text; the comparison is an exact
    /// string match, so both must use the same format.
    /// </summary>
    private async Task<IAccount?> GetCurrentuserAccountAsync(IPublicClientApplication app)
    {
        if (!_clientSettings.UserAcmeMsalInfo.IsValid)
        {
            return null;
        }

        //For now let's just try to find the user's wanted account through the tenant information we do have.
        var accounts = await app.GetAccountsAsync();
        var tenantId = _clientSettings.UserAcmeMsalInfo.TenantId;
        var selectedAccount = accounts.FirstOrDefault(a => a.HomeAccountId.TenantId == tenantId.ToString());
        return selectedAccount;
    }

    /// <summary>
    /// Returns the stored AuthSdkUid formatted with the "n" specifier when the stored info is
    /// valid, and null otherwise.
    /// </summary>
    public string? GetAuthSdkUidForPrometheon
    {
        get
        {
            if (_clientSettings.UserAcmeMsalInfo.IsValid)
            {
                return _clientSettings.UserAcmeMsalInfo?.AuthSdkUid.ToString("n");
            }

            return null;
        }
    }
}
