/*
 * Registers this app installation with a remote registration backend, validates that registration
 * to fetch per-device endpoint data, obtains short-lived edge tickets, and pushes store purchases
 * to the backend. State is kept in setting persistence: the registered URL and a
 * products-registered flag are stored as plain values, while the install response, endpoint data
 * and edge ticket are stored as JSON protected with the client's cryptographic id. The usual path
 * is CheckAcmeRegistrationAsync, then IsDeviceRegisteredAsync and ValidateDeviceRegistrationAsync,
 * then RegisterInstallInternalAsync when needed, then RegisterProductsAsync, which compares store
 * licenses with the backend's license list and PUTs the store purchases when they differ. Edge
 * ticket requests are coalesced under a lock and are rate-limited both locally and by the server's
 * Retry-After.
 */
namespace LanviTix.WinUI.Services.Classes;

using System;
using System.Threading.Tasks;
using Acme.Core;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Common.Utility;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.MSStoreFake;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models.EdgeTicket;
using LanviTix.WinUI.Core.MSAuth;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Services.Models.Registration;
using EndpointResponses = LanviTix.WinUI.Services.Models.Registration.EndpointResponses;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reactive.Disposables;
using LanviTix.WinUI.Core.StaticHelpers;

/// <summary>
/// The constructor assigns this instance to the license service's RegistrationService, so the two
/// services hold references to each other from construction onward.
/// </summary>
public class DeviceRegistrationService : IDeviceRegistrationService, IDisposable
{
    /// <summary>
    /// Configuration key whose value is sent as the x-functions-key header on the install
    /// registration PUT.
    /// </summary>
    private const string kApiAuthCodeKey = "DeviceReg_ApiAuthCode";
    /// <summary>
    /// Holds the failure exception built by ValidateProductsRegistrationAsync when the backend
    /// license list does not cover the store purchases.
    /// </summary>
    private Exception? LastException;
    private readonly string _userAgent;
    private readonly string _registrationUri;
    /// <summary>
    /// Installation id normalised to the GUID "N" format; Guid.Parse in the constructor throws if
    /// the client setting is not a GUID.
    /// </summary>
    private readonly string _appInstallationId;
    private readonly ILanviTixLogger _logger;
    private readonly ISettingPersistence _settingPersistence;
    private readonly IClientSettings _clientSettings;
    private readonly ILanviTixApp _app;
    private readonly ILicenseService _licenseService;
    private readonly string _apiAuthCode;
    private readonly CompositeDisposable _disposables = new();
    private readonly IWinUISyncProvider _syncProvider;
    private readonly IStringResourceObtainer _stringResourceObtainer;
    private readonly IHttpClientService _httpClientService;
    /// <summary>
    /// Safety margin subtracted from a cached edge ticket's expiry, so a cached ticket stops being
    /// served 10 seconds before it actually expires.
    /// </summary>
    private readonly TimeSpan _protectionTime;
    /// <summary>
    /// Guards _edgeTicketRequest and the reset of _lastEdgeTicketAttemptTickCount that happens
    /// after a new install registration.
    /// </summary>
    private readonly object _edgeTicketRequestLock = new();
    /// <summary>
    /// In-flight edge ticket task that concurrent callers share; it is replaced only after it has
    /// completed.
    /// </summary>
    private Task<EdgeTicketInfo?>? _edgeTicketRequest;
    /// <summary>
    /// Instant taken from a 429 response; until it passes, no edge ticket request is sent and only
    /// an unexpired cached ticket can be returned.
    /// </summary>
    private DateTimeOffset edgeTicketRetryAfterUtc = DateTimeOffset.MinValue;
    /// <summary>
    /// Environment.TickCount64 value of the last edge ticket POST; null means no attempt since the
    /// last install registration, so the one-minute local limit does not apply.
    /// </summary>
    private long? _lastEdgeTicketAttemptTickCount;

    public DeviceRegistrationService(
        ISettingPersistence settingPersistence,
        IClientSettings clientSettings,
        ILanviTixApp app,
        ILanviTixLogger logger,
        IConfiguration configuration,
        ILicenseService licenseService,
        IWinUISyncProvider syncProvider,
        IStringResourceObtainer stringResourceObtainer,
        IHttpClientService httpClientService,
        string registrationUri)
    {
        _registrationUri = registrationUri;
        _settingPersistence = settingPersistence;
        _clientSettings = clientSettings;
        _userAgent = clientSettings.UserAgent;
        // Example: the GUID 3f2504e0-4f89-11d3-9a0c-0305e82c3301 becomes
        // 3f2504e04f8911d39a0c0305e82c3301, which is the Iid sent in the install data.
        _appInstallationId = System.Guid.Parse(clientSettings.AppInstallationId).ToString("N");
        _app = app;
        _logger = logger;
        // When the configuration key is absent, a fixed message text is used as the header value
        // instead of throwing at construction.
        _apiAuthCode = configuration[kApiAuthCodeKey] ??
            "Was Unable To successfully locate DeviceReg_ApiAuthCode key in User Secrets file or embedded in resources for LanviTix.WinUI.Presentation";

        _licenseService = licenseService;
        _syncProvider = syncProvider;
        _stringResourceObtainer = stringResourceObtainer;
        _httpClientService = httpClientService;
        // Ten seconds of margin for edge ticket reuse; see GetEdgeTicketInfoInternalAsync.
        _protectionTime = TimeSpan.FromSeconds(10);
        // Links back so the license service can reach this registration service.
        licenseService.RegistrationService = this;
    }

    /// <summary>
    /// Setting persistence keys; the install response, endpoint and edge ticket keys hold protected
    /// JSON, and the other two hold a URL string and a bool.
    /// </summary>
    private string DeviceRegisteredUrlKey => "DeviceRegistrationService__DeviceRegisteredUrlKey";
    private string DeviceInstallResponseKey => "DeviceRegistrationService__InstallResponse";
    private string RegistrationDataKey => "DeviceRegistrationService__DeviceInfoEndpoints";
    private string ProductsRegisteredVerifyKey => "DeviceRegistrationService__AreProductsRegistered";

    private string EdgeTicketInfoKey => "DeviceRegistrationService__EdgeTicketInfoKey";

    /// <summary>
    /// Returns true only when a well-formed registered URL is stored and
    /// ValidateDeviceRegistrationAsync succeeds; that validation also rewrites the stored endpoint
    /// data, so every call makes at least one network request when a URL exists.
    /// </summary>
    public async Task<bool> IsDeviceRegisteredAsync()
    {
        var rtrn = false;
        if (!string.IsNullOrWhiteSpace(this.DeviceRegisteredUrl))
        {
            rtrn = await this.ValidateDeviceRegistrationAsync();
        }

        return rtrn;
    }

    public string? DeviceRegisteredUrl
    {
        get
        {
            // Only an absolute, well-formed URI counts; a missing or malformed value reads as
            // null, which makes the device count as unregistered.
            if (_settingPersistence.TryGetSetting(DeviceRegisteredUrlKey, out var urlObj) && Uri.IsWellFormedUriString((string)urlObj, UriKind.Absolute))
            {
                return urlObj.ToString();
            }

            return null;
        }

        set
        {
            // Writing null is how ClearAndReregisterDeviceAsync and ReRegisterForMsalSigninAsync
            // mark the device unregistered.
            _settingPersistence.SetSetting(DeviceRegisteredUrlKey, value);
        }
    }

    public bool AreProductsRegistered
    {
        get
        {
            // Only a stored bool true counts; a missing key or a value of any other type reads as
            // false.
            return _settingPersistence.TryGetSetting(this.ProductsRegisteredVerifyKey, out var v) && v is bool b && b;
        }

        private set
        {
            _settingPersistence.SetSetting(this.ProductsRegisteredVerifyKey, value);
        }
    }

    private DeviceInstallResponse InstallResponse
    {
        get
        {
            // Unlike the endpoint and edge ticket getters there is no empty check here: a missing
            // value reaches Unprotect and deserialization, and a null result throws, which is why
            // RegisterProductsAsync wraps its read in try/catch.
            var resultJson = StringEncryption.Unprotect(this.GetStringSetting(this.DeviceInstallResponseKey, () => ""), _clientSettings.CryptographicId);
            return JsonConvert.DeserializeObject<DeviceInstallResponse>(resultJson) ?? throw new NullReferenceException("Unable to deserialize DeviceInstallResponseKey");
        }

        set
        {
            var ct1 = JsonConvert.SerializeObject(value);
            // If Protect yields null the setter throws before writing, so the previously stored
            // value stays in place.
            var ct = StringEncryption.Protect(
                ct1, _clientSettings.CryptographicId) ??
                    throw new NullReferenceException("Unable to serialze and protect the value for InstallResponse");
            this.SetStringSetting(this.DeviceInstallResponseKey, ct);
        }
    }

    private DeviceInfoEndpoints? DeviceInfoEndpoints
    {
        get
        {
            // On a miss, GetStringSetting also writes the empty default under this key.
            var deviceInfoEndpointsPt = this.GetStringSetting(this.RegistrationDataKey, () => "");
            if (string.IsNullOrWhiteSpace(deviceInfoEndpointsPt))
            {
                return null;
            }

            var resultString =
                StringEncryption.Unprotect(deviceInfoEndpointsPt, _clientSettings.CryptographicId);
            // Stored text is protected JSON, so it must be unprotected with the same
            // CryptographicId that the setter used.
            return JsonConvert.DeserializeObject<DeviceInfoEndpoints?>(resultString);
        }

        set
        {
            // Assigning null serializes to the JSON literal null, which is protected and stored;
            // the getter then deserializes it back to null instead of taking the empty-string
            // branch.
            var ctJson = JsonConvert.SerializeObject(value);
            var ct = StringEncryption.Protect(ctJson, _clientSettings.CryptographicId) ??
                throw new NullReferenceException("Unable to serialze and protect the value for InstallResponse");
            this.SetStringSetting(this.RegistrationDataKey, ct);
        }
    }

    private EdgeTicketInfo? EdgeTicketInfo
    {
        get
        {
            // Like DeviceInfoEndpoints and unlike InstallResponse, this one returns null when nothing
            // is stored instead of throwing.
            var resultString = this.GetStringSetting(this.EdgeTicketInfoKey, () => "");

            if (string.IsNullOrWhiteSpace(resultString))
            {
                return null;
            }

            var resultStringUnprotected = StringEncryption.Unprotect(resultString, _clientSettings.CryptographicId);
            var resultObj = JsonConvert.DeserializeObject<EdgeTicketInfo>(resultStringUnprotected);

            return resultObj;
        }

        set
        {
            // Same protect-then-store scheme as the other protected properties; the computed
            // ExpirationDatetime is part of the stored JSON, so cache checks survive restarts.
            var resultJson = JsonConvert.SerializeObject(value);
            var ct = StringEncryption.Protect(resultJson, _clientSettings.CryptographicId) ??
                     throw new NullReferenceException(
                            "Unable to serialze and protect the value for InstallResponse");
            this.SetStringSetting(this.EdgeTicketInfoKey, ct);
        }
    }

    /// <summary>
    /// Coalesces concurrent calls: while a request is running, every caller gets that same task
    /// regardless of its own forceRefresh. Example: a caller passing true while a non-forced
    /// request is in flight receives the non-forced result. Only a completed task is replaced by a
    /// new call.
    /// </summary>
    public Task<EdgeTicketInfo?> GetEdgeTicketInfoAsync(bool forceRefresh = false)
    {
        lock (_edgeTicketRequestLock)
        {
            if (this._edgeTicketRequest is not null && !this._edgeTicketRequest.IsCompleted)
            {
                return this._edgeTicketRequest;
            }

            // The async method runs synchronously up to its first incomplete await, so its cache
            // checks and setting reads happen inside the lock, while the network wait happens
            // after the lock is released.
            this._edgeTicketRequest = this.GetEdgeTicketInfoInternalAsync(forceRefresh);
            return this._edgeTicketRequest;
        }
    }

    /// <summary>
    /// Steps in order: serve a fresh cached ticket, honour the server backoff, check prerequisites,
    /// apply the one-minute local limit, POST, then validate and cache the response. Any exception
    /// is logged and yields null, so callers see null for every failure.
    /// </summary>
    private async Task<EdgeTicketInfo?> GetEdgeTicketInfoInternalAsync(bool forceRefresh)
    {
        try
        {
            var cachedTicket = this.EdgeTicketInfo;

            if (!forceRefresh)
            {
                // Example: a ticket expiring at 12:00:00 UTC is returned from cache until
                // 11:59:50; after that a new request is attempted.
                var expiration = cachedTicket?.ExpirationDatetime?.ToUniversalTime() - _protectionTime;

                if (expiration is { } expirationValue &&
                    expirationValue > DateTime.UtcNow)
                {
                    return cachedTicket;
                }
            }

            // During server backoff the cached ticket is still served up to its real expiry,
            // without the 10-second margin, unless forceRefresh is set.
            if (DateTimeOffset.UtcNow < this.edgeTicketRetryAfterUtc)
            {
                var expiration = cachedTicket?.ExpirationDatetime?.ToUniversalTime();
                if (!forceRefresh && expiration.HasValue && expiration.Value > DateTime.UtcNow)
                {
                    return cachedTicket;
                }

                return null;
            }

            // Without a registered URL, an edge ticket endpoint, or an install token, null is
            // returned before any attempt is recorded, so the local rate limit is not consumed.
            if (string.IsNullOrWhiteSpace(this.DeviceRegisteredUrl))
            {
                return null;
            }

            var edgeTicketEndpoint = this.DeviceInfoEndpoints?.EdgeTickets?.Endpoint;
            if (string.IsNullOrWhiteSpace(edgeTicketEndpoint))
            {
                return null;
            }

            // The InstallResponse getter throws when nothing is stored; the outer catch turns that
            // into a logged null result.
            var token = this.InstallResponse?.Token;
            if (string.IsNullOrWhiteSpace(token))
            {
                return null;
            }

            var edgeTicketRequest = new { short_lived_user_token = token };
            var edgeTicketPostData = JsonConvert.SerializeObject(edgeTicketRequest);

            // Client-side rate limiting: prevent more than 1 request per minute
            var now = Environment.TickCount64;
            // Example: last attempt at tick 100000, now 130000; 30000 ms is less than 60000, so no
            // request is sent and only an unexpired cached ticket, without the margin, can be
            // returned.
            if (_lastEdgeTicketAttemptTickCount is { } lastAttemptTickCount &&
                (now - lastAttemptTickCount) < TimeSpan.FromMinutes(1).TotalMilliseconds)
            {
                var attemptExpiration = cachedTicket?.ExpirationDatetime?.ToUniversalTime();
                return !forceRefresh && attemptExpiration.HasValue && attemptExpiration.Value > DateTime.UtcNow ? cachedTicket : null;
            }

            // Recorded before the POST, so a failing or throwing request still blocks further
            // attempts for one minute.
            _lastEdgeTicketAttemptTickCount = now;

            var edgeTicketResponse = await _httpClientService.PostAsync(
                edgeTicketEndpoint,
                edgeTicketPostData,
                null);

            try
            {
                switch (edgeTicketResponse.StatusCode)
                {
                    case HttpStatusCode.TooManyRequests:
                        // The retry instant is derived from the 429 response headers relative to
                        // the current time and blocks later calls at the backoff check above.
                        edgeTicketRetryAfterUtc =
                            HttpRetryAfterHelper.GetRetryAtUtc(
                                edgeTicketResponse.Headers,
                                DateTimeOffset.UtcNow);

                        var retryExpiration = cachedTicket?.ExpirationDatetime?.ToUniversalTime();
                        return !forceRefresh && retryExpiration.HasValue && retryExpiration.Value > DateTime.UtcNow ? cachedTicket : null;
                    case HttpStatusCode.Unauthorized:
                        // A 401 means the server rejected the token: registration is cleared and
                        // the install is re-registered with forced registration. This call still
                        // returns null; a ticket for the new token needs a later call, which the
                        // limiter reset during re-registration allows.
                        await this.ClearAndReregisterDeviceAsync(true);
                        return null;
                }

                // Any other non-success status throws here and ends in the outer catch, which logs
                // it and returns null.
                edgeTicketResponse.EnsureSuccessStatusCode();
                // Expiry is measured from when the response arrived. Example: ExpiresIn 3600
                // received at 10:00:00 UTC gives ExpirationDatetime 11:00:00, so the ticket is
                // reused until 10:59:50.
                var request_time = DateTime.UtcNow;
                var rawContent = await edgeTicketResponse.Content.ReadAsStringAsync();
                var edgeTicketInfo = JsonConvert.DeserializeObject<EdgeTicketInfo>(rawContent);
                // A missing ticket string or a non-positive lifetime counts as a failure, and
                // nothing is cached.
                if (edgeTicketInfo is null ||
                    string.IsNullOrWhiteSpace(edgeTicketInfo.EdgeTicket) ||
                    edgeTicketInfo.ExpiresIn <= 0)
                {
                    throw new InvalidOperationException("The edge ticket response was empty or invalid.");
                }

                edgeTicketInfo.ExpirationDatetime = request_time.AddSeconds(edgeTicketInfo.ExpiresIn);
                //saved as encrypted string
                this.EdgeTicketInfo = edgeTicketInfo;

                return edgeTicketInfo;
            }
            finally
            {
                // Runs on every path, including the early returns for 429 and 401.
                edgeTicketResponse.Dispose();
            }

        }
        catch (Exception ex)
        {
            _logger.LogException(ex);

            return null;
        }
    }

    public HubEndpoints? HubEndpoints => this.DeviceInfoEndpoints.Hubs;

    /// <summary>
    /// Clearing the products flag and the URL makes the next check treat the device as
    /// unregistered, so both the install and the purchases are registered again.
    /// </summary>
    public async Task<bool> ClearAndReregisterDeviceAsync(bool forceRegisterInstall = false)
    {
        this.AreProductsRegistered = false;
        this.DeviceRegisteredUrl = null;
        return await this.CheckAcmeRegistrationAsync(forceRegisterInstall);
    }

    /// <summary>
    /// Returns true only when a new install registration ran and validated; a device that validates
    /// as already registered returns false. RegisterProductsAsync runs in both cases.
    /// </summary>
    public async Task<bool> CheckAcmeRegistrationAsync(bool forceRegisterInstall = false)
    {
        var rtrn = false;
        var registered = await IsDeviceRegisteredAsync();
        if (!registered)
        {
            rtrn = await this.RegisterInstallInternalAsync(forceRegisterInstall);
        }

        // A non-forced call returns early when the products flag is already set.
        await this.RegisterProductsAsync(false);

        return rtrn;
    }

    /// <summary>
    /// Without forceRegister, in-house builds skip registration and return false. Every failure,
    /// thrown or HTTP, is logged and yields false.
    /// </summary>
    private async Task<bool> RegisterInstallInternalAsync(bool forceRegister = false)
    {
        var rtrn = false;
        try
        {
            if (forceRegister || (!_app.AppConfiguration.IsInHouse))
            {
                // The flag is cleared before the network call, so any failure leaves the purchases
                // to be pushed again later.
                this.AreProductsRegistered = false;

                var header = new List<KeyValuePair<string, string>>
            {
                new ("x-functions-key", this._apiAuthCode)
            };
                var installObj = this.GetInstallData();
                var putData = JsonConvert.SerializeObject(installObj);

                (HttpStatusCode Status, string? RawContent) statusAndContent = await WebApiCallerService.TryPushApiJsonDataAsync(
                    _httpClientService,
                    WebApiCallerService.PushOpType.Put,
                    _registrationUri,
                    putData,
                    this._userAgent,
                    header);

                // The failure is logged with status, request body and header names only; header
                // values are left out.
                if (!statusAndContent.Status.IsSuccessCode())
                {
                    var se = new BackendServiceException($"Received an error from Acme API attempting to register this install - {statusAndContent.RawContent}", _registrationUri);
                    se.AddData("statusCode", statusAndContent.Status);
                    se.AddData("putData", putData);
                    se.AddData("header", header.Select(h => h.Key).ToList());
                    _logger.Log(se);
                    if (System.Diagnostics.Debugger.IsAttached)
                    {
                        System.Diagnostics.Debugger.Break();
                    }

                    rtrn = false;
                }
                else
                {
                    var installPut = statusAndContent.RawContent;
                    var installResponse = JsonConvert.DeserializeObject<DeviceInstallResponse>(installPut);
                    // The install response is stored before the URL so its token is available to
                    // edge ticket requests as soon as the device counts as registered.
                    this.InstallResponse = installResponse ?? throw new EmptyResponseException("received an empty response from the server when attempting to register this install");
                    // Resetting the limiter lets the first edge ticket request for the new token
                    // go out immediately.
                    lock (_edgeTicketRequestLock)
                    {
                        _lastEdgeTicketAttemptTickCount = null;
                    }

                    // The registered URL is the endpoint and the authorization joined by "?"; for
                    // endpoint E and authorization A it is E?A.
                    this.DeviceRegisteredUrl = installResponse.Data.Endpoint + "?" + installResponse.Data.Authorization;

                    // Validation fetches and stores the endpoint data that the product and edge
                    // ticket calls depend on; licenses are rebuilt afterwards regardless of its
                    // result.
                    rtrn = await this.ValidateDeviceRegistrationAsync();
                    await _licenseService.BuildActiveLicensesAsync(verboseLog: false);
                }
            }

            return rtrn;
        }
        catch (Exception ssre)
        {
            _logger.Log(ssre);
            if (System.Diagnostics.Debugger.IsAttached)
            {
                System.Diagnostics.Debugger.Break();
            }

            return false;
        }
    }

    /// <summary>
    /// Iid and Cid are always set; Oid and Adi are added in GUID "N" format only when the signed-in
    /// user's info is valid.
    /// </summary>
    private DeviceInstallPutData? GetInstallData()
    {
        var installPutData = new DeviceInstallPutData()
        {
            Iid = _appInstallationId,
            Cid = _clientSettings.CryptographicId,
        };

        if (_clientSettings.UserAcmeMsalInfo.IsValid)
        {
            installPutData.Oid = _clientSettings.UserAcmeMsalInfo.AuthSdkUid.ToString("N");
            installPutData.Adi = _clientSettings.UserAcmeMsalInfo.Claims_AccountId.ToString("N");
        }

        return installPutData;
    }

    /// <summary>
    /// GETs the registered URL with retries and, on success, stores the returned endpoint data as
    /// protected JSON. Precondition: a registered URL must be stored, otherwise the first line
    /// throws.
    /// </summary>
    private async Task<bool> ValidateDeviceRegistrationAsync()
    {
        ExceptionEmitterHelper.ThrowWhenNull(DeviceRegisteredUrl, "");
        bool tryAgain;
        string? regData = null;
        var lastFailure = null as string;
        // At most four attempts; the delay starts at one second and is either doubled or taken
        // from the server's retry info.
        const int maxAttempts = 4;
        var backoffSecs = 1;
        var tries = 0;

        do
        {
            tryAgain = false;
            var response = await WebApiCallerService.AttemptRegistrationApiCallAsync(
                _httpClientService,
                DeviceRegisteredUrl,
                _userAgent);

            tries++;

            if (!response.WasSuccessful)
            {
                // Server retry info ends validation immediately when it asks for a fresh
                // registration or when its retry count is reached; otherwise its delay replaces
                // the doubled one.
                if (response.HasRetryInfo)
                {
                    if (response.FailureOptions.Value.RefreshDeviceRegistration)
                    {
                        return false;
                    }

                    if (response.FailureOptions.Value.MaxRetries > 0 && tries >= response.FailureOptions.Value.MaxRetries)
                    {
                        return false;
                    }

                    backoffSecs = response.FailureOptions.Value.RetryDelay;
                }
                else
                {
                    // Without retry info the waits are 2, 4 and 8 seconds after attempts one to
                    // three; after the fourth failure the delay would be 16 and the loop ends.
                    backoffSecs *= 2;
                }

                lastFailure = response.HasException ? response.Exception.Message : response.DataString;
                // tryAgain drives the do-while condition, so continue below either retries or
                // leaves the loop with regData still null.
                tryAgain = tries < maxAttempts;

                _logger.Log($"failed to register to Acme Server" +
                            $"{(response.FailureOptions.HasValue ? $", failure options: {response.FailureOptions}" : "")}" +
                            $" | message: {response.DataString}" +
                            $" | {(tryAgain ? $"retrying in {backoffSecs} seconds" : $"giving up after {tries} attempts")}", LogLevel.Warning);
                // A delay outside 1 to 16 seconds ends validation at once with false; for example
                // a server RetryDelay of 0 or 30 is never waited on.
                if (backoffSecs is < 1 or > 16)
                {
                    var message = $"failed validate to registration push {(response.HasException ? response.Exception.Message : "no message")}";
                    _logger.Log(new BackendServiceException(message, DeviceRegisteredUrl));
                    return false;
                }

                if (tryAgain)
                {
                    await this.RetryDelayAsync(backoffSecs);
                }

                continue;
            }

            regData = response.DataString;
            break;
        } while (tryAgain);

        // Reached only when every attempt failed; the last failure message, if any, goes into the
        // logged exception.
        if (regData == null)
        {
            _logger.Log(new BackendServiceException(
                $"device registration validation gave up after {tries} attempt(s), last failure: {(string.IsNullOrWhiteSpace(lastFailure) ? "no message" : lastFailure)}",
                DeviceRegisteredUrl));

            return false;
        }

        _logger.Log("=== DeviceRegJson ===", LogLevel.Trace);
        // The raw registration JSON is logged at Debug level, between Trace-level markers.
        _logger.Log(regData, LogLevel.Debug);
        _logger.Log("=== EOL ===", LogLevel.Trace);

        var deviceInfoEndpoints = JsonConvert.DeserializeObject<DeviceInfoEndpoints?>(regData);

        // A body that deserializes to null throws to the caller instead of returning false, and
        // the previously stored endpoint data is left unchanged.
        ExceptionEmitterHelper.ThrowWhenNull(deviceInfoEndpoints, "");
        this.DeviceInfoEndpoints = deviceInfoEndpoints; // another encrypted string

        return true;
    }

    /// <summary>
    /// Overridable so the retry wait can be replaced without changing the retry logic.
    /// </summary>
    protected virtual Task RetryDelayAsync(int seconds) => Task.Delay(TimeSpan.FromSeconds(seconds));

    /// <summary>
    /// Forces install registration even on in-house builds; on failure it clears the URL, the
    /// products flag and the endpoint data so later checks start from an unregistered state.
    /// </summary>
    public async Task ReRegisterForMsalSigninAsync(UserAcmeMsalInfo uami)
    {
        try
        {
            var registered = await this.RegisterInstallInternalAsync(true);
            if (!registered)
            {
                this.DeviceRegisteredUrl = null;
                this.AreProductsRegistered = false;
                this.DeviceInfoEndpoints = null;
            }
        }
        catch (Exception ex)
        {
            _logger.Log(ex);

            if (System.Diagnostics.Debugger.IsAttached)
            {
                System.Diagnostics.Debugger.Break();
            }
        }
    }

    public async Task NotifyOfLicensesAsync()
    {
        // GetLicensesFromAcmeServersAsync returns an empty list rather than null on failure, so in
        // that case the backend level stays None.
        var acmeLicenses = await this.GetLicensesFromAcmeServersAsync();
        var storeLicenses = _licenseService.GetStoreLicenses();

        var acmeLicenseLevel = LicenseLevelType.None;
        var storeLicenseLevel = LicenseLevelType.None;
        if (acmeLicenses != null && storeLicenses != null)
        {
            // Example: store licenses with premiumyearly against an empty backend list give
            // Premium and None; if Premium orders above None in the enum, the Premium unlocked
            // dialog is shown.
            acmeLicenseLevel = DetermineLicLevel(acmeLicenses);
            storeLicenseLevel = DetermineLicLevel(storeLicenses);
            if (storeLicenseLevel > acmeLicenseLevel)
            {
                var msg = string.Empty;
                switch (storeLicenseLevel)
                {
                    case LicenseLevelType.Premium:
                        // Localised text, falling back to the literal when there is no string
                        // resource service or it returns null.
                        msg = _stringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("DeviceRegistrationService", "PremiumFeaturesUnlocked", "- Premium Features Unlocked") ?? "- Premium Features Unlocked";
                        break;
                    case LicenseLevelType.Enterprise:
                        msg = _stringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("DeviceRegistrationService", "EnterpriseFeaturesUnlocked", "- Enterprise Features Unlocked") ?? "- Enterprise Features Unlocked";
                        break;
                }

                if (!string.IsNullOrWhiteSpace(msg))
                {
                    await this.ShowMessageAsync(msg);
                }
            }
        }
    }

    /// <summary>
    /// Builds the dialog and shows it through the sync provider; overridable so the display can be
    /// replaced.
    /// </summary>
    protected virtual async Task ShowMessageAsync(string msg)
    {
        var md = new Microsoft.UI.Xaml.Controls.ContentDialog
        {
            Title = this._stringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("DeviceRegistrationService", "LicenseGrant", "License Grant") ?? "License Grant",
            Content = msg,
            CloseButtonText = "OK",
            DefaultButton = Microsoft.UI.Xaml.Controls.ContentDialogButton.Close,
        };

        await this._syncProvider.ShowModalAsync(md);
    }

    /// <summary>
    /// The parse result is ignored; whatever id it outputs is passed to GetLicLevel, which
    /// normalises it before matching.
    /// </summary>
    protected virtual LicenseLevelType DetermineLicLevel(List<KeyValuePair<string, IStoreLicense>> storeLicenses)
    {
        var rtrn = LicenseLevelType.None;
        foreach (var storeLicense in storeLicenses)
        {
            Helpers.TryParseMsPurchaseIdFromMsStoreList(storeLicense.Value.InAppOfferToken, out var msIdToken);
            this.GetLicLevel(msIdToken!, ref rtrn);
        }

        return rtrn;
    }

    private LicenseLevelType DetermineLicLevel(IEnumerable<string> acmeLicenses)
    {
        var rtrn = LicenseLevelType.None;
        foreach (var lookupToken in acmeLicenses)
        {
            this.GetLicLevel(lookupToken, ref rtrn);
        }

        return rtrn;
    }

    /// <summary>
    /// Each recognised token overwrites the level and unrecognised tokens leave it unchanged, so
    /// the result reflects the last recognised token. Example: ["entprem1", "premiummonthly"] gives
    /// Premium.
    /// </summary>
    private void GetLicLevel(string lookupToken, ref LicenseLevelType acmeLevel)
    {
        // Tokens are normalised by RationalizeToken first; the cases below then match exact
        // strings.
        lookupToken = LicenseService.RationalizeToken(lookupToken);
        switch (lookupToken)
        {
            case "premiummonthly":
            case "premiumyearly":
            case "premiumyearly_29.99":
            case "godmode":
                acmeLevel = LicenseLevelType.Premium;
                break;
            case "entprem1":
                acmeLevel = LicenseLevelType.Enterprise;
                break;
        }
    }

    /// <summary>
    /// Pushes the store purchases to the backend's purchases hub when the backend license list does
    /// not cover them, or when forced, and then re-checks the list to set the products flag.
    /// </summary>
    public async Task RegisterProductsAsync(bool forceRegister = false)
    {
        var verboseLevel = forceRegister ? LogLevel.Warning : LogLevel.Debug;
        this._logger.Log($"  %%% RegisterProductsAsync Called, with forceRegister set to {forceRegister}", verboseLevel);
        this._logger.Log($"  %%% Current Known LicenseLevel is set to {_licenseService.LicenseLevel}", verboseLevel);
        // Unless forced, a products flag already set means nothing to do.
        if (!forceRegister && this.AreProductsRegistered)
        {
            return;
        }

        // Enterprise and in-house builds never push purchases, even when forced.
        if ((this._app.AppConfiguration.IsEnterprise || this._app.AppConfiguration.IsInHouse) == true)
        {
            if (forceRegister)
            {
                this._logger.Log(
                    "  %%% Whoa, ForceRegister was called, but this is supposedly a in-house or enterprise build, so we will NOT be forcing register",
                    LogLevel.Warning);
            }

            return;
        }

        this._logger.Log("  %%% Not an in-house build", verboseLevel);
        var activeProds = new List<PurchaseInfo?>();
        var inactiveProds = new List<PurchaseInfo?>();

        var msStoreLicenses = this._licenseService.GetStoreLicenses();
        // PrepProductLists fills activeProds from the store licenses; a godmode license replaces
        // the list with three fixed entries.
        this.PrepProductLists(msStoreLicenses, activeProds);
        this._logger.Log($"  %%% active products to register " + JsonConvert.SerializeObject(activeProds), LogLevel.Trace);
        // With no store purchases the method returns without touching the products flag.
        if (activeProds.Count == 0 && inactiveProds.Count == 0)
        {
            this._logger.Log(
                $"  %%% No Microsoft Store purchases to register, exiting forceRegister" + Environment.NewLine +
                $"Sanity Check: license level has been set to {_licenseService.LicenseLevel}", LogLevel.Warning);
            return;
        }

        this._logger.Log("  %%% Getting licenses from Acme", verboseLevel);
        var acmeLicenseList = await this.GetLicensesFromAcmeServersAsync();
        this._logger.Log("  %%% Acme licenses returned " + JsonConvert.SerializeObject(acmeLicenseList), LogLevel.Trace);
        var msIdList = activeProds.Select(a => a!.Id);
        this._logger.Log("  %%% Microsoft licenses returned " + JsonConvert.SerializeObject(msIdList), LogLevel.Trace);
        // When the backend already lists every store id, an unforced call sets the flag and stops;
        // a forced call logs the account ids and goes on to push anyway.
        if (Helpers.DoesAcmeProductListIncludeMicrosoftPurchases(acmeLicenseList, msIdList))
        {
            this._logger.Log("  %%% Supposedly there is no difference between the Acme and the MS lists", verboseLevel);
            if (forceRegister)
            {
                this._logger.Log("  %%% However the forceRegister is set to true, so we are going to register this anyways", verboseLevel);
                var authUid = this._clientSettings.UserAcmeMsalInfo.AuthSdkUid.ToString("N");
                var account_Id = this._clientSettings.UserAcmeMsalInfo.Claims_AccountId.ToString("N");
                this._logger.Log($"  %%% AuthSdkUid = {authUid} & Claims_AccountId = {account_Id}", verboseLevel);
            }
            else
            {
                this.AreProductsRegistered = true;
                return;
            }
        }

        this._logger.Log("  %%% There is a difference between the Acme and the MS lists, need to push to the Acme Server", verboseLevel);

        string installToken;

        try
        {
            // The install token is required for the purchase payload; a missing install response
            // or token shows the server error dialog and returns with the flag unchanged.
            var installResponse = this.InstallResponse;
            installToken = installResponse.Token ?? throw new NullReferenceException("InstallResponse.Token was null");
        }
        catch (Exception ex)
        {
            this._logger.Log("  %%% Failed to get InstallResponse or Token: " + ex.Message + " | " + SystemInformation.GetWindowsVersion(), LogLevel.Critical);
            await ShowServerErrorMessageAsync();
            return;
        }

        // The install response is read and unprotected again here; the try block above has already
        // confirmed that its token exists.
        var purchaseData = new PurchasePutData(this.InstallResponse!.Token, _clientSettings.CryptographicId)
        {
            Payload = new PurchasePutPayload()
            {
                Active = activeProds,
                Inactive = inactiveProds,
            }
        };

        try
        {

            // Serialising only for the log inside try/catch keeps a serialisation error from
            // stopping the push.
            this._logger.Log("  %%% PurchasePutData that will be pushed " + JsonConvert.SerializeObject(purchaseData, new JsonSerializerSettings()
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            }), verboseLevel);
        }
        catch
        {
            this._logger.Log("had an error attempting to serialize the purchaseData object", LogLevel.Error);
        }

        // Without a purchases hub endpoint from device validation, the push cannot be sent, so the
        // flag is cleared and the method returns.
        if (this.DeviceInfoEndpoints?.Hubs?.Purchases is null)
        {
            if (this.DeviceInfoEndpoints?.Hubs?.Purchases == null)
            {
                this._logger.Log(
                    "Didn't get back from Alex what we expected, this value should have been saved when we registered the device",
                    LogLevel.Critical);
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }
            }

            this.AreProductsRegistered = false;
            return;
        }


        // null/empty are not allowed, we need some sort of value here.
        if (purchaseData.Payload.Active.Any(pi => string.IsNullOrEmpty(pi.TransactionId)))
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                System.Diagnostics.Debugger.Break();
            }

            this._logger.Log("One or more of the purchases is missing a TransactionId", LogLevel.Error);
            var indexesWithNoTransactionId = purchaseData.Payload.Active.Where(pi => string.IsNullOrEmpty(pi.TransactionId))
                .Select(pi => pi);

            foreach (var info in indexesWithNoTransactionId)
            {
                info.TransactionId = Guid.NewGuid().ToString("N");
            }
        }

        var purchaseAuth = this.DeviceInfoEndpoints.Hubs.Purchases.Authorization;
        var purchaseUrl = this.DeviceInfoEndpoints.Hubs.Purchases.Endpoint;

        // The hub's authorization goes in the Authorization header; extra debug headers are added
        // when logging at Debug or lower.
        var header = this.FormatHeaders(purchaseAuth);

        var postData = JsonConvert.SerializeObject(purchaseData);
        // Forced pushes log at Critical; otherwise the level comes from the command-line
        // arguments.
        var logLevel = forceRegister ? LogLevel.Critical : this._app.CommandLineArgs.LogLevel;
        this._logger.Log($"Pushing purchases to Acme Server values IID:{this._clientSettings.AppInstallationId} | postData: {postData} | header: {JsonConvert.SerializeObject(header.Select(h => h.Key))} | purchaseUrl: {purchaseUrl}", logLevel);

        var statusAndContent = await WebApiCallerService.TryPushApiJsonDataAsync(
            _httpClientService,
            WebApiCallerService.PushOpType.Put,
            purchaseUrl,
            postData,
            this._userAgent,
            header);

        var (status, rawContent) = statusAndContent;

        // A failed PUT clears the flag, so the next non-forced call tries again.
        if (!status.IsSuccessCode())
        {
            var se = new BackendServiceException($"Failed to register products - {rawContent}", purchaseUrl);
            se.AddData("header", header.Select(h => h.Key).ToList());
            se.AddData("postData", postData);
            this._logger.Log(se);
            if (System.Diagnostics.Debugger.IsAttached)
            {
                System.Diagnostics.Debugger.Break();
            }

            this.AreProductsRegistered = false;
        }
        else
        {
            // After a successful PUT, the method waits three seconds before re-reading the backend
            // list; the validation then sets the flag from what it finds.
            await Task.Delay(3000); //delay 3 secs, and then call product debug to ensure no diff on the acme and ms lists
            var success = await this.ValidateProductsRegistrationAsync(activeProds, purchaseData.Ref);
            if (!success)
            {
                var se = new BackendServiceException($"Failed to register products - {rawContent}", purchaseUrl);
                se.AddData("header", header.Select(h => h.Key).ToList());
                se.AddData("postData", postData);
                this._logger.Log(se);
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }
            }
        }
    }

    /// <summary>
    /// Re-reads the backend license list and requires it to include every active store id. An empty
    /// active list counts as success. On a mismatch it revalidates the device and collects
    /// diagnostics. In every case it writes the products flag from the result.
    /// </summary>
    private async Task<bool> ValidateProductsRegistrationAsync(IEnumerable<PurchaseInfo?> active, string? refId = null)
    {
        var rtrn = true;
        if (!active.Any())
        {
            return true;
        }

        var acmeLicenseList = await this.GetLicensesFromAcmeServersAsync();
        var msIdList = active.Select(a => a!.Id);
        if (!Helpers.DoesAcmeProductListIncludeMicrosoftPurchases(acmeLicenseList, msIdList))
        {
            var endpointFailure = new BackendServiceException(
                "Failed to validate device was registered correctly, no API endpoints for " + _appInstallationId,
                DeviceRegisteredUrl ?? "Target URL was empty !!!!");
            // Revalidating refreshes the stored endpoint data; when that fails, the current
            // endpoint data is attached to the failure for diagnosis.
            var result = await ValidateDeviceRegistrationAsync();
            if (!result)
            {
                endpointFailure.AddData("DeviceInfoEndpoints",
                    Newtonsoft.Json.JsonConvert.SerializeObject(DeviceInfoEndpoints));
            }

            // The purchase data is fetched only to compare its Ref with the one that was sent;
            // this adds diagnostics, and the result stays false either way.
            if (this.DeviceInfoEndpoints?.Data?.Purchases != null)
            {
                var dataPurchaseResult = await this.GetPurchaseInfoFromAcmeServersAsync(DeviceInfoEndpoints
                    .Data
                    .Purchases);
                if (dataPurchaseResult is null)
                {
                    if (System.Diagnostics.Debugger.IsAttached) System.Diagnostics.Debugger.Break();
                    endpointFailure.AddData(nameof(GetPurchaseInfoFromAcmeServersAsync), $" call to {nameof(GetPurchaseInfoFromAcmeServersAsync)} didn't return a result, but also didn't raise an error ¯\\_(ツ)_/¯");

                }
                else if (refId != dataPurchaseResult.Ref)
                {
                    endpointFailure.AddData("dataPurchaseResultException", dataPurchaseResult.HasException
                        ? dataPurchaseResult.Exception
                        : "Refs didn't match but there was no exception message ¯\\_(ツ)_/¯");
                }
            }

            this.LastException = endpointFailure;
            this._logger.Log(endpointFailure);
            if (System.Diagnostics.Debugger.IsAttached)
            {
                System.Diagnostics.Debugger.Break();
            }

            rtrn = false;
        }

        // The flag is written on both outcomes, so a mismatch clears a previously set flag.
        this.AreProductsRegistered = rtrn;
        return rtrn;
    }

    private List<KeyValuePair<string, string>> FormatHeaders(string authCode)
    {
        var header = new List<KeyValuePair<string, string>>
        {
            new("Authorization", authCode),
        };

        // When the logger level is Debug or lower, the request also carries LogRequest and IsDebug
        // headers.
        if (this._logger.LogLevel <= LogLevel.Debug)
        {
            header.Add(new KeyValuePair<string, string>("LogRequest", "true"));
            header.Add(new KeyValuePair<string, string>("IsDebug", "true"));
        }

        return header;
    }

    /// <summary>
    /// Returns the backend's license ids, or an empty array when the licenses endpoint is missing,
    /// the fetch fails, the body is empty or it does not deserialize. Exceptions are logged and
    /// show the server error dialog instead of propagating.
    /// </summary>
    public async Task<IEnumerable<string>> GetLicensesFromAcmeServersAsync()
    {
        var rtrn = Array.Empty<string>();
        string? response = null;
        try
        {
            if (this.DeviceInfoEndpoints?.Data?.Licenses != null)
            {
                // GetInfoFromAcmeServersAsync returns null after failed attempts, which falls
                // through to the empty result.
                response = await this.GetInfoFromAcmeServersAsync(this.DeviceInfoEndpoints.Data.Licenses);
                if (!string.IsNullOrWhiteSpace(response))
                {
                    var dataLicenseResult = JsonConvert.DeserializeObject<EndpointResponses.DataLicenseResult?>(response);
                    if (dataLicenseResult is null)
                    {
                        if (System.Diagnostics.Debugger.IsAttached)
                        {
                            System.Diagnostics.Debugger.Break();
                        }

                        return Array.Empty<string>();
                    }

                    return dataLicenseResult.IdList;
                }
            }
        }
        catch (Exception ez)
        {
            _logger.Log(ez);
            // The error dialog and its logging run in their own try block, so a failure there is
            // logged and does not escape either.
            try
            {
                await HavingIssuesWithBackendAsync(
                    "GetLicensesFromAcmeServersAsync",
                    ez,
                    this.DeviceInfoEndpoints,
                    response);
            }
            catch (Exception e)
            {
                _logger.Log(e);
            }
        }

        return rtrn;
    }


    /// <summary>
    /// Shows the server error dialog first, then logs the calling method, the endpoint data as JSON
    /// and the raw result as a block of Critical lines.
    /// </summary>
    private async Task HavingIssuesWithBackendAsync(string CallingProc, Exception ex, DeviceInfoEndpoints? deviceInfoEndpoints, string? getResult)
    {
        await this.ShowServerErrorMessageAsync();
        var deviceInfoJson = JsonConvert.SerializeObject(deviceInfoEndpoints, new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        });
        this._logger.Log("************************************", LogLevel.Critical);
        this._logger.Log("source: " + CallingProc, LogLevel.Critical);
        this._logger.Log("Device Info", LogLevel.Critical);
        this._logger.Log(deviceInfoJson, LogLevel.Critical);
        this._logger.Log("getResult: " + getResult, LogLevel.Critical);
        this._logger.Log("************************************", LogLevel.Critical);
    }

    /// <summary>
    /// Every text falls back to its literal when the string resource service is missing or returns
    /// null.
    /// </summary>
    private async Task ShowServerErrorMessageAsync()
    {
        var md = new Microsoft.UI.Xaml.Controls.ContentDialog
        {
            Title = this._stringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("DeviceRegistrationService", "LanviTixServerError", "LanviTix Server Error") ?? "LanviTix Server Error",
            Content =
                this._stringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("DeviceRegistrationService", "ErrorRetrievingLanviTixRegistration", "There was an error retrieving LanviTix registration information from our servers. Defaulting to Microsoft Store information " + Environment.NewLine + " If this error persists, please contact support at: windows-support@vendor.example") ?? "There was an error retrieving LanviTix registration information from our servers. Defaulting to Microsoft Store information " + Environment.NewLine + " If this error persists, please contact support at: windows-support@vendor.example",
            CloseButtonText = this._stringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("DeviceRegistrationService", "Close", "Close") ?? "Close",
            DefaultButton = Microsoft.UI.Xaml.Controls.ContentDialogButton.Close,
        };

        await this._syncProvider.ShowModalAsync(md);
    }

    /// <summary>
    /// Returns null when the GET fails or returns a blank body; otherwise the deserialized result,
    /// which may itself be null.
    /// </summary>
    private async Task<EndpointResponses.DataPurchasesResult?> GetPurchaseInfoFromAcmeServersAsync(
        CommonProps target)
    {
        var response = await this.GetInfoFromAcmeServersAsync(target);
        if (!string.IsNullOrWhiteSpace(response))
        {
            var dataPurchasesResult = JsonConvert.DeserializeObject<EndpointResponses.DataPurchasesResult?>(response);
            return dataPurchasesResult;
        }

        return null;
    }

    /// <summary>
    /// GETs endpoint?authorization, and only when both parts are present. There are at most two
    /// attempts, and the second happens only when the first failure message contains BlobNotFound,
    /// after a one-second wait.
    /// </summary>
    private async Task<string?> GetInfoFromAcmeServersAsync(CommonProps target)
    {
        if (!string.IsNullOrWhiteSpace(target.Endpoint) && !string.IsNullOrWhiteSpace(target.Authorization))
        {
            var uriString = target.Endpoint + "?" + target.Authorization;
            var doEvents = false;
            var count = 0;
            do
            {
                (bool WasSuccessful, string? DataOrMessageOrMessage) response = await WebApiCallerService.TryGetApiDataAsync(
                    _httpClientService,
                    uriString,
                    this._userAgent);

                if (response.WasSuccessful)
                {
                    return response.DataOrMessageOrMessage;
                }

                // Trace: count 0 runs attempt one; a BlobNotFound failure sets doEvents, and
                // count++ < 1 compares 0, so attempt two runs; the next check compares 1 and
                // exits. Any other failure breaks out after one attempt.
                if (response.DataOrMessageOrMessage?.Contains("BlobNotFound", StringComparison.OrdinalIgnoreCase) is true)
                {
                    LoggingExtensions.Log("BlobNotFound returned from Alex's api stuff", LogLevel.Debug);
                    await Task.Delay(1000);
                    doEvents = true;
                }

                if (doEvents == false)
                {
                    break;
                }
            } while (count++ < 1);
        }

        return null;
    }

    /// <summary>
    /// Converts store licenses into purchase entries: each token is normalised and parsed into a
    /// lowercase id, with expiry and transaction id taken from the license's extended JSON.
    /// Licenses whose token does not parse are skipped.
    /// </summary>
    private void PrepProductLists(List<KeyValuePair<string, IStoreLicense>> products, List<PurchaseInfo?> active)
    {
        foreach (var kvp in products)
        {
            var tok = LicenseService.RationalizeToken(kvp.Value.InAppOfferToken);
            if (Helpers.TryParseMsPurchaseIdFromMsStoreList(tok, out var msIdToken))
            {
                if (msIdToken!.Equals("godmode",
                        StringComparison.OrdinalIgnoreCase))
                {
                    var transactionId = Guid.NewGuid().ToString("N");
                    // A godmode license discards entries already added and stops processing the
                    // remaining licenses; the three fixed entries share one new transaction id.
                    active.Clear();
                    active.Add(new PurchaseInfo("hurricanes") { TransactionId = transactionId });
                    active.Add(new PurchaseInfo("perstation") { TransactionId = transactionId });
                    active.Add(new PurchaseInfo("removeads") { TransactionId = transactionId });
                    return;
                }

                var parsedExtendedJson = LicenseService.ParseLicenseExtendedJson(kvp.Value);

                var purchaseInfo = new PurchaseInfo
                {
                    Id = msIdToken!.ToLower(),
                    PurchaseDate = null,
                    ExpirationDate = parsedExtendedJson.Expiration,
                    TransactionId = parsedExtendedJson.TransactionId
                };
                active.Add(purchaseInfo);
            }
        }
    }

    /// <summary>
    /// Returns a stored non-blank string; otherwise it stores and returns the generator's value, so
    /// reading a missing key also writes it, and a stored non-string value is overwritten.
    /// </summary>
    private string GetStringSetting(string key, System.Func<string> valueGeneration)
    {
        string rtrn;

        if (this._settingPersistence.TryGetSetting(key, out var resultObj) && !string.IsNullOrWhiteSpace(resultObj as string ?? string.Empty))
        {
            rtrn = resultObj as string;
        }
        else
        {
            rtrn = valueGeneration();
            this._settingPersistence.SetSetting(key, rtrn);
        }

        return rtrn ?? string.Empty;
    }

    private void SetStringSetting(string key, string value)
    {
        this._settingPersistence.SetSetting(key, value);
    }

    /// <summary>
    /// Disposes the composite container; the class does not add anything else for disposal.
    /// </summary>
    public void Dispose() => this._disposables.Dispose();
}
