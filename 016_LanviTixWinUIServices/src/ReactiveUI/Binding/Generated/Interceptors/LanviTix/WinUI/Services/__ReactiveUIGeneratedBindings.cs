/*
 * Replaces individual WhenAnyValue call sites with observable pipelines built for a fixed set of
 * properties. The properties belong to the geolocator service, the client settings, the
 * TectonicSettings object, the geolocator manager and the multi-pane coordinator. Each public
 * method carries an InterceptsLocation attribute that ties it to one call site, and it only
 * forwards the monitored object, plus any selector, to a private builder. Single-property builders
 * pass the property name, a getter, an expression factory and a PropertyObservable to
 * PluginObservationSource.Choose. Multi-property builders observe each property separately, follow
 * nested settings objects through a switch step, and join the branches with CombineLatestSignal.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using ReactiveUI.Binding.Reactive;
using ReactiveUI.Binding.Reactive.Observables;
using ReactiveUI.Primitives.Advanced;
using ReactiveUI.Primitives.Reactive.Advanced;

namespace ReactiveUI.Binding.Generated.Interceptors.LanviTix.WinUI.Services;

/// <summary>
/// Holds only static extension methods. Each public method's receiver type and parameter list
/// mirror the WhenAnyValue overload used at its call site, so the redirected call keeps the same
/// shape.
/// </summary>
[ExcludeFromCodeCoverage]
internal static class __ReactiveUIGeneratedBindings
{
    /// <summary>
    /// Intercepts one WhenAnyValue call on the geolocator service interface. The property1 lambda
    /// and the caller-info arguments are accepted so the signature matches the call, but the
    /// observed property, LocationStatus, is fixed by the builder below.
    /// </summary>
    [InterceptsLocation(version: 1, data: "0DZ3vPz/q1qIsdwqrwYgRwoPAABEZXZpY2VHZW9sb2NhdG9yTWFuYWdlci5jcw==")]
    internal static IObservable<global::Windows.Devices.Geolocation.PositionStatus> __Intercept_WhenAnyValue_7FFFD6D426BC59C3(
        this global::LanviTix.WinUI.Core.Interfaces.Services.IDeviceGeolocatorService objectToMonitor,
        Func<global::LanviTix.WinUI.Core.Interfaces.Services.IDeviceGeolocatorService, global::Windows.Devices.Geolocation.PositionStatus> property1,
        [CallerArgumentExpression("property1")] string property1Expression = "",
        [CallerFilePath] string callerFilePath = "",
        [CallerLineNumber] int callerLineNumber = 0)
        => __WhenAnyValue_7FFFD6D426BC59C3(objectToMonitor);

    /// <summary>
    /// Gives Choose the same property in three forms: the string "LocationStatus", a compiled
    /// getter and an expression factory. The PropertyObservable built last reads it again through a
    /// cast from the untyped object it receives.
    /// </summary>
    private static IObservable<global::Windows.Devices.Geolocation.PositionStatus> __WhenAnyValue_7FFFD6D426BC59C3(global::LanviTix.WinUI.Core.Interfaces.Services.IDeviceGeolocatorService obj)
        => PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.Services.IDeviceGeolocatorService, global::Windows.Devices.Geolocation.PositionStatus>(
            obj,
            "LocationStatus",
            ObservationOptions.None,
            false,
            static __o => __o.LocationStatus,
            static () => __e => __e.LocationStatus,
            new PropertyObservable<global::Windows.Devices.Geolocation.PositionStatus>(obj, "LocationStatus", static __o => ((global::LanviTix.WinUI.Core.Interfaces.Services.IDeviceGeolocatorService)__o).LocationStatus, true));

    /// <summary>
    /// Follows the same forwarding pattern for CurrentLocationPoint, and the stream carries the
    /// point interface exactly as the service exposes it.
    /// </summary>
    [InterceptsLocation(version: 1, data: "0DZ3vPz/q1qIsdwqrwYgR/wPAABEZXZpY2VHZW9sb2NhdG9yTWFuYWdlci5jcw==")]
    internal static IObservable<global::Acme.Core.IPoint> __Intercept_WhenAnyValue_7FFFD6D43A3DBF4A(
        this global::LanviTix.WinUI.Core.Interfaces.Services.IDeviceGeolocatorService objectToMonitor,
        Func<global::LanviTix.WinUI.Core.Interfaces.Services.IDeviceGeolocatorService, global::Acme.Core.IPoint> property1,
        [CallerArgumentExpression("property1")] string property1Expression = "",
        [CallerFilePath] string callerFilePath = "",
        [CallerLineNumber] int callerLineNumber = 0)
        => __WhenAnyValue_7FFFD6D43A3DBF4A(objectToMonitor);

    /// <summary>
    /// The name literal and the getter are passed to Choose and to PropertyObservable as separate
    /// arguments, so both must keep naming the same property if CurrentLocationPoint is ever
    /// renamed.
    /// </summary>
    private static IObservable<global::Acme.Core.IPoint> __WhenAnyValue_7FFFD6D43A3DBF4A(global::LanviTix.WinUI.Core.Interfaces.Services.IDeviceGeolocatorService obj)
        => PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.Services.IDeviceGeolocatorService, global::Acme.Core.IPoint>(
            obj,
            "CurrentLocationPoint",
            ObservationOptions.None,
            false,
            static __o => __o.CurrentLocationPoint,
            static () => __e => __e.CurrentLocationPoint,
            new PropertyObservable<global::Acme.Core.IPoint>(obj, "CurrentLocationPoint", static __o => ((global::LanviTix.WinUI.Core.Interfaces.Services.IDeviceGeolocatorService)__o).CurrentLocationPoint, true));

    /// <summary>
    /// Intercepts a call observing CurrentHeading, whose type is a nullable double, so null values
    /// of the property reach subscribers as null.
    /// </summary>
    [InterceptsLocation(version: 1, data: "0DZ3vPz/q1qIsdwqrwYgRzATAABEZXZpY2VHZW9sb2NhdG9yTWFuYWdlci5jcw==")]
    internal static IObservable<global::System.Nullable<double>> __Intercept_WhenAnyValue_7FFFD6D473763AF7(
        this global::LanviTix.WinUI.Core.Interfaces.Services.IDeviceGeolocatorService objectToMonitor,
        Func<global::LanviTix.WinUI.Core.Interfaces.Services.IDeviceGeolocatorService, global::System.Nullable<double>> property1,
        [CallerArgumentExpression("property1")] string property1Expression = "",
        [CallerFilePath] string callerFilePath = "",
        [CallerLineNumber] int callerLineNumber = 0)
        => __WhenAnyValue_7FFFD6D473763AF7(objectToMonitor);

    /// <summary>
    /// Observes CurrentHeading directly on the service. A null heading is an ordinary value of this
    /// stream and does not trigger any switch or fallback.
    /// </summary>
    private static IObservable<global::System.Nullable<double>> __WhenAnyValue_7FFFD6D473763AF7(global::LanviTix.WinUI.Core.Interfaces.Services.IDeviceGeolocatorService obj)
        => PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.Services.IDeviceGeolocatorService, global::System.Nullable<double>>(
            obj,
            "CurrentHeading",
            ObservationOptions.None,
            false,
            static __o => __o.CurrentHeading,
            static () => __e => __e.CurrentHeading,
            new PropertyObservable<global::System.Nullable<double>>(obj, "CurrentHeading", static __o => ((global::LanviTix.WinUI.Core.Interfaces.Services.IDeviceGeolocatorService)__o).CurrentHeading, true));

    /// <summary>
    /// Intercepts a call whose receiver is a client settings object itself and observes
    /// IsAggressivePositionFollowOn on it directly. The manager-level method further down reaches
    /// the same flag through the manager's ClientSettings instead.
    /// </summary>
    [InterceptsLocation(version: 1, data: "0DZ3vPz/q1qIsdwqrwYgR5gUAABEZXZpY2VHZW9sb2NhdG9yTWFuYWdlci5jcw==")]
    internal static IObservable<bool> __Intercept_WhenAnyValue_7FFFF28A63AE1CC6(
        this global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings objectToMonitor,
        Func<global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings, bool> property1,
        [CallerArgumentExpression("property1")] string property1Expression = "",
        [CallerFilePath] string callerFilePath = "",
        [CallerLineNumber] int callerLineNumber = 0)
        => __WhenAnyValue_7FFFF28A63AE1CC6(objectToMonitor);

    /// <summary>
    /// Builds the single-flag observable on the settings object that was passed in, with no null
    /// check or switch step in between.
    /// </summary>
    private static IObservable<bool> __WhenAnyValue_7FFFF28A63AE1CC6(global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings obj)
        => PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings, bool>(
            obj,
            "IsAggressivePositionFollowOn",
            ObservationOptions.None,
            false,
            static __o => __o.IsAggressivePositionFollowOn,
            static () => __e => __e.IsAggressivePositionFollowOn,
            new PropertyObservable<bool>(obj, "IsAggressivePositionFollowOn", static __o => ((global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings)__o).IsAggressivePositionFollowOn, true));

    /// <summary>
    /// Intercepts a two-property call on the geolocator manager whose lambdas reach through
    /// ClientSettings and TectonicSettings. The caller's selector is the only lambda carried into
    /// the pipeline.
    /// </summary>
    [InterceptsLocation(version: 1, data: "0DZ3vPz/q1qIsdwqrwYgR6oWAABEZXZpY2VHZW9sb2NhdG9yTWFuYWdlci5jcw==")]
    internal static IObservable<bool> __Intercept_WhenAnyValue_0000277484F2E159(
        this global::LanviTix.WinUI.Services.DeviceGeolocatorManager objectToMonitor,
        Func<global::LanviTix.WinUI.Services.DeviceGeolocatorManager, bool> property1,
        Func<global::LanviTix.WinUI.Services.DeviceGeolocatorManager, bool> property2,
        Func<bool, bool, bool> selector,
        [CallerArgumentExpression("property1")] string property1Expression = "",
        [CallerArgumentExpression("property2")] string property2Expression = "",
        [CallerFilePath] string callerFilePath = "",
        [CallerLineNumber] int callerLineNumber = 0)
        => __WhenAnyValue_0000277484F2E159(objectToMonitor, selector);

    /// <summary>
    /// Builds one chain per nested flag and then combines the two. Example: if the selector were
    /// logical AND and the flags were true and false, the first combined value is false; when the
    /// second flag turns true, the selector runs again and yields true.
    /// </summary>
    private static IObservable<bool> __WhenAnyValue_0000277484F2E159(global::LanviTix.WinUI.Services.DeviceGeolocatorManager obj, Func<bool, bool, bool> selector)
    {
        // Watches the ClientSettings reference on the manager, so replacing the whole settings
        // object is seen and not only changes to its flags.
        var __propObs0_raw = new PropertyObservable<global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings>(
            obj,
            "ClientSettings",
            static __o => ((global::LanviTix.WinUI.Services.DeviceGeolocatorManager)__o).ClientSettings,
            false);
        // Hands the raw ClientSettings observable to ChooseDistinct together with the same name,
        // getter and expression factory. Its result is what drives the switch step below.
        var __propObs0 = PluginObservationSource.ChooseDistinct<global::LanviTix.WinUI.Services.DeviceGeolocatorManager, global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings>(
            obj,
            "ClientSettings",
            ObservationOptions.None,
            false,
            static __o => __o.ClientSettings,
            static () => __e => __e.ClientSettings,
            __propObs0_raw);
        // Maps each emitted ClientSettings object to an observable of its
        // IsAggressivePositionFollowOn flag. As a switch step, a newer settings object takes over
        // from the previous one.
        var __signal1 = new SwitchMapSignal<global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings, bool>(
            __propObs0,
            static __propObs0_p1 => {
                // A null ClientSettings maps to the shared empty signal, which yields no flag
                // values, so no property is read through a null reference.
                if (__propObs0_p1 == null)
                {
                    IObservable<bool> __fallback = ImmutableEmptySignal<bool>.Instance;
                    return __fallback;
                }
                // Targets the current settings instance rather than the manager, so the flag is
                // observed on whichever object ClientSettings holds at that moment.
                return PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings, bool>(
                    __propObs0_p1,
                    "IsAggressivePositionFollowOn",
                    ObservationOptions.None,
                    false,
                    static __o => __o.IsAggressivePositionFollowOn,
                    static () => __e => __e.IsAggressivePositionFollowOn,
                    new PropertyObservable<bool>(__propObs0_p1, "IsAggressivePositionFollowOn", static __o => ((global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings)__o).IsAggressivePositionFollowOn, false));
            });
        // Wraps the switched flag stream with the default bool comparer, which UniqueSignal uses
        // to judge whether a value equals the one before it.
        var __signal1Unique = new UniqueSignal<bool>(__signal1, EqualityComparer<bool>.Default);
        // Starts the second chain, which mirrors the first one for the TectonicSettings reference
        // and its IsMapFollowLocationEnabled flag.
        var __propObs1_raw = new PropertyObservable<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings>(
            obj,
            "TectonicSettings",
            static __o => ((global::LanviTix.WinUI.Services.DeviceGeolocatorManager)__o).TectonicSettings,
            false);
        var __propObs1 = PluginObservationSource.ChooseDistinct<global::LanviTix.WinUI.Services.DeviceGeolocatorManager, global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings>(
            obj,
            "TectonicSettings",
            ObservationOptions.None,
            false,
            static __o => __o.TectonicSettings,
            static () => __e => __e.TectonicSettings,
            __propObs1_raw);
        // Switches to the flag of each newly emitted TectonicSettings instance and stops following
        // any instance it replaced.
        var __signal2 = new SwitchMapSignal<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, bool>(
            __propObs1,
            static __propObs1_p1 => {
                // Treats a null TectonicSettings the same way as a null ClientSettings: its branch
                // receives the empty signal and produces nothing.
                if (__propObs1_p1 == null)
                {
                    IObservable<bool> __fallback = ImmutableEmptySignal<bool>.Instance;
                    return __fallback;
                }
                return PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, bool>(
                    __propObs1_p1,
                    "IsMapFollowLocationEnabled",
                    ObservationOptions.None,
                    false,
                    static __o => __o.IsMapFollowLocationEnabled,
                    static () => __e => __e.IsMapFollowLocationEnabled,
                    new PropertyObservable<bool>(__propObs1_p1, "IsMapFollowLocationEnabled", static __o => ((global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)__o).IsMapFollowLocationEnabled, false));
            });
        var __signal2Unique = new UniqueSignal<bool>(__signal2, EqualityComparer<bool>.Default);
        // Under combine-latest, the selector first runs once both branches have produced a value,
        // and then again on each later value from either branch. A branch whose settings object is
        // null contributes no new value.
        return new CombineLatestSignal<bool, bool, bool>(
            __signal1Unique,
            __signal2Unique,
            selector);
    }

    /// <summary>
    /// Intercepts a two-property call on the multi-pane coordinator service that has no selector.
    /// The result therefore pairs both flags in a PropertyValues value.
    /// </summary>
    [InterceptsLocation(version: 1, data: "jIMLtwkNwKcsemFtCxk/L3QDAABNdWx0aVBhbmVDb29yZGluYXRvclNlcnZpY2UuY3M=")]
    internal static IObservable<ReactiveUI.Binding.Reactive.PropertyValues<bool, bool>> __Intercept_WhenAnyValue_00000C77C803A2C9(
        this global::LanviTix.WinUI.Services.Classes.MultiPaneCoordinatorService objectToMonitor,
        Func<global::LanviTix.WinUI.Services.Classes.MultiPaneCoordinatorService, bool> property1,
        Func<global::LanviTix.WinUI.Services.Classes.MultiPaneCoordinatorService, bool> property2,
        [CallerArgumentExpression("property1")] string property1Expression = "",
        [CallerArgumentExpression("property2")] string property2Expression = "",
        [CallerFilePath] string callerFilePath = "",
        [CallerLineNumber] int callerLineNumber = 0)
        => __WhenAnyValue_00000C77C803A2C9(objectToMonitor);

    /// <summary>
    /// Reads both properties directly on the service, so no switch step or null fallback is needed.
    /// ManualProperties is passed for each property, where the other builders pass None.
    /// </summary>
    private static IObservable<ReactiveUI.Binding.Reactive.PropertyValues<bool, bool>> __WhenAnyValue_00000C77C803A2C9(global::LanviTix.WinUI.Services.Classes.MultiPaneCoordinatorService obj)
    {
        // Creates the raw IsMultiActive observable that ChooseDistinct receives as its last
        // argument.
        var __propObs0_raw = new PropertyObservable<bool>(
            obj,
            "IsMultiActive",
            static __o => ((global::LanviTix.WinUI.Services.Classes.MultiPaneCoordinatorService)__o).IsMultiActive,
            true);
        var __propObs0 = PluginObservationSource.ChooseDistinct<global::LanviTix.WinUI.Services.Classes.MultiPaneCoordinatorService, bool>(
            obj,
            "IsMultiActive",
            ObservationOptions.ManualProperties,
            false,
            static __o => __o.IsMultiActive,
            static () => __e => __e.IsMultiActive,
            __propObs0_raw);
        // Builds the IsSyncActive branch in the same way as the IsMultiActive one, with the same
        // ManualProperties option.
        var __propObs1_raw = new PropertyObservable<bool>(
            obj,
            "IsSyncActive",
            static __o => ((global::LanviTix.WinUI.Services.Classes.MultiPaneCoordinatorService)__o).IsSyncActive,
            true);
        var __propObs1 = PluginObservationSource.ChooseDistinct<global::LanviTix.WinUI.Services.Classes.MultiPaneCoordinatorService, bool>(
            obj,
            "IsSyncActive",
            ObservationOptions.ManualProperties,
            false,
            static __o => __o.IsSyncActive,
            static () => __e => __e.IsSyncActive,
            __propObs1_raw);
        // Pairs the latest IsMultiActive and IsSyncActive values. Example: with true and false the
        // first value is PropertyValues(true, false); if IsSyncActive then changes to true, the
        // next value is PropertyValues(true, true).
        return new CombineLatestSignal<bool, bool, ReactiveUI.Binding.Reactive.PropertyValues<bool, bool>>(
            __propObs0,
            __propObs1,
            static (__p1, __p2) => new ReactiveUI.Binding.Reactive.PropertyValues<bool, bool>(__p1, __p2));
    }

    /// <summary>
    /// Intercepts a single-property call on the TectonicSettings interface that observes
    /// AnimationScrubberPosition as a double.
    /// </summary>
    [InterceptsLocation(version: 1, data: "jIMLtwkNwKcsemFtCxk/Ly0GAABNdWx0aVBhbmVDb29yZGluYXRvclNlcnZpY2UuY3M=")]
    internal static IObservable<double> __Intercept_WhenAnyValue_7FFFC735FAB0C473(
        this global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings objectToMonitor,
        Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, double> property1,
        [CallerArgumentExpression("property1")] string property1Expression = "",
        [CallerFilePath] string callerFilePath = "",
        [CallerLineNumber] int callerLineNumber = 0)
        => __WhenAnyValue_7FFFC735FAB0C473(objectToMonitor);

    /// <summary>
    /// Forwards straight to Choose on the given TectonicSettings object, with the
    /// PropertyObservable reading AnimationScrubberPosition through a cast.
    /// </summary>
    private static IObservable<double> __WhenAnyValue_7FFFC735FAB0C473(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings obj)
        => PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, double>(
            obj,
            "AnimationScrubberPosition",
            ObservationOptions.None,
            false,
            static __o => __o.AnimationScrubberPosition,
            static () => __e => __e.AnimationScrubberPosition,
            new PropertyObservable<double>(obj, "AnimationScrubberPosition", static __o => ((global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)__o).AnimationScrubberPosition, true));
}
