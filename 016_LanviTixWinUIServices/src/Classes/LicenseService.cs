/*
 * Determines the user's license level for the app and handles in-app purchases through the
 * Microsoft Store. A license rebuild combines add-on licenses read from the Store with license ids
 * fetched through the device registration service, and maps each token to a level. The level only
 * ever rises; each rise updates a settings flag, fires LicenseLevelChanged and pushes the value to
 * an Rx subject. The Store context, the add-on catalog and the app license are each loaded lazily
 * once and then reused. Concurrent rebuild requests share one running task instead of starting a
 * second one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Acme.Core;
using Microsoft.Extensions.Logging;
using Microsoft.VisualStudio.Threading;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes.MSStore;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.MSStoreFake;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Services.Models.Registration;
using ReactiveUI;
using Windows.Foundation;
using Windows.Services.Store;
using Windows.UI.Popups;
using WinRT.Interop;

namespace LanviTix.WinUI.Services.Classes;

public class LicenseService : ReactiveUI.ReactiveObject, ILicenseService, IInstanceGuid
{
    /// <summary>
    /// When set, BuildActiveLicensesInternalAsync applies this level through AppliedDebugOverride
    /// and skips every Store and server lookup.
    /// </summary>
    private LicenseLevelType? debugOverride = null;

    /// <summary>
    /// None of the Store objects are created here: the context, the add-on list and the app license
    /// load on first use. The two AsyncLazy values use the app's JoinableTaskFactory, so their
    /// synchronous GetValue calls cooperate with it. The constructor also subscribes to its own
    /// LicenseLevelChanged event so that AreAdsActive is re-announced whenever the level rises.
    /// </summary>
    public LicenseService(ILanviTixApp app, ILanviTixLogger logger, IClientSettings clientSettings, IWinUISyncProvider syncProvider, ITectonicSettings tectonicSettings, SettingsManager settingsManager)
    {
        _app = app;
        _logger = logger;
        _settingsManager = settingsManager;
        _syncProvider = syncProvider;
        _isEnterpriseBuild = _app.AppConfiguration.IsEnterprise;
        _logger.Log($"LicenseService Constructor called, InstanceID: {InstanceGuid}", LogLevel.Information);

        TheStoreContext = new Lazy<StoreContext>(BuildStoreContext);
        Addons = new Microsoft.VisualStudio.Threading.AsyncLazy<IEnumerable<StoreProduct>>(RetrieveNewAddonsListAsync, syncProvider.JoinableTaskFactory);
        AppLicense = new Microsoft.VisualStudio.Threading.AsyncLazy<StoreAppLicense?>(BuildAppLicenseAsync, syncProvider.JoinableTaskFactory);

        LicenseLevelChanged += LicenseService_LicenseLevelChanged;
    }

    /// <summary>
    /// Runs the first license build only once per instance. CompareExchange moves _inited from 0 to
    /// 1 for the first caller alone, so any later call returns at once without awaiting that build.
    /// </summary>
    internal async Task InitializeAsync()
    {
        if (Interlocked.CompareExchange(ref _inited, 1, 0) == 0)
        {
            await BuildActiveLicensesAsync();
        }
    }
    /// <summary>
    /// Returns true when a debug override level was applied, which tells the caller to stop before
    /// any real license lookup. The assignments still go through the LicenseLevel setter, so an
    /// override lower than the current level leaves the level unchanged.
    /// </summary>
    private bool AppliedDebugOverride()
    {
        if (debugOverride != null)
        {
            if (debugOverride == LicenseLevelType.Premium)
            {
                PremiumLicenseDuration = LicenseDurationType.Yearly;
                LicenseLevel = LicenseLevelType.Premium;
                IsAviationLicenseValid = true;
                return true;
            }
            else if (debugOverride == LicenseLevelType.DeprecatedPro)
            {
                LicenseLevel = LicenseLevelType.DeprecatedPro;
                return true;
            }
            else if (debugOverride == LicenseLevelType.RemoveAds)
            {
                LicenseLevel = LicenseLevelType.RemoveAds;
                return true;
            }
            else if (debugOverride == LicenseLevelType.None)
            {
                LicenseLevel = LicenseLevelType.None;
                return true;
            }

        }
        return false;
    }



    #region Rx Licensing State Observable

    /// <summary>
    /// Exposes only the observable side of the subject, so subscribers receive new levels but
    /// cannot push values of their own.
    /// </summary>
    public IObservable<LicenseLevelType> LicenseLevelObservable => _licenseLevelSubject.AsObservable();

    public bool IsAviationLicenseValid { get; set; }

    /// <summary>
    /// The setter only raises the level, by comparing the enum's integer values. For example,
    /// Premium followed by RemoveAds keeps Premium. An equal or lower value is silently ignored and
    /// raises no notifications.
    /// </summary>
    public LicenseLevelType LicenseLevel
    {
        get => licenseLevel;
        set
        {
            if (licenseLevel != value && (int)value > (int)licenseLevel)
            {
                licenseLevel = value;
                // The settings flag is recomputed before any notification goes out, so listeners
                // already see the updated flag.
                _settingsManager.TectonicSettings.AreHurricaneFeaturesMinimal = !this.HasMinimumPaidTier();
                LicenseLevelChanged?.Invoke(this, value);
                _licenseLevelSubject.OnNext(value);
            }
        }
    }

    public event TypedEventHandler<ILicenseService, LicenseLevelType> LicenseLevelChanged;

    /// <summary>
    /// Ads show only when the app configuration allows them, the user holds no license at all, the
    /// feature override enables them and Windows is at least build 10.0.22000. Any license level,
    /// even RemoveAds, hides them.
    /// </summary>
    public bool AreAdsActive => _app.AppConfiguration.ShowAds && LicenseLevel == LicenseLevelType.None && _settingsManager.ConfigOverrides.FeatureSettingOverrides.IsPubfinityEnabled && OperatingSystem.IsWindowsVersionAtLeast(10, 0, 22000);

    /// <summary>
    /// Backing field for LicenseLevel. It starts at the enum's default value and is changed only by
    /// the setter.
    /// </summary>
    LicenseLevelType licenseLevel;

    public LicenseDurationType PremiumLicenseDuration { get; set; }

    public bool IsPremiumSubcriptionActive => LicenseLevel >= LicenseLevelType.Premium;

    /// <summary>
    /// Serializes reads of Store licenses, separate from the semaphore that guards the shared
    /// rebuild task.
    /// </summary>
    private readonly SemaphoreSlim _buildStoreLicensesSemaphore = new(1, 1);
    private readonly SemaphoreSlim _buildLicensesSemaphore = new(1, 1);
    /// <summary>
    /// The rebuild currently in progress, if any. Callers that arrive while it runs await this task
    /// instead of starting their own.
    /// </summary>
    private Task? _buildLicensesTask;
    private int _inited;

    /// <summary>
    /// Blocks until the app license has been fetched the first time. Later reads return the cached
    /// value, which may be null when the Store call failed.
    /// </summary>
    public StoreAppLicense? StoreAppLicense => AppLicense.GetValue();


    /// <summary>
    /// In-house builds and an active enterprise license pass every check. Otherwise the level must
    /// be at least the requested one, compared by enum order.
    /// </summary>
    public bool IsLicenseValid(LicenseLevelType level)
    {
        if (_app.AppConfiguration.IsInHouse || IsEnterpriseActive) return true;

        return LicenseLevel >= level;
    }

    /// <summary>
    /// Requires both an enterprise build configuration and the Enterprise level. The level alone,
    /// reached through a token, is not enough.
    /// </summary>
    public bool IsEnterpriseActive => _isEnterpriseBuild && LicenseLevel == LicenseLevelType.Enterprise;

    #endregion Rx Licensing State Observable


    #region Purchasing:

    /// <summary>
    /// Returns the product together with the status so the caller can show what was offered. The
    /// product is null when no matching add-on exists. With the default duration None, a Premium
    /// request finds no token, GetStoreProduct returns null and the status is NotPurchased.
    /// </summary>
    public async Task<(StorePurchaseStatus purchaseStatus, StoreProduct product)> RequestStorePurchaseAsync(LicenseLevelType productKey, LicenseDurationType durationType = LicenseDurationType.None)
    {
        var addOn = GetStoreProduct(productKey, durationType);
        var result = await AttemptPurchaseAsync(productKey.ToString(), addOn).ConfigureAwait(true);
        return (result, addOn);
    }

    /// <summary>
    /// A null add-on and any exception both end in NotPurchased, so callers never see an exception
    /// from a purchase attempt.
    /// </summary>
    private async Task<StorePurchaseStatus> AttemptPurchaseAsync(string productKey, StoreProduct addOn)
    {
        try
        {
            if (addOn == null) return StorePurchaseStatus.NotPurchased;
            // This throws when the Store context failed to build; the catch below turns that into
            // NotPurchased as well.
            ExceptionEmitterHelper.ThrowWhenNull(TheStoreContext.Value);
            StorePurchaseResult purchaseResult = await TheStoreContext.Value.RequestPurchaseAsync(addOn.StoreId);

            switch (purchaseResult.Status)
            {
                case StorePurchaseStatus.NetworkError:
                case StorePurchaseStatus.ServerError:
                    {
                        // An unpackaged app has no package display name, so the dialog title falls
                        // back to the name in the app configuration.
                        string displayName = DeploymentHelper.IsPackaged ? Windows.ApplicationModel.Package.Current.DisplayName : ((ILanviTixApp)Microsoft.UI.Xaml.Application.Current).AppConfiguration.Name;
                        var md = new MessageDialog($"Unexpected error encountered making purchase.  Please check your network connection and try again", displayName);
                        md.Commands.Add(new UICommand("OK"));
                        md.DefaultCommandIndex = 0;
                        await _syncProvider.ShowModalAsync(md);
                    }
                    break;
                case StorePurchaseStatus.Succeeded:
                case StorePurchaseStatus.AlreadyPurchased:
                    // A successful purchase or an earlier purchase triggers a full license
                    // rebuild, so the new level is in place before the status returns.
                    await BuildActiveLicensesAsync().ConfigureAwait(true);
                    break;
            }
            return purchaseResult.Status;
        }
        catch (Exception exc)
        {
            // Breaks into an attached debugger before logging, which makes purchase failures
            // visible during development.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                System.Diagnostics.Debugger.Break();
            }
            var ex = new Exception($"Lanvitix.Windows.Common.LicenseService.RequestStorePurchaseAsync('{productKey}') Failed", exc);
            _logger.LogException(ex);
            return StorePurchaseStatus.NotPurchased;
        }
    }
    private IReadOnlyDictionary<string, StoreProduct> _purchaseHistory = new Dictionary<string, StoreProduct>().AsReadOnly();

    /// <summary>
    /// Starts a rebuild without waiting for it. Forget discards the task, so the caller learns
    /// nothing about completion or errors.
    /// </summary>
    public void RebuildLicenses()
    {
        _syncProvider.JoinableTaskFactory.RunAsync(async () =>
        {
            await BuildActiveLicensesAsync();
        }).Task.Forget();
    }
    /// <summary>
    /// This must be assigned before CheckRegisterProductsAsync runs or a server-side license lookup
    /// happens, because both call it directly.
    /// </summary>
    public IDeviceRegistrationService RegistrationService { get => _registrationService; set => _registrationService = value; }
    private IDeviceRegistrationService _registrationService = null;

    public async Task CheckRegisterProductsAsync()
    {
        await _registrationService.RegisterProductsAsync(true);
    }

    #endregion Purchasing

    #region Rx Nagging State Observable

    /// <summary>
    /// The nag subject is exposed both as an observable and as an observer, so any component
    /// holding the observer can push a nag request to every subscriber.
    /// </summary>
    public IObservable<bool> ShowPurchaseNagObservable => ShowPurchaseNagSubject.AsObservable();
    private Subject<bool> ShowPurchaseNagSubject = new Subject<bool>();
    public IObserver<bool> ShowPurchaseNagObserver => ShowPurchaseNagSubject.AsObserver();

    #endregion Rx Nagging State Observable
    /// <summary>
    /// A new value per instance, written into log lines so entries from different LicenseService
    /// instances can be told apart.
    /// </summary>
    public Guid InstanceGuid { get; } = Guid.NewGuid();

    private readonly Subject<LicenseLevelType> _licenseLevelSubject = new Subject<LicenseLevelType>();
    private readonly SettingsManager _settingsManager;
    private readonly ILanviTixApp _app;
    private readonly ILanviTixLogger _logger;
    private readonly bool _isEnterpriseBuild;
    private readonly IWinUISyncProvider _syncProvider;
    #region StoreContext:

    /// <summary>
    /// Built on first access by BuildStoreContext. It holds null when building failed, and Lazy
    /// then keeps returning that null.
    /// </summary>
    private readonly Lazy<StoreContext> TheStoreContext;
    private readonly Microsoft.VisualStudio.Threading.AsyncLazy<IEnumerable<StoreProduct>> Addons;
    private readonly Microsoft.VisualStudio.Threading.AsyncLazy<StoreAppLicense?> AppLicense;

    /// <summary>
    /// Maps a level and duration to an in-app offer token, then searches the add-on catalog
    /// case-insensitively. Premium Yearly looks up kPremiumYearly2999, while None, other levels or
    /// an unknown duration keep the placeholder token. The result is null when no add-on carries
    /// the token. This call blocks until the catalog is loaded.
    /// </summary>
    public StoreProduct GetStoreProduct(LicenseLevelType productKey, LicenseDurationType durationType = LicenseDurationType.Yearly)
    {
        var lookupToken = "ReturnNullObject";
        switch (productKey)
        {
            case LicenseLevelType.None: break;
            case LicenseLevelType.Premium:
                lookupToken = durationType switch
                {
                    LicenseDurationType.Monthly => kPremiumMonthly,
                    LicenseDurationType.Yearly => kPremiumYearly2999,
                    _ => "ReturnNullObject"
                };
                break;
            case LicenseLevelType.RemoveAds:
                lookupToken = kRemoveAds; break;
        }
        return Addons.GetValue().FirstOrDefault(
            sp => string.Equals(sp.InAppOfferToken, lookupToken, StringComparison.CurrentCultureIgnoreCase));
    }
    /// <summary>
    /// Synchronous lookup of the aviation charts add-on; it blocks on the catalog and returns null
    /// when that offer is absent.
    /// </summary>
    public StoreProduct? GetAviationProduct()
    {
        var addons = Addons.GetValue();
        var addon = addons.FirstOrDefault(
            sp => string.Equals(sp.InAppOfferToken, kAviationChartsSub5999, StringComparison.CurrentCultureIgnoreCase));
        return addon;
    }

    /// <summary>
    /// Awaits the catalog instead of blocking, then uses the same purchase flow as other add-ons.
    /// When the offer is missing, the add-on is null and the result is NotPurchased.
    /// </summary>
    public async Task<StorePurchaseStatus> RequestAviationPurchaseAsync()
    {
        var addons = await Addons.GetValueAsync();
        var addon = addons.FirstOrDefault(
            sp => string.Equals(sp.InAppOfferToken, kAviationChartsSub5999, StringComparison.CurrentCultureIgnoreCase));
        var result = await AttemptPurchaseAsync(kAviationChartsSub5999, addon);
        return result;
    }

    public const string kGodMode = "godmode";
    public const string kEnterprise = "entprem1";
    public const string kAviationChartsSubscriptionOneYear = "aviationchartssubscription";
    public const string kAviationCharts = "aviationcharts";

    public const string kAviationChartsSub5999 = "aviationchartssub5999";
    public const string kRemoveAds = "removeads";
    public const string kHurricane = "hurricanes";
    public const string kPerStation = "perstation";
    public const string kDeprecatedProLicense = "lanvitixsubscription";
    public const string kWeatherWarnings = "weatherwarnings";
    public const string kWarnings = "warnings";
    public const string kPremiumMonthly = "premiummonthly";
    public const string kPremiumYearly = "premiumyearly";
    public const string kPremiumYearly2999 = "premiumyearly_29.99";
    /// <summary>
    /// Static, so the cached Store license list is shared by every LicenseService instance in the
    /// process.
    /// </summary>
    static List<KeyValuePair<string, IStoreLicense>> _storeLicenses = new();


    /// <summary>
    /// AreAdsActive depends on LicenseLevel, so its change notification is raised here each time
    /// the level rises.
    /// </summary>
    private void LicenseService_LicenseLevelChanged(ILicenseService sender, LicenseLevelType args)
    {
        this.RaisePropertyChanged(nameof(AreAdsActive));
    }

    /// <summary>
    /// Desktop WinUI apps must associate the Store context with a window handle before Store
    /// purchase dialogs can appear, which is why InitializeWithWindow runs before the context is
    /// returned. Any failure is logged and yields null.
    /// </summary>
    private StoreContext BuildStoreContext()
    {
        _logger.Log("Building The MS Store Context", LogLevel.Warning);
        try
        {
            var context = StoreContext.GetDefault();
            InitializeWithWindow.Initialize(context, _syncProvider.GetHwnd());
            return context;
        }
        catch (Exception ex)
        {
            _logger.Log("Whoops, fatal error attempting to BuildStoreContext from Microsoft", LogLevel.Error);
            _logger.Log(ex);
            return null;
        }
    }

    /// <summary>
    /// The semaphore guards only the check-and-set of _buildLicensesTask. It is released before the
    /// long await, so other callers can enter and await the same task. With verboseLog the trace
    /// lines are written at Critical level, making them visible in normal logs.
    /// </summary>
    public async Task BuildActiveLicensesAsync(bool verboseLog = false)
    {
        var logLevel = verboseLog ? LogLevel.Critical : LogLevel.Trace;
        _logger.Log("^^^ Entered BuildActiveLicensesAsync", logLevel);

        _logger.Log("^^^ waiting to grab Semaphore", logLevel);
        await _buildLicensesSemaphore.WaitAsync();
        try
        {
            _logger.Log("^^^ checking to see if someone is already building the licenses", logLevel);
            if (_buildLicensesTask != null)
            {
                // ok someone else initiated license status already just let them do their work, no need to do it twice
                _logger.Log("^^^ Someone else was building the license, so I won't do anything", logLevel);
                await _buildLicensesTask;
                return;
            }
            _logger.Log("^^^ I'm it, so let's get building on the license (on another thread of course)", logLevel);
            // The task starts running here, while the semaphore is still held, and is awaited
            // below after the release.
            _buildLicensesTask = BuildActiveLicensesInternalAsync(verboseLog);
        }
        finally
        {
            _logger.Log("^^^ Releasing the Semaphore for others", logLevel);
            _buildLicensesSemaphore.Release();
        }

        try
        {
            _logger.Log("^^^ I'm the one building the licenses, so I'll just hang out here till I'm done", logLevel);
            await _buildLicensesTask;
        }
        finally
        {
            // Clearing the field lets the next call start a fresh rebuild instead of awaiting a
            // finished task.
            _buildLicensesTask = null;
        }
    }

    /// <summary>
    /// Order matters: a debug override ends the build first, then in-house builds grant Premium
    /// with aviation access. Otherwise Store licenses are applied for non-enterprise builds, then
    /// server licenses for every build. Exceptions are logged and swallowed, so a failed rebuild
    /// keeps whatever level was already reached.
    /// </summary>
    private async Task BuildActiveLicensesInternalAsync(bool verboseLog)
    {
        var logLevel = verboseLog ? LogLevel.Critical : LogLevel.Trace;

        if (AppliedDebugOverride())
            return;
        _logger.Log("about to look at and prep features based on the user's licenes for LanviTix", logLevel);
        try
        {
            if (_app.AppConfiguration.IsInHouse)
            {
                _logger.Log($"IsInHouse run of LanviTix so no need to check for licenses", logLevel);
                LicenseLevel = LicenseLevelType.Premium;
                IsAviationLicenseValid = true;
                return;
            }
            _logger.Log($"^^^ About to start rebuilding the licenses, setting to None before beginning", logLevel);
            LicenseLevel = LicenseLevelType.None;

            if (!_app.AppConfiguration.IsEnterprise)
            {
                _logger.Log($"^^^ Running the BuildActiveLicensesFromMicrosoftStoreAsync", logLevel);
                await BuildActiveLicensesFromMicrosoftStoreAsync(verboseLog).ConfigureAwait(true);
            }
            _logger.Log($"^^^ Running the BuildActiveLicensesFromAcmeAuthorityAsync", logLevel);
            await BuildActiveLicensesFromAcmeAuthorityAsync(verboseLog);

            _logger.Log($"^^^ !!!!!!!! LicenseLevel = {this.LicenseLevel} !!!!!!!!!!! After building licenses", logLevel); // Useful "tell" for debugging license problems
        }
        catch (Exception ex)
        {
            _logger.Log("Whoops, fatal error attempting to BuildActiveLicensesAsync you should see early errors from Microsoft stuff before this error", LogLevel.Error);
            _logger.Log(ex);
        }
        finally
        {
            _buildLicensesTask = null;
        }
    }

    /// <summary>
    /// Runs only when the stored sign-in info is valid. Each returned id must parse into a Store
    /// token; ids that do not parse are skipped. ConfigureAwait(false) means the level updates
    /// after the await may run off the calling thread.
    /// </summary>
    private async Task BuildActiveLicensesFromAcmeAuthorityAsync(bool verboseLog)
    {
        var hasAcmeAuthUser = _settingsManager.UserAcmeMsalInfo.IsValid;
        if (hasAcmeAuthUser)
        {

            var keys = await _registrationService.GetLicensesFromAcmeServersAsync().ConfigureAwait(false);
            foreach (var msStoreLicenseId in keys)
                if (Helpers.TryParseMsStoreIdFromAcmeLicenseId(msStoreLicenseId, out var lookupToken))
                {
                    SetLicenseForStringId(lookupToken);
                }
        }
    }

    /// <summary>
    /// Every license in the list is applied, inactive ones included. Each offer token is normalized
    /// before it is mapped to a level.
    /// </summary>
    private async Task BuildActiveLicensesFromMicrosoftStoreAsync(bool verboseLog)
    {
        LogLevel logLevel = verboseLog ? LogLevel.Critical : LogLevel.Trace;

        _logger.Log($"^^^ awaiting the _buildStoreLicensesSemaphore", logLevel);
        // This lock is taken on top of the rebuild semaphore, so Store license reads cannot
        // overlap even if this method is reached another way.
        await _buildStoreLicensesSemaphore.WaitAsync().ConfigureAwait(true);

        // get the licenses     
        try
        {
            var licenses = GetStoreLicenses();
            foreach (var item in licenses)
            {
                var lookupToken = RationalizeToken(item.Value.InAppOfferToken);

                if (!item.Value.IsActive)
                {

                    _logger.Log($"^^^ Supposedly this license is NOT active, but due to a MS store bug on some machines we can't confirm that status using the User AddOn purchases, I'm going to be aggressive and give them permissions anyways for " + lookupToken, logLevel);
                }

                _logger.Log($"^^^ Adding License permissions for {item.Key}-{item.Value.InAppOfferToken} IsActive: {item.Value.IsActive} - {item.Value.ExtendedJsonData} ", logLevel);

                SetLicenseForStringId(lookupToken);
            }
        }
        finally
        {
            _logger.Log($"^^^ Releasing _buildStoreLicensesSemaphore", logLevel);
            _buildStoreLicensesSemaphore.Release();
        }
    }


    /// <summary>
    /// Applies any license id through the same token mapping used during rebuilds, for example
    /// "entprem1_promo" grants Enterprise. Because the setter only raises, this can never lower the
    /// level.
    /// </summary>
    public void OverrideEnterpriseLicenseCheck(string requiredLicenseId)
    {
        SetLicenseForStringId(requiredLicenseId);
    }

    /// <summary>
    /// Unknown tokens fall to default and change nothing. Aviation tokens also set Premium with a
    /// yearly duration. RemoveAds applies only from None and the legacy tokens only below
    /// DeprecatedPro, though the setter would ignore a lower value anyway. Enterprise and godmode
    /// grant the highest level plus aviation access.
    /// </summary>
    private void SetLicenseForStringId(string lookupToken)
    {
        lookupToken = RationalizeToken(lookupToken);
        switch (lookupToken)
        {
            case kAviationCharts:
            case kAviationChartsSubscriptionOneYear:
            case kAviationChartsSub5999:
                IsAviationLicenseValid = true;
                PremiumLicenseDuration = LicenseDurationType.Yearly;
                LicenseLevel = LicenseLevelType.Premium;
                break;
            case kRemoveAds:
                if (LicenseLevel == LicenseLevelType.None) LicenseLevel = LicenseLevelType.RemoveAds;
                break;
            case kHurricane:
            case kPerStation:
            case kWeatherWarnings:
            case kWarnings:
            case kDeprecatedProLicense:
                if (LicenseLevel < LicenseLevelType.DeprecatedPro) LicenseLevel = LicenseLevelType.DeprecatedPro;
                break;
            case kPremiumMonthly:
                PremiumLicenseDuration = LicenseDurationType.Monthly;
                LicenseLevel = LicenseLevelType.Premium;
                break;
            case kPremiumYearly2999:
            case kPremiumYearly:
                PremiumLicenseDuration = LicenseDurationType.Yearly;
                LicenseLevel = LicenseLevelType.Premium;
                break;
            case kEnterprise:
            case kGodMode:
                PremiumLicenseDuration = LicenseDurationType.Yearly;
                LicenseLevel = LicenseLevelType.Enterprise;
                IsAviationLicenseValid = true;
                break;
            default: break;
        }
    }

    /// <summary>
    /// Lowercases with a fixed culture, cuts everything from the first "_promo", then collapses any
    /// token starting with kEnterprise to exactly kEnterprise. For example, "PremiumMonthly_Promo2"
    /// becomes "premiummonthly", and "entprem1X" becomes "entprem1". A null token throws.
    /// </summary>
    public static string RationalizeToken(string lookupToken)
    {
        // technically we rationalizing server side licenses is enough, since the ones that matter for feature enabling are what we get from the server
        var promo = "_promo";
        CultureInfo en_US = CultureInfo.CreateSpecificCulture("en-US");
        lookupToken = lookupToken.ToLower(en_US);
        var indexOf = lookupToken.IndexOf(promo, StringComparison.OrdinalIgnoreCase);
        if (indexOf >= 0)
        {
            lookupToken = lookupToken.Substring(0, indexOf);
        }

        if (lookupToken.ToLower().StartsWith(kEnterprise, StringComparison.OrdinalIgnoreCase))
        {
            lookupToken = kEnterprise;
        }

        return lookupToken;
    }

    /// <summary>
    /// Wraps each Store add-on license, keyed by its Store id, and logs the whole app license. The
    /// shared cache is replaced only when it is empty or the new list is longer. Otherwise the
    /// cached list is returned and a warning is logged if the two differ, so a shorter or changed
    /// response from the Store never overrides what was seen before.
    /// </summary>
    public List<KeyValuePair<string, IStoreLicense>> GetStoreLicenses()
    {
        _logger.Log($"^^^ Getting the Store Licenses (License Service id = {InstanceGuid})", LogLevel.Warning);
        var appLicense = AppLicense.GetValue();

        var results = appLicense.AddOnLicenses.Select(
            entry => new KeyValuePair<string, IStoreLicense>(entry.Key, new MRStoreLicense(entry.Value))).ToList();
        var t2 = SafeSerialize(appLicense, Newtonsoft.Json.Formatting.Indented);

        _logger.Log($"^^^ Got back the following licenses for the user in this installation of LanviTix (License Service id = {InstanceGuid}): {t2}", LogLevel.Warning);
        // ok now cache no matter what, but also compare and warn if different
        if (_storeLicenses.Count == 0 || _storeLicenses.Count < results.Count)
        {
            _logger.Log($"^^^ Saving list of licenses for future usage");
            _storeLicenses = results;
        }
        else if (!_storeLicenses.SequenceEqual(results))
        {
            _logger.Log($"\r\n=====================================================================\r\n\tThe license info we got back from the store has changed from the \r\n\tprevious time we got it!!! which shouldn't happen!\r\n\r\n--- previous: ---\r\n{SafeSerialize(_storeLicenses, Newtonsoft.Json.Formatting.Indented)}\r\n\r\n--- new: ---\r\n{SafeSerialize(results, Newtonsoft.Json.Formatting.Indented)}\r\n\r\n\t\t[NOTE: We'll be using cached version of _storeLicenses instead of new value]\r\n=====================================================================\r\n", LogLevel.Critical);
        }
        return _storeLicenses;
    }

    /// <summary>
    /// The null-context check sits outside the try, so a missing context throws to the caller.
    /// Errors from the Store call itself are logged and produce null, which AsyncLazy then caches.
    /// </summary>
    private async Task<StoreAppLicense?> BuildAppLicenseAsync()
    {
        ExceptionEmitterHelper.ThrowWhenNull(TheStoreContext.Value);
        _logger.Log($"about to Async retrieve licenses this user has for the app", LogLevel.Information);

        try
        {
            var storeLicense = await TheStoreContext.Value.GetAppLicenseAsync();
            return storeLicense;
        }
        catch (Exception ex)
        {
            _logger.Log("Whoops, fatal error attempting to BuildAppLicenseAsync from Microsoft", LogLevel.Error);
            _logger.Log(ex);
        }
        return null;
    }

    /// <summary>
    /// Requests durable, consumable and subscription add-ons linked to the app. An ExtendedError is
    /// logged but any returned products are still kept. An exception yields an empty list, and
    /// because AsyncLazy caches the result, that list stays in use for the instance's lifetime.
    /// </summary>
    private async Task<IEnumerable<StoreProduct>> RetrieveNewAddonsListAsync()
    {
        _logger.Log($"about to Async retrieve the list of available AddOn products from MS Store Context", LogLevel.Information);

        var addons = new List<StoreProduct>();

        try
        {
            var productKinds = new[] { "Durable", "Consumable", "Subscription" };

            var result = await TheStoreContext.Value.GetAssociatedStoreProductsAsync(productKinds);
            if (result.ExtendedError != null)
            {
                _logger.Log($"Damn got an error back from the store, trying to retrieve AddOn for purchase, that go with the app", LogLevel.Critical);
                _logger.Log(result.ExtendedError);
            }
            addons.AddRange(result.Products.Select(p => p.Value));
            _logger.Log($"Got back the following list of available Addon's for purchase: " + SafeSerializeStoreProducts(result.Products), LogLevel.Information);
        }
        catch (Exception ex)
        {
            _logger.Log("Whoops, fatal error attempting to RetrieveNewAddonsListAsync AddOns for purchase info from Microsoft", LogLevel.Error);
            _logger.Log(ex);
        }

        return addons;
    }

    #endregion StoreContext

    #region Misc Private

    /// <summary>
    /// Logs only the id, token and title of each product. A null dictionary serializes as null, and
    /// serialization errors become a bracketed message instead of an exception.
    /// </summary>
    static string SafeSerializeStoreProducts(IReadOnlyDictionary<string, StoreProduct> products)
    {
        try
        {
            var items = products?.Values.Select(p => new { p.StoreId, p.InAppOfferToken, p.Title });
            return Newtonsoft.Json.JsonConvert.SerializeObject(items);
        }
        catch (Exception ex)
        {
            return $"[unable to serialize store products for logging: {ex.Message}]";
        }
    }

    /// <summary>
    /// Never throws, so logging can't break a license rebuild; a failure returns a bracketed
    /// message with the exception text.
    /// </summary>
    private static string SafeSerialize(object? value, Newtonsoft.Json.Formatting formatting = Newtonsoft.Json.Formatting.None)
    {
        try
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(value, formatting);
        }
        catch (Exception ex)
        {
            return $"[unable to serialize for logging: {ex.Message}]";
        }
    }

    #endregion Misc Private

    /// <summary>
    /// Deserializes the license's extended JSON into the typed shape below; the JSON null literal
    /// yields null.
    /// </summary>
    internal static LicenseExtendedJson ParseLicenseExtendedJson(IStoreLicense value)
    {
        var extendedJsonData = Newtonsoft.Json.JsonConvert.DeserializeObject<LicenseExtendedJson>(value.ExtendedJsonData);
        return extendedJsonData;
    }

    /// <summary>
    /// Fields missing from the JSON keep their defaults, which is false for IsActive and null for
    /// Expiration.
    /// </summary>
    public class LicenseExtendedJson
    {
        [Newtonsoft.Json.JsonProperty(PropertyName = "devOfferId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DevOfferId { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "inAppOfferToken", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string InAppOfferToken { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "productId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProductId { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "productType", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProductType { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "skuId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SkuId { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "skuType", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SkuType { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "expiration", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DateTimeOffset? Expiration { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "isActive", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsActive { get; set; }
        /// <summary>
        /// Not read from the JSON: every access returns a fresh GUID as 32 hex digits without
        /// hyphens, so two reads never match.
        /// </summary>
        public string TransactionId => Guid.NewGuid().ToString("N");
    }
}
