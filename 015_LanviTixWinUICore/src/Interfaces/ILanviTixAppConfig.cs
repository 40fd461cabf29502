using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.StaticHelpers;
using PubfinityWrapper;
using System;

namespace LanviTix.WinUI.Core.Interfaces
{
    /// <summary>
    /// Application configuration interface that defines the contract for
    /// initializing and configuring a LanviTix WinUI application instance.
    /// </summary>
    /// <remarks>
    /// This interface is implemented by application-specific configuration classes to provide
    /// application behavior such as package identification, application type (free/pro/enterprise),
    /// and integration with external services through <see cref="IPubfinityService"/>.
    /// </remarks>
    /// <example>
    /// <code>
    /// public class MyAppConfig : ILanviTixAppConfig
    /// {
    ///     public string Name => "LanviTix Example";
    ///     public LanviTixAppType AppType => LanviTixAppType.Pro;
    /// }
    /// </code>
    /// </example>
    public interface ILanviTixAppConfig
    {
        /// <summary>
        /// Gets the display name of the application.
        /// </summary>
        /// <remarks>
        /// This name is used for UI title bars, product names, and user-facing identification.
        /// </remarks>
        string Name { get; }

        /// <summary>
        /// Gets the platform-specific identifier for the application package.
        /// </summary>
        /// <remarks>
        /// - For MSIX packages, this represents the Package Family Name/PFN (e.g., "Publisher.AppName_publisherhash")
        /// - For desktop Microsoft Store apps, this represents the Store ID (e.g., "STORE_APP_ID")
        /// </remarks>
        string PlatformIdentifier { get; }

        /// <summary>
        /// Gets the application type which determines the feature set and licensing model.
        /// </summary>
        /// <value>
        /// The application type as defined in <see cref="LanviTixAppType"/>.
        /// </value>
        LanviTixAppType AppType { get; }

        /// <summary>
        /// Gets a value indicating whether this is a deprecated build.
        /// </summary>
        /// <remarks>
        /// Deprecated builds may have reduced functionality or show migration messages to users.
        /// This flag is typically used to guide users to newer versions of the application.
        /// </remarks>
        bool IsDeprecatedBuild { get; }

        /// <summary>
        /// Gets a value indicating whether this build is intended for distribution through Microsoft Store.
        /// </summary>
        /// <remarks>
        /// This flag is currently hardcoded to <c>false</c> to prevent Microsoft Store automatic launches
        /// that could cause confusing behaviors for the underlying AppLifecycle. Store auto-launches can
        /// interfere with the normal application lifecycle and user experience.
        /// </remarks>
        bool IsStoreRelease { get; }

        /// <summary>
        /// Gets the Microsoft Store link for this application, if available.
        /// </summary>
        /// <remarks>
        /// This property should only be consumed if <see cref="IsStoreRelease"/> is <c>true</c>.
        /// Do not navigate to the store link when <see cref="IsStoreRelease"/> is <c>false</c> as it
        /// can cause problems with the underlying AppLifecycle. Store auto-launches can interfere
        /// with the normal application lifecycle and user experience.
        /// </remarks>
        Uri? StoreLink { get; }

        PubfinityWrapper.IPubfinityService PubfinityService(IServiceProvider sp);

        /// <summary>
        /// An AppType of None is treated as an in-house build.
        /// </summary>
        public bool IsInHouse => AppType is LanviTixAppType.None;
        public bool IsEnterprise => AppType is LanviTixAppType.Enterprise;
        public bool IsPro => AppType is LanviTixAppType.Pro;
        public bool ShowAds => AppType is LanviTixAppType.Ad;
        /// <summary>
        /// The default returns null despite the non-nullable return type, so callers must check for
        /// null unless the app overrides this.
        /// </summary>
        public IExternalLocationFeed CreateExternalLocationFeed(IServiceProvider sp)
        {
            // Default implementation returns null
            return null!;
        }
        public ICrosswindWatch CreateCrosswindWatch(IServiceProvider sp)
        {
            // Default implementation returns null
            return null!;
        }
        public IShipRouteWatch CreateShipRouteWatch(IServiceProvider sp)
        {
            // Default implementation returns null
            return null!;
        }

        /// <summary>
        /// Creates the plugin supervisor for loading DLL plugins from disk.
        /// Override in app-specific implementations (e.g., EnRoute) to enable DLL plugin loading.
        /// </summary>
        /// <param name="sp">Service provider for resolving dependencies</param>
        /// <returns>IPluginSupervisor instance, or null if DLL plugins are not supported</returns>
        public LanviTix.Core.Interfaces.Services.IPluginSupervisor CreatePluginSupervisor(IServiceProvider sp)
        {
            // Default implementation returns null — plugins are opt-in per app
            return null;
        }

        /// <summary>
        /// Whether NuGet plugins are supported when running as an MSIX package.
        /// Apps can override to return true.
        /// </summary>
        public bool AllowPluginsWhenPackaged => false;
    }
}
