/*
 * Tracks the machine's network connectivity level, exposes it as properties and pushes reported
 * levels through NetworkStatusObservable. Nothing is checked until Start runs. Start does a first
 * check on the thread pool and subscribes to the system's NetworkStatusChanged event. On systems
 * older than Windows 11, it also starts a one-minute polling timer created in the constructor. All
 * three paths end in UpdateNetworkConnectivityLevel, which reads the internet connection profile
 * and updates NetworkConnectivity, the subject and IsInternetAccessAvailable listeners. Dispose
 * detaches the event and releases the subject.
 */
using System;
using System.ComponentModel;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;

using Acme.Core;

using Microsoft.Extensions.Logging;
using Microsoft.Graphics.Display;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;

using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.StaticHelpers;

using ReactiveUI;

using Windows.Networking.Connectivity;

namespace LanviTix.WinUI.Services.Classes
{
    /// <summary>
    /// Monitors and provides observable for listening to the networking capabilities and provides standardized interface for UWP and WinUI3 access
    /// </summary>
    public class NetworkMonitor : ReactiveObject, INetworkMonitor, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// The timer callback, the Warning summary and StartWorker all go through this logger. Only
        /// the Log helper tolerates a null logger.
        /// </summary>
        public NetworkMonitor(ILanviTixLogger logger, IWinUISyncProvider syncProvider)
        {
            this.logger = logger;
            _syncProvider= syncProvider;
            //Default state is Internet Access not available
            NetworkConnectivity = NetworkConnectivityLevel.None;
            // https://docs.microsoft.com/en-us/uwp/api/windows.networking.connectivity.networkinformation?view=winrt-19041
            // Make sure the subject gets disposed
            _networkConnectivitySubject.DisposeWith(_disposables);
            
            // Only systems older than Windows 11 get the repeating timer. Elsewhere the field
            // stays null, and Start's call to start it does nothing.
            if (!SystemInformation.IsRunningWindows11OrBetter)
            {
                // Each tick re-reads the profile through the same path as the event, then logs the
                // summary whether or not the level changed.
                _networkCheckTimer = _syncProvider.CreateTimer(
                                                               TimeSpan.FromMinutes(1),
                                                               (sender, args) => {
                                                                   logger.Log(LogLevel.Debug, "NetworkMonitor: Timer ticked, checking network connectivity.");
                                                                   UpdateNetworkConnectivityLevel();
                                                                   LogInternetAccessAvailability(NetworkConnectivity);
                                                               },
                                                               isRepeating: true);
            }
        }

        /// <summary>
        /// Observable that is exposed for listeners to be called when the network status changes.
        /// </summary>
        public IObservable<NetworkConnectivityLevel> NetworkStatusObservable => _networkConnectivitySubject.AsObservable();


        /// <summary>
        /// This subject pushes values from this class when ever the value changes in NetworkStatisChanges signal which is the source of the subjects value
        /// </summary>
        private readonly Subject<NetworkConnectivityLevel> _networkConnectivitySubject = new Subject<NetworkConnectivityLevel>();

        /// <summary>
        /// Holds the subject and the event subscription made in Start; Dispose releases both.
        /// </summary>
        private readonly CompositeDisposable _disposables = new CompositeDisposable();

        /// <summary>
        /// Network Monitor started
        /// </summary>
        public void Start()
        {
            // Started without being awaited, so Start returns before the first check finishes, and
            // the event subscription below may be made while that check is still running.
            _syncProvider.JoinableTaskFactory.RunAsync(StartWorker);

            // FromEvent adds the handler on subscribe and removes it when the subscription is
            // disposed, so disposing the monitor detaches from the system event. Each call to
            // Start adds another subscription.
            Observable.FromEvent<Windows.Networking.Connectivity.NetworkStatusChangedEventHandler, object>(
                          (h) => new Windows.Networking.Connectivity.NetworkStatusChangedEventHandler(h),
                          (h) => NetworkInformation.NetworkStatusChanged += h,
                          (h) => NetworkInformation.NetworkStatusChanged -= h)
                      .Subscribe((a) => { 
                          Acme.Core.LoggingExtensions._logger?.LogDebug("NetworkMonitor: Network status changed event triggered, checking network connectivity.");
                          UpdateNetworkConnectivityLevel(); 
                      })
                      .DisposeWith(_disposables);

            _networkCheckTimer?.Start();
        }

        /// <summary>
        /// Update the current connectivity level and notify subscribers if there's a change
        /// </summary>
        public void UpdateNetworkConnectivityLevel()
        {
            Log("NetworkMonitor: UpdateNetworkConnectivityLevel() called. about to retrieve Windows connectivity information");
            // A null profile means there is no internet connection profile. That branch pushes
            // None every time, even when the level was already None. The other branch pushes only
            // actual changes.
            var connectionProfile = NetworkInformation.GetInternetConnectionProfile();
            if (connectionProfile != null)
            {
                Log("NetworkMonitor: windows returned a valid connectionProfile, about to check on Network level of connectivity to resources");
                Log($"Before check the level is set to {NetworkConnectivity}");
                var connectivityLevel = connectionProfile.GetNetworkConnectivityLevel();
                Log($"Windows returned the following value for new value of network connectivity {connectivityLevel}");
                if (NetworkConnectivity != connectivityLevel)
                {
                    Log("NetworkMonitor: Network connectivity is being changed from " + NetworkConnectivity + " to " + connectivityLevel);
                    NetworkConnectivity = connectivityLevel;
                    _networkConnectivitySubject.OnNext(connectivityLevel);
                    // This assignment stores nothing; the setter only raises change notifications
                    // so bindings re-read the derived getter. It must come after
                    // NetworkConnectivity is updated, or listeners would read the old answer.
                    IsInternetAccessAvailable = (connectivityLevel is NetworkConnectivityLevel.InternetAccess or NetworkConnectivityLevel.ConstrainedInternetAccess );
                    LogInternetAccessAvailability(connectivityLevel);
                }
                else
                {
                    Log("NetworkMonitor: Network connectivity was NOT changed, supposedly the same");
                }
            }
            else
            {
                Log("NetworkMonitor: windows said there was NOT a valid connectionProfile");
                NetworkConnectivity = NetworkConnectivityLevel.None;
                _networkConnectivitySubject.OnNext(NetworkConnectivity);
                IsInternetAccessAvailable = false;
                LogInternetAccessAvailability(NetworkConnectivity);
            }
        }

        /// <summary>
        ///     Do we have the level of Internet access that we need, like for access to live data or tile serving?
        /// </summary>
        public bool IsInternetAccessAvailable
        {
            // Derived on every read: InternetAccess and ConstrainedInternetAccess count as
            // available, and every other level does not.
            get => NetworkConnectivity is NetworkConnectivityLevel.InternetAccess or NetworkConnectivityLevel.ConstrainedInternetAccess;
            protected set {
                this.RaisePropertyChanging();
                Log($"NetworkMonitor: Someone just tried to set the IsInternetAccessAvailable property to {value}");
                this.RaisePropertyChanged();
            }
        }

        public NetworkConnectivityLevel NetworkConnectivity
        {
            get => _networkConnectivity;
            // RaiseAndSetIfChanged notifies only when the value differs, so setting the same level
            // again raises nothing.
            protected set => this.RaiseAndSetIfChanged(ref _networkConnectivity, value);
        }
        private NetworkConnectivityLevel _networkConnectivity;

        private void LogInternetAccessAvailability(NetworkConnectivityLevel? networkConnectivityLevel)
        {
            // Writes one Warning-level line with the current NetworkConnectivity and the derived
            // availability, e.g. "Network Connectivity: InternetAccess, Internet Access :
            // Available".
            this.logger.Log(LogLevel.Warning, "Network Connectivity: {networkConnectivity}, Internet Access : {internetAccessAvailableString}",
                            NetworkConnectivity, IsInternetAccessAvailable ? "Available" : "Not available");
        }

        public void Dispose()
        {
            _disposables.Dispose();
        }

        private void Log(string message)
        {
            this.logger?.LogDebug(message);
        }

        private readonly ILanviTixLogger logger;
        /// <summary>
        /// Null unless the constructor created the polling timer for older systems.
        /// </summary>
        private readonly DispatcherQueueTimer? _networkCheckTimer;
        private readonly IWinUISyncProvider _syncProvider;

        private async Task StartWorker()
        {
            // Runs on the thread pool, so here NetworkConnectivity, its change notifications and
            // the subject's first push happen off the UI thread.
            await Task.Run(() => {
                logger?.Log(LogLevel.Debug, "NetworkMonitor: Start() called, checking network connectivity.");
                // Resetting to None first makes any level other than None count as a change, so
                // subscribers receive the starting level.
                NetworkConnectivity = NetworkConnectivityLevel.None;
                UpdateNetworkConnectivityLevel();
                LogInternetAccessAvailability(NetworkConnectivity);
            });
        }
    }
}
