using Acme;
using Acme.Core;
using Acme.Core.Geo;
using Acme.Core.Threads;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using LanviTix.Extensibility;
using LanviTix.WinUI.Common;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using Polly;
using ReactiveUI;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Geolocation;
using Windows.Foundation;
using Windows.System;
using Windows.UI.Popups;
using Point = Acme.Core.Geo.Point;

namespace LanviTix.WinUI.Services
{
    public partial class DeviceGeolocatorManager(IClientSettings clientSettings, ITectonicSettings tectonicSettings, ILanviTixLogger logger, IDeviceGeolocatorService geolocationService, ISettingPersistence settingPersistence, INotificationTagManager tagManager, IWinUISyncProvider syncProvider, INetworkMonitor networkMonitor, IExternalLocationFeed externalLocationFeed) : InstanceGuidProvider, IDeviceGeolocatorManager, INotifyPropertyChanged, IDisposable, INotifyPropertyChanging
    {
        #region loads of fields

        private readonly ILanviTixLogger Logger = logger;
        private readonly ISettingPersistence _settingPersistence = settingPersistence;
        private readonly IDeviceGeolocatorService geolocationService = geolocationService;
        private readonly INotificationTagManager _tagManager = tagManager;
        private readonly IWinUISyncProvider _syncProvider = syncProvider;
        private readonly INetworkMonitor _networkMonitor = networkMonitor;
        private readonly IExternalLocationFeed _externalLocationFeed = externalLocationFeed;
        private ExternalLocationFeedState _externalLocationState = ExternalLocationFeedState.Disabled;
        private readonly CompositeDisposable _disposables = new();
        private bool _geolocatorNotUpdating = true;
        private bool _geolocatorStarted;
        #endregion

        /// <summary>
        /// Start geolocator, this call can be very slow since it can popup a dialog asking the user to allow access to Location Servies.  
        /// Call early in the apps start up, and consider how best to handle the user response.
        /// </summary>
        /// <returns></returns>
        public async Task StartGeoLocatorAsync()
        {
            try
            {
                // So we notify the user in a way that can be seamless to their current context
                await EnableLocationManagerAsync();

                await  InternalStartGeoLocatorAsync();
            }
            catch (Exception x)
            {
                Exception except = new(GetType().FullName + ".StartGeoLocatorAsync() method Failed", x);
                Logger.LogException(except);
                MicrosoftGeolocatorNotUpdating = true;
            }

        }

        #region methods
        /// <summary>
        /// Internal method to start GeoLocation services asynchronously.
        /// </summary>
        /// <returns></returns>
        public async Task InternalStartGeoLocatorAsync()
        {
            // Runs again from InternalEnableLocationManagerAsync once access is Allowed, so the
            // event handlers and subscriptions below are attached only on the first call.
            try
            {
                // Done before MicrosoftGeolocatorNotUpdating is cleared, so
                // ClientSettings.IsCurrentLocationAvailable reflects the service status at the
                // moment listening starts.
                UpdateIsCurrentLocationAvailable();

                MicrosoftGeolocatorNotUpdating = false;	
                if (_geolocatorStarted)
                    return;
                _geolocatorStarted = true;
                ClientSettings.PropertyChanged += ClientSettings_PropertyChanged;

                _externalLocationFeed.PositionReceived += OnExternalPositionReceived;
                _externalLocationFeed.StateChanged += OnExternalLocationStateChanged;
                _externalLocationFeed.HeadingReceived += OnExternalHeadingReceived;
                // Takes the feed's state once at start, because StateChanged fires only on later
                // changes and a feed that is already connected would otherwise show as Idle.
                ExternalLocationState = _externalLocationFeed.State;

                // Detaching the three feed handlers is tied to _disposables, so Dispose stops the
                // feed from calling back into this instance.
                Disposable.Create(() =>
                {
                    _externalLocationFeed.PositionReceived -= OnExternalPositionReceived;
                    _externalLocationFeed.StateChanged -= OnExternalLocationStateChanged;
                    _externalLocationFeed.HeadingReceived -= OnExternalHeadingReceived;
                }).DisposeWith(_disposables);


                // Status changes go through the main-thread scheduler, but position and heading
                // below go through the sync provider, so the order between a status change and a
                // position update is not fixed.
                // The served ReactiveUI's main-thread scheduler is a ReactiveUI.Primitives sequencer.
                ReactiveUI.Primitives.LinqExtensions.ObserveOn(geolocationService.WhenAnyValue(gls => gls.LocationStatus), RxSchedulers.MainThreadScheduler)
                    .Subscribe(value => OnGeolocatorStatusChanged(value))
                    .DisposeWith(_disposables);

                geolocationService.WhenAnyValue(gls => gls.CurrentLocationPoint)
                    .Subscribe(value =>
                    {
                        // The position can arrive on a worker thread. Marshal through the
                        // UI SyncProvider so downstream subscribers see the property-changed
                        // notifications on the UI thread.
                        _syncProvider.TryEnqueue(() =>
                        {
                            try
                            {
                                // FireAndForget handles exceptions from the async position update
                                // itself. The surrounding catch covers only exceptions thrown
                                // while starting it.
                                OnGeolocatorPositionChangedAsync(geolocationService, value).FireAndForget(
                                        nameof(DeviceGeolocatorManager), Environment.StackTrace);
                            }
                            catch (Exception ex)
                            {
                                Logger.LogException(ex);
                            }
                        });
                    })
                    .DisposeWith(_disposables);

                geolocationService.WhenAnyValue(gls => gls.CurrentHeading)
                    .Subscribe(heading =>
                    {
                        // Marshal to the sync provider so heading changes to the settings
                        // always run on the UI thread rather than on the heading callback's thread.
                        _syncProvider.TryEnqueue(() =>
                        {
                            try
                            {
                                OnDeviceHeadingChanged(heading);
                            }
                            catch (Exception ex)
                            {
                                Logger.LogException(ex);
                            }
                        });
                    })
                    .DisposeWith(_disposables);

                //When the ClientSettings.IsAggressivePositionFollowOn flag is flipped, we will execute!
                ClientSettings.WhenAnyValue(cs => cs.IsAggressivePositionFollowOn)
                    .Subscribe(isAggressivePositionFollowOn => 
                    {
                        // The suppression flag follows IsAggressivePositionFollowOn directly: when
                        // the aggressive follow is on, IsMapFollowLocationSuppressed is set to
                        // true. The comparison skips a write, and the property-changed event it
                        // raises, when the two already match.
                        if (TectonicSettings.IsMapFollowLocationSuppressed != isAggressivePositionFollowOn)
                        {
                            _syncProvider.TryEnqueue(() =>
                            {
                                TectonicSettings.IsMapFollowLocationSuppressed = isAggressivePositionFollowOn;
                            });
                        }
                    }).DisposeWith(_disposables);

                //Whenever the state of ClientSettings.IsAggressivePositionFollowOn OR TectonicSettings.IsMapFollowLocationEnabled flag is flipped, we will execute!
                this.WhenAnyValue(
                        dgm => 
                            dgm.ClientSettings.IsAggressivePositionFollowOn, 
                        dgm => 
                            dgm.TectonicSettings.IsMapFollowLocationEnabled, 
                        (isAggressivePositionFollowOn, isMapFollowLocationEnabled) => 
                            isAggressivePositionFollowOn && isMapFollowLocationEnabled) 
                    .Subscribe(isAggressiveFollowActive =>
                    {
                        // Only the transition to true does anything. Turning follow off leaves the
                        // map where it is.
                        if (isAggressiveFollowActive)
                        {
                            _syncProvider.TryEnqueue(async () =>
                            {
                                try
                                {                                
                                    // Start the async operation
                                    var getPosTask = geolocationService.GetGeopositionAsync();

                                    // Give it up to 5 seconds to provide a valid value
                                    bool waitSuccess = await AcmeThreads.WaitForTasks(
                                        new[] { getPosTask }, 
                                        TimeSpan.FromSeconds(5));

                                    // A false result means the 5 second wait ran out. The task may
                                    // still finish later, but its result is ignored.
                                    if (waitSuccess)
                                    {
                                        // Now we know the async operation is complete
                                        IPoint position = await getPosTask;
                                        await OnGeolocatorPositionChangedAsync(geolocationService, position);
                                    }
                                    else
                                    {
                                        // The message says a null position was returned, but this
                                        // branch is reached only when the 5 second wait times out.
                                        Logger.Log($"==] Position request returned from Geolocator with a success but the position returned was a null value, current _geolocator status {geolocationService.LocationStatus}| FROM cs.IsAggressivePositionFollowOn", LogLevel.Trace);
                                    }
                                }
                                catch (Exception x)
                                {
                                    Logger.LogException(x);
                                }                                
                            });
                        }
                    })
                    .DisposeWith(_disposables);
            }
            catch (Exception x)
            {
                Exception except = new(GetType().FullName + ".StartGeoLocatorAsync() method Failed", x);
                Logger.LogException(except);
                MicrosoftGeolocatorNotUpdating = true;
            }

        }
        #endregion
        public IClientSettings ClientSettings { get; } = clientSettings;

        public ITectonicSettings TectonicSettings { get; } = tectonicSettings;

  

        public Point CurrentLocation { get; private set; }

        /// <summary>
        /// Get the current position point from the Windows Location Services once
        /// for a first fillin needed by the cached StatusBarScene and TectonicScene 
        /// </summary>
        /// <returns></returns>
        private async Task UpdateCurrentLocationByGeoLocatorPositionAsync()
        {
            Exception? whoops = null;
            // A single fix is requested only when the status is Ready. Any other status becomes
            // the error reported below.
            if (geolocationService.LocationStatus == PositionStatus.Ready)
            {
                try
                {
                    var thisPos = await geolocationService.GetGeopositionAsync();
                    // The accuracy from the service is carried into the new point. 4326 is passed
                    // as the point's coordinate system argument.
                    Point safeGeoPosition = new Point(thisPos.Lat, thisPos.Lon, 4326, thisPos.Accuracy);
                    whoops = UpdateCurrentLocationToThisPoint(safeGeoPosition);

                    // UpdateCurrentLocationToThisPoint returns null even when the point is within
                    // the 4-decimal threshold and nothing was queued, so CurrentLocation is still
                    // updated in that case.
                    if (whoops is null)
                        CurrentLocation = safeGeoPosition;

                }
                catch (Exception x)
                {
                    // A failed request is logged here and leaves whoops null, so the critical log
                    // and the debugger break below do not run for it.
                    new Exception("Error happened asking the geoLocationService for the current GeoPositionAsync", x).Log();
                }
            }
            else
            {
                whoops = new Exception($"No-Can-Do geolocationService.LocationStatus = {geolocationService.LocationStatus}");
            }

            if (whoops is not null)
            {
                Logger.LogCritical("Due to error in DeviceGeolocatorManager.UpdateCurrentLocationByGeoLocatorPositionAsync system is unable to set current location");
                new Exception("In the DeviceGeolocatorManager.UpdateCurrentLocationByGeoLocatorPositionAsync procedure", whoops).Log();

                // Breaks only when a debugger is attached. Release runs just log.
                if (Debugger.IsAttached)
                { Debugger.Break(); }
            }
        }


        /// <summary>
        /// Update the current location point to this value.  
        /// </summary>
        /// <param name="safeGeoPosition"></param>
        private Exception? UpdateCurrentLocationToThisPoint(IPoint safeGeoPosition)
        {
            Exception? ex = null;
            var currPos = TectonicSettings.CurrentLocationPoint;
            // Compares after truncating to 4 decimals, about 11 m of latitude. For example,
            // 40.12349 and 40.12341 both become 40.1234, so no update is made. Truncating toward
            // zero means two points that are very close but lie on either side of a 0.0001
            // boundary still count as different.
            if (Math.Round(currPos.Lat, 4, MidpointRounding.ToZero) != Math.Round(safeGeoPosition.Lat, 4, MidpointRounding.ToZero) ||
                Math.Round(currPos.Lon, 4, MidpointRounding.ToZero) != Math.Round(safeGeoPosition.Lon, 4, MidpointRounding.ToZero))
            {
                try
                {
                    //Dispatch to the UI thread in case we need to change an attribute of Controls, otherwise we get an Exception
                    _syncProvider.TryEnqueue(() =>
                    {
                        TectonicSettings.CurrentLocationPoint = safeGeoPosition;
                    });
                }
                catch (Exception x)
                {
                    ex = new Exception("Error attempting to set TectonicSettings.CurrentLocationPoint", x);
                }
            }
            return ex;
        }

        /// <summary>
        /// Update the current location with a highly accurate GPS location delivered
        /// by the external location feed. The 5-decimal-place threshold corresponds to roughly 1 m, which is
        /// fine enough to follow the person wearing the unit regardless of how fast they
        /// move, and coarse enough that GPS jitter does not cause constant updates.
        /// </summary>
        private Exception? UpdateCurrentLocationPreciselyToThisPoint(IPoint externalPosition)
        {
            Exception? ex = null;
            try
            {
                // The comparison runs inside the queued action, so it reads CurrentLocationPoint
                // as it is on the UI thread when the action runs, not at the moment the feed
                // reported.
                _syncProvider.TryEnqueue(() =>
                {
                    var currPos = TectonicSettings.CurrentLocationPoint;
                    // Truncates to 5 decimals, about 1.1 m of latitude. For example, 40.123456
                    // becomes 40.12345.
                    if (Math.Round(currPos.Lat, 5, MidpointRounding.ToZero) != Math.Round(externalPosition.Lat, 5, MidpointRounding.ToZero) ||
                        Math.Round(currPos.Lon, 5, MidpointRounding.ToZero) != Math.Round(externalPosition.Lon, 5, MidpointRounding.ToZero))
                    {
                        // Uses SetCurrentLocation rather than the CurrentLocationPoint setter used
                        // for the geolocator path.
                        TectonicSettings.SetCurrentLocation(externalPosition);
                    }
                });
            }
            catch (Exception x)
            {
                ex = new Exception("Error attempting to set the current location from the external feed", x);
            }
            return ex;
        }


        private void UpdateCurrentLocationByFixedLocation()
        {
            // Sets CurrentLocationPoint directly, so callers on other threads depend on the
            // setting tolerating that.
            TectonicSettings.CurrentLocationPoint = new Point(ClientSettings.FixedLocationPoint);
        }

        private void UpdateCurrentLocationByDefaultLocation()
        {
            // Used when the location is neither fixed nor available from the geolocator.
            TectonicSettings.CurrentLocationPoint = Point.ConusCenter;
        }

        private async Task OnGeolocatorPositionChangedAsync(IDeviceGeolocatorService sender, IPoint args)
        {
            // While an external relay feed is connected, its position
            // is authoritative - Windows Location Services must not override it.
            if (IsExternalLocationActive)
                return;

            if (!ClientSettings.IsFixedLocationEnabled)
            {
                // Skipped when the status is not Ready, but the map-centre follow below still uses
                // args.
                if(geolocationService.LocationStatus == PositionStatus.Ready)
                    UpdateCurrentLocationToThisPoint(args);
            }
            if (ClientSettings.IsAggressivePositionFollowOn && TectonicSettings.IsMapFollowLocationEnabled)
            {
                TrySetMapCenterBy(args);
            }
        }


        private void TrySetMapCenterBy(IPoint position)
        {
            // The map centre is read through ISceneTectonicSettings, so TectonicSettings must
            // implement that interface or this cast throws InvalidCastException.
            var currentPos = ((ISceneTectonicSettings)TectonicSettings).MapCenter;
            if (Math.Round(currentPos.Lat, 4, MidpointRounding.ToZero) != Math.Round(position.Lat, 4, MidpointRounding.ToZero) ||
                Math.Round(currentPos.Lon, 4, MidpointRounding.ToZero) != Math.Round(position.Lon, 4, MidpointRounding.ToZero))
            {
                try
                {
                    //Dispatch to the UI thread in case we need to change an attribute of Controls, otherwise we get an Exception
                    _syncProvider.TryEnqueue(() =>
                    {
                        // Builds a new point from lat/lon only, so the accuracy on the incoming
                        // position is not passed on to the map centre.
                        TectonicSettings.SetMapCenter(new Point(position.Lat, position.Lon));
                    });
                }
                catch (Exception x)
                {
                    var ex = new Exception("Error attempting to set TectonicSettings.CurrentLocationPoint", x);
                    Logger.LogException(ex);
                }
            }
        }

        private void OnFixedLocationChanged()
        {
            // After the transition to external state we will no longer be in fixed location mode
            if (IsExternalLocationActive) //we have a pretty strange mix of delays between external event(feed turned off) and the system bindings
                return;

            UpdateCurrentLocationByFixedLocation();
        }

        // If the "Set Fixed Location" button is selected in SettingsView, ClientSettings.IsFixedLocationEnabled is true
        // ClientSettings.FixedLocationPoint has already been updated with the FixedLocationBox entries in SettingsView
        private void OnIsFixedLocationEnabledChanged()
        {
            // The external feed takes priority. Deliberately skip UpdateCurrentLocation/FallBack here:
            // those follow the fixed-location/geolocator branch, which would reset the position to a
            // stale fixed location switch or jump it to Null Island on the transition back from external mode.
            if (IsExternalLocationActive)
            {
                // Kept so the availability flag still follows the fixed-location toggle while the
                // feed owns the position.
                UpdateIsCurrentLocationAvailable();
                return;
            }

            // The fallback order is fixed location, then the geolocator if its status is Ready,
            // then the default location. FallBackToGeolocator uses the same order.
            if (ClientSettings.IsFixedLocationEnabled == true)
                UpdateCurrentLocationByFixedLocation();
            else
                //if we are no longer in fixed location mode, but the geolocator is still available
                if (geolocationService.LocationStatus == PositionStatus.Ready)
            {
                // Fire-and-forget geoposition refresh. FireAndForget centralises
                // exception handling so an unhandled COMException (e.g. status not yet
                // Ready during OOBE / sleep-wake transitions) doesn't tear the process
                // down via the WinRT marshalling layer.
                UpdateCurrentLocationByGeoLocatorPositionAsync().FireAndForget(
                    false,
                    "DeviceGeolocatorManager.OnIsFixedLocationEnabledChanged",
                    new StackTrace().ToString(),
                    typeof(System.Runtime.InteropServices.COMException));
            }
            else
                UpdateCurrentLocationByDefaultLocation();

            // Runs at once, before the fire-and-forget refresh has finished, so it reflects only
            // the status.
            UpdateIsCurrentLocationAvailable();
        }

        private void UpdateIsCurrentLocationAvailable()
        {
            // A fixed point is always available, as in IsReady; the geolocator needs access and a
            // Ready status.
            bool bIsCurrentLocationAvailable = ClientSettings.IsFixedLocationEnabled || (geolocationService.GeolocationAccessStatus == GeolocationAccessStatus.Allowed && geolocationService.LocationStatus == PositionStatus.Ready);
            if (bIsCurrentLocationAvailable != ClientSettings.IsCurrentLocationAvailable)
            {
                ClientSettings.IsCurrentLocationAvailable = bIsCurrentLocationAvailable;
            }
        }

        #region ExternalLocation

        // True while the external relay feed is Connected, or in Timeout/SensorMissing
        // where its last known position is kept. Idle/Connecting/Disconnected are false,
        // so Windows Location Services stay authoritative.
        private bool IsExternalLocationActive =>
            _externalLocationFeed.State == ExternalLocationFeedState.Connected ||
            _externalLocationFeed.State == ExternalLocationFeedState.Stale ||
            _externalLocationFeed.State == ExternalLocationFeedState.ParseError;

        private void OnExternalPositionReceived(object? sender, IPoint position)
        {
            // Take full control of the current position. Marshal to the UI thread since
            // the feed raises this off a background thread and the follow logic touches
            // UWP bound settings.
            _syncProvider.TryEnqueue(() =>
            {
                try
                {
                    // Checked again on the UI thread because the feed state may have changed
                    // between raising the event and running this action.
                    if (!IsExternalLocationActive)
                        return;

                    // The external feed takes over current-location handling and center-screen:
                    // switch off fixed location.
                    if (ClientSettings.IsFixedLocationEnabled == true)
                    {
                        Logger.Log("External location feed delivered a position; switching off fixed location", LogLevel.Information);
                        // Turning off fixed location raises PropertyChanged.
                        // OnIsFixedLocationEnabledChanged then sees the feed as active and only
                        // refreshes availability, so it does not move the position.
                        ClientSettings.IsFixedLocationEnabled = false;
                    }

                    // The returned error is ignored here.
                    UpdateCurrentLocationPreciselyToThisPoint(position);

                    if (ClientSettings.IsAggressivePositionFollowOn && TectonicSettings.IsMapFollowLocationEnabled)
                    {
                        TrySetMapCenterBy(position);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            });
        }

        private void OnExternalHeadingReceived(object? sender, double heading)
        {
            _syncProvider.TryEnqueue(() =>
            {
                try
                {
                    // The external feed takes over heading whenever it is not idle,
                    // overriding the device compass.
                    if (_externalLocationFeed.State == ExternalLocationFeedState.Disabled)
                        return;

                    TectonicSettings.SetHeading(heading);
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            });
        }

        private void OnDeviceHeadingChanged(double? heading)
        {
            // The external feed has heading priority while it owns the position.
            if (IsExternalLocationActive)
                return;

            // Unusable readings, including null, are dropped here, so the Value access below never
            // sees null.
            if (!CrosswindHeadings.IsUsable(heading))
                return;

            TectonicSettings.SetHeading(CrosswindHeadings.Normalize(heading!.Value));
        }

        // Raised by the external feed whenever its state changes; the handling is
        // dispatched through the sync provider.
        private void OnExternalLocationStateChanged(object? sender, ExternalLocationFeedState state)
        {
            _syncProvider.TryEnqueue(() =>
            {
                try
                {
                    // Set first so bindings update before any position work, and even if that work
                    // throws.
                    ExternalLocationState = state;

                    if (state == ExternalLocationFeedState.Connected)
                    {
                        // Fresh data is guaranteed after a reconnect; apply it directly.
                        var point = _externalLocationFeed.CurrentLocationPoint;
                        // After a reconnect, if the feed has no point yet, nothing is applied
                        // until the next PositionReceived.
                        if (point != null)
                            UpdateCurrentLocationPreciselyToThisPoint(point);
                    }
                    else if (state == ExternalLocationFeedState.Stale || state == ExternalLocationFeedState.ParseError)
                    {
                        // The last known position continues to be used.
                        Logger.Log($"External location feed has no usable data (state {state}); keeping last known position", LogLevel.Warning);
                    }
                    else
                    {
                        // Fall back to Windows Geolocator.
                        Logger.Log($"External location feed is not connected (state {state}); falling back to Windows Location", LogLevel.Warning);
                        // Idle, Connecting and Disconnected all lead here. A feed in Connecting
                        // therefore also resets the position through the fallback.
                        FallBackToGeolocator();
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            });
        }

        /// <summary>
        /// Falls back to Windows Geolocator or default location.
        /// </summary>
        private void FallBackToGeolocator()
        {
            if (ClientSettings.IsFixedLocationEnabled == true)
            {
                UpdateCurrentLocationByFixedLocation();
                return;
            }

            if (geolocationService.LocationStatus == PositionStatus.Ready)
            {
                // The COMException type is passed to FireAndForget, as in
                // OnIsFixedLocationEnabledChanged, which describes COMException as the failure
                // seen during OOBE and sleep/wake transitions.
                UpdateCurrentLocationByGeoLocatorPositionAsync().FireAndForget(
                    false,
                    "DeviceGeolocatorManager.FallBackToGeolocator",
                    new StackTrace(true).ToString(),
                    typeof(System.Runtime.InteropServices.COMException));
            }
            else
            {
                UpdateCurrentLocationByDefaultLocation();
            }
        }

        #endregion



        private void ClientSettings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only these two properties are handled. Other ClientSettings changes are ignored.
            if(e.PropertyName == nameof(ClientSettings.IsFixedLocationEnabled))
                OnIsFixedLocationEnabledChanged();
            else
                if(e.PropertyName == nameof(ClientSettings.FixedLocationPoint))
                OnFixedLocationChanged();
        }

        public void Dispose()
        {
            // Disposes the subscriptions and feed handlers. The ClientSettings.PropertyChanged
            // handler is not in _disposables and stays attached.
            _disposables.Dispose();
        }

        public event PropertyChangingEventHandler? PropertyChanging;

        public event PropertyChangedEventHandler? PropertyChanged;

        public void RaisePropertyChanging(PropertyChangingEventArgs args)
        {
            PropertyChanging?.Invoke(this, args);
        }
        public void RaisePropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChanged?.Invoke(this, args);
        }
        public void RaisePropertyChanging(string propertyName)
        {
            RaisePropertyChanging(new PropertyChangingEventArgs(propertyName));
        }
        public void RaisePropertyChanged(string propertyName)
        {
            RaisePropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Geo-Location access is currently allowed
        /// </summary>
        public GeolocationAccessStatus GeolocationAccessStatus { get { return geolocationService.GeolocationAccessStatus; } }

        /// <summary>
        /// Returns `true` if the user has agreed to share their device 
        /// location with the application and there are no known problems 
        /// preventing the device from obtaining their location.
        /// </summary>
        public bool IsReady { get { return ClientSettings.IsFixedLocationEnabled || geolocationService.LocationStatus == PositionStatus.Ready; } }

        public PositionStatus LocationStatus { get { return geolocationService.LocationStatus; } }

        public bool MicrosoftGeolocatorNotUpdating
        {
            get => _geolocatorNotUpdating;
            private set
            {
                // Unlike ExternalLocationState, this has no equality check, so every assignment
                // raises both events even when the value does not change.
                RaisePropertyChanging(nameof(MicrosoftGeolocatorNotUpdating));
                _geolocatorNotUpdating = value;
                RaisePropertyChanged(nameof(MicrosoftGeolocatorNotUpdating));
            }
        }

        /// <summary>
        /// The connection state of the optional external location relay feed.
        /// Raises PropertyChanged so UI can bind to it.
        /// </summary>
        public ExternalLocationFeedState ExternalLocationState
        {
            get => _externalLocationState;
            private set
            {
                if (_externalLocationState == value) return;
                
                RaisePropertyChanging(nameof(ExternalLocationState));
                _externalLocationState = value;
                RaisePropertyChanged(nameof(ExternalLocationState));
            }
        }

        /// <summary>
        /// Requests access to Windows Location Services; only one request runs at a time.
        /// </summary>
        /// <returns></returns>
        public async Task EnableLocationManagerAsync()
        {
            Logger.Log($"entered {nameof(EnableLocationManagerAsync)}(), Geolocator status {geolocationService.LocationStatus}", LogLevel.Trace);
            // Must be unique to prevent both OOB race conditions as well as the sleep wakeup crash
            bool acquired = false;
try
            {
                // Waits on a static semaphore shared by all instances. Each try blocks up to 1 s
                // plus 10 ms, then sleeps 500 ms, all on the calling thread, and there is no limit
                // on the number of tries.
                while(!acquired)
                {
                    acquired = GetAccess();
                    if (!acquired)
                    {
                        Logger.Log($"=] GetAccess failed, sleeping for 10: In while loop, InternalEnableLocationManagerAsync already engaged, Geolocator status is now = {geolocationService.LocationStatus}", LogLevel.Trace);
                        Thread.Sleep(500);
                    }
                }

                // The semaphore is held for the whole request, including the 5 second position
                // wait and the nested InternalStartGeoLocatorAsync.
                await InternalEnableLocationManagerAsync();
            }
            catch (Exception x)
            {
                Exception except = new("Lanvitix.Windows.Common.LocationManager.EnableLocationManager Failed", x);
                Logger.LogException(except);
                Windows.UI.Popups.MessageDialog msgdlg = CreateMessageDialog(x);
                // The dialog is awaited while the semaphore is still held, so other callers keep
                // spinning until the user dismisses it.
                _ = await _syncProvider.ShowModalAsync(msgdlg);
            }
             finally 
             {
                // Released only if this call acquired it.
                if(acquired)
                    ReleaseAccess();

                Logger.Log($"==] All done enabling the geoLocator, and got back a position GeolocationAccessStatus = {GeolocationAccessStatus}, geoLocat status {geolocationService.LocationStatus}", LogLevel.Trace);
             }
        }
        
        // Semaphore for the request that we are either still fixing
        // and/or has made it all the way and we are able to get
        // positional updates
        private static readonly SemaphoreSlim _mut = new(1, 1);
        private async Task InternalEnableLocationManagerAsync()
        {
            LoggingExtensions.Log($"entered {nameof(InternalEnableLocationManagerAsync)}()");


            try
            {
                LoggingExtensions.Log($"Geolocator status {geolocationService.LocationStatus}");
                // An early return here still runs the finally block, which clears the crash flag.
                // It also means InternalStartGeoLocatorAsync is not called on this path.
                if (geolocationService.LocationStatus == PositionStatus.Ready)
                {
                    Logger.Log($"Supposedly the locator is enabled so we immediately left {nameof(InternalEnableLocationManagerAsync)}(), status = {geolocationService.LocationStatus}", LogLevel.Trace);
                    return;
                }

                // The flag stays true only if the process ended between setting it and the finally
                // block, which is how a crash during an earlier start is detected on the next
                // launch.
                if ((bool)_settingPersistence.GetSettingWithDefault("IsEnablingGeolocatorFlagSet", false))
                    Logger.Log("Previous attempts to start LanviTix using Windows Location Services caused a fatal error.", LogLevel.Critical);

                //set the flag in case a fatal error occurs we can warn them next time
                _settingPersistence.SetSetting("IsEnablingGeolocatorFlagSet", true);

                // With fixed location on, permission is never requested and geolocator events are
                // not subscribed from this path.
                if (ClientSettings.IsFixedLocationEnabled)
                    return;

                await geolocationService.RequestGeoAccessAsync();

                if (GeolocationAccessStatus == GeolocationAccessStatus.Allowed)
                {
                    Logger.Log($"==] About to reqest Position from Geolocator, current status {geolocationService.LocationStatus}", LogLevel.Trace);

                    IPoint? position = null;
                    var getGeopositionTask = geolocationService.GetGeopositionAsync();

                    //Give the async returaval of position a maximum of n seconds to complete, otherwise WinRT seems to cause the app to crash
                    bool allTasksCompleted = await AcmeThreads.WaitForTasks(new[] { getGeopositionTask }, TimeSpan.FromSeconds(5));
                    if (allTasksCompleted)
                    {
                        position = await getGeopositionTask;
                        if (position != null)
                        {
                            Logger.Log($"==] Position request returned from Geolocator with value lat:{position.Lat}, lon:{position.Lon}, current status {geolocationService.LocationStatus}", LogLevel.Trace);
                            // The result is wrapped in a new Point before handling.
                            await OnGeolocatorPositionChangedAsync(geolocationService, new Point(position));
                        }
                        else
                        {
                            Logger.Log($"==] Position request returned from Geolocator with a success but the position returned was a null value, current _geolocator status {geolocationService.LocationStatus}", LogLevel.Trace);
                        }
                    }
                    else
                    {
                        Logger.Log($"==] Position request from Geolocator timed out without giving us a position, current _geolocator status = {geolocationService.LocationStatus}", LogLevel.Trace);
                    }

                    // Subscriptions start only after access is Allowed. Denied access goes to
                    // StopGeoLocator, which does nothing.
                    await InternalStartGeoLocatorAsync();
                }
                else
                {
                    StopGeoLocator();
                }
            }
            catch (Exception x)
            {
                Exception except = new("Lanvitix.Windows.Common.LocationManager.InternalEnableLocationManagerAsync Failed", x);
                Logger.LogException(except);
                Windows.UI.Popups.MessageDialog msgdlg = CreateMessageDialog(x);
                _ = await _syncProvider.ShowModalAsync(msgdlg);
            }
            finally
            {
                _settingPersistence.SetSetting("IsEnablingGeolocatorFlagSet", false);
            }
        }

        /// <summary>
        /// build and return a MessageDialog
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        private MessageDialog CreateMessageDialog(Exception ex)
        {
            MessageDialog msgdlg;
            var networkMonitor = _networkMonitor;
            // Chooses the message from network availability only, so any exception shows the
            // network message while offline.
            if (!networkMonitor.IsInternetAccessAvailable)
            {
                msgdlg = new MessageDialog("Please check your network connection. Internet Access is not available.",
                 "Network Connection Exception");
            }
            else
            {
                msgdlg = new MessageDialog("Windows Location Services returned an error: " + ex.Message,
                 "Location Services Exception");
            }
			msgdlg.Commands.Add(new UICommand("OK", null));
			msgdlg.DefaultCommandIndex = 0;
            return msgdlg;
        }

        public void StopGeoLocator()
        {
        }

        public async Task UpdateLocationAsync()
        {
            Logger.Log("UpdateLocationAsync entered", LogLevel.Trace);
            try
            {
                if (ClientSettings.IsFixedLocationEnabled == true)
                {
                    // Fixed location comes first and only centres the map. It does not touch
                    // CurrentLocationPoint.
                    TectonicSettings.SetMapCenter(new Point(ClientSettings.FixedLocationPoint.Lat, ClientSettings.FixedLocationPoint.Lon));
                    return;
                }

                // While an external relay feed is connected, its position drives the
                // map center too - not just the current-location marker.
                if (IsExternalLocationActive && _externalLocationFeed.CurrentLocationPoint != null)
                {
                    var externalPoint = _externalLocationFeed.CurrentLocationPoint;
                    Logger.Log($"Using external location: lat:{externalPoint.Lat}, lon:{externalPoint.Lon}", LogLevel.Trace);
                    TectonicSettings.SetMapCenter(new Point(externalPoint.Lat, externalPoint.Lon));
                    return;
                }


                if (geolocationService.LocationStatus == PositionStatus.Ready)
                {
                    Logger.Log($"about to ask the _geolocator for our position", LogLevel.Trace);
                    var position = await geolocationService.GetGeopositionAsync();
                    Logger.Log($"_geolocator returned lat:{position.Lat}, lon:{position.Lon}, updating {"DeviceGeolocatorManager"} Location", LogLevel.Trace);
                    Point point;
                    // Updates accuracy and the marker before the map is centred.
                    PositionChanged(position);
                    point = new Point(position);
                    Logger.Log($"telling tectonic to center map on lat:{point.Lat}, lon:{point.Lon}", LogLevel.Trace);

                    //center the map for the first fix, without this first update there is no real button response right after startup
                    TectonicSettings.SetMapCenter(point);
                }
                else
                {
                    Logger.Log($"about to call TryToGetPositionAsync", LogLevel.Trace);
                    // Any status other than Ready goes through the access request and may show a
                    // dialog.
                    await TryToGetPositionAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Error in LocationManager.UpdateLocationAsync {ex.Message}", LogLevel.Trace);
                Logger.LogException(ex);
            }
        }

        private async Task TryToGetPositionAsync()
        {
            Logger.Log($"{nameof(TryToGetPositionAsync)} entered", LogLevel.Trace);

            try
            {
                await EnableLocationManagerAsync();

                // If the status is still not Ready, a dialog appears only when access was Denied.
                // Any other reason returns with no feedback.
                if (geolocationService.LocationStatus != PositionStatus.Ready)
                {
                    if (GeolocationAccessStatus == GeolocationAccessStatus.Denied)
                    {
                        var msgBox = new MessageDialog("Let LanviTix access your location and location history?" + System.Environment.NewLine + System.Environment.NewLine + "LanviTix needs permission to use signals like GPS or Wi-Fi, which can be used to determine your location. You can change this anytime in Settings", "Let LanviTix access Windows location services?");
                        msgBox.Commands.Add(new UICommand("No", null));
                        msgBox.Commands.Add(new UICommand("Yes", LaunchSettingsPrivacyLocation));
                        msgBox.CancelCommandIndex = 0;
                        msgBox.DefaultCommandIndex = 1;
                        _ = await _syncProvider.ShowModalAsync(msgBox);
                    }
                }
                else
                {
                    bool bskip = false;
                    try
                    {
                        if (GeolocationAccessStatus == GeolocationAccessStatus.Allowed)
                        {
                            var position = await geolocationService.GetGeopositionAsync();
                            PositionChanged(position);
                            TectonicSettings.SetMapCenter(new Point(position));
                        }
                        else
                        {
                            // DefaultGeoposition is the user-set default location in Windows.
                            // Accuracy value 4 marks this source and is separate from the 1 to 3
                            // levels set in PositionChanged.
                            var position = Windows.Devices.Geolocation.Geolocator.DefaultGeoposition;
                            if (position.HasValue)
                            {
                                ClientSettings.CurrentLocationAccuracy = 4;
                                Point point = new Point(position.Value.Latitude, position.Value.Longitude);
                                TectonicSettings.SetMapCenter(point);
                            }
                            else
                            {
                                bskip = true;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                        bskip = true;
                    }
                    // Shown both when there is no default position and when the position request
                    // throws.
                    if (bskip)
                    {
                        var msgBox = new MessageDialog("Windows Location services failed to respond. Please wait a moment and try again.", "Location Unavailable");
                        msgBox.Commands.Add(new UICommand("OK", null));
                        msgBox.DefaultCommandIndex = 0;
                        _ = await _syncProvider.ShowModalAsync(msgBox);
                    }
                }

            }
            catch (Exception x)
            {
                Logger.LogException(x);
                var msgdlg = CreateMessageDialog(x);
                _ = await _syncProvider.ShowModalAsync(msgdlg);
            }
        }


        /// <summary>
        /// async void because it is a UICommand handler. The catch has to keep exceptions here,
        /// since none reach a caller.
        /// </summary>
        private async void LaunchSettingsPrivacyLocation(IUICommand command)
        {
            try
            {
                var uriLocSettings = new Uri("ms-settings:privacy-location");
                _ = await Launcher.LaunchUriAsync(uriLocSettings);

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                var msgdlg = new MessageDialog("Location services access request was denied by Windows: reason " + ex.Message, "Location Services Unavailable");
                msgdlg.Commands.Add(new UICommand("Ok", null));
                msgdlg.CancelCommandIndex = 0;
                msgdlg.DefaultCommandIndex = 0;
                _ = await _syncProvider.ShowModalAsync(msgdlg);
            }
        }

        /// <summary>
        /// Handles the event raised when the Geolocator raises the PositionChanged event
        /// </summary>
        /// <param name="position"></param>
        private void PositionChanged(IPoint? position)
        {
            try
            {
                if (position!=null)
                {
                    // NaN coordinates leave both accuracy and position unchanged.
                    if (double.IsNaN(position.Lat) || double.IsNaN(position.Lon))
                        return;
                    // Above 500 gives 1, above 10 up to 500 gives 2, and 10 or less gives 3. For
                    // example, 35 gives 2. A NaN accuracy matches no case and leaves the old
                    // level.
                    switch(position.Accuracy)
                    {
                        case double x when x > 500:
                            ClientSettings.CurrentLocationAccuracy = 1;
                            break;
                        case double x when x > 10:
                            ClientSettings.CurrentLocationAccuracy = 2;
                            break;
                        case double x when x <= 10:
                            ClientSettings.CurrentLocationAccuracy = 3;
                            break;
                    }

                    // Accuracy is always updated, but the marker moves only when neither fixed
                    // location nor the external feed owns it.
                    if (!ClientSettings.IsFixedLocationEnabled && !IsExternalLocationActive)
                    {
                        TectonicSettings.CurrentLocationPoint = new Point(position);
                    }
                    Logger.Log($"GeoLocator_PositionChanged - Lat: {position.Lat}, Lon: {position.Lon}", LogLevel.Trace);
                }
            }
            catch (Exception ex)
            {
                Exception x = new("Lanvitix.Windows.Common.LocationManager.StartGeoLocatorAsync PositionChanged failed", ex);
                Logger.Log(x);
            }
        }

        private bool GetAccess()
        {
            Logger.Log("*** GetAccess()", LogLevel.Trace);
            // Blocks the thread for up to 1 s. Callers run this in a loop until it succeeds.
            var result = _mut.Wait(TimeSpan.FromSeconds(1));
            Logger.Log($"*** GetAccess() result was {result}", LogLevel.Trace);
            if (!result)
            {
                Logger.Log($"=] GetAccess sleeping for 10: In while loop, Geolocator status was initializing, status is now = {geolocationService.LocationStatus}", LogLevel.Trace);
                Thread.Sleep(10);
            }
            return result;
        }

        private void ReleaseAccess()
        {
            Logger.Log($"*** checking on semaphore usage", LogLevel.Trace);
            // Releases only when the count is 0. This guards against going over the maximum of 1,
            // but it cannot tell whose acquisition it is releasing.
            if (_mut.CurrentCount == 0)
            {
                try
                {
                    Logger.Log($"*** semaphore released", LogLevel.Trace);
                    _mut.Release();
                }
                catch (Exception ex) when (ex is ObjectDisposedException || ex is SemaphoreFullException)
                {
                    Logger.Log($"*** in theory in {nameof(ReleaseAccess)}() the semaphore needed to be released, but we got an error of {ex} when an attempt was made", LogLevel.Critical);
                }
            }
        }
    }
}
