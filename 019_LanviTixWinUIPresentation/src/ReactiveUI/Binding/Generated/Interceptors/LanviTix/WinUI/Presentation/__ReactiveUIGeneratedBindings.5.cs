/*
 * Turns single WhenAnyValue calls on view models and settings services into observables of one
 * fixed property each. Each `__Intercept_` extension method has an InterceptsLocation attribute
 * that routes one specific call site to it. It ignores the selector lambda and the caller-info
 * arguments and passes only the monitored object on to a private helper. Each helper gives
 * PluginObservationSource.Choose the sender, the property name, an index, a typed getter, a
 * factory for an equivalent expression tree and a prebuilt PropertyObservable for the same
 * property, then returns the observable Choose yields. The methods share no state, and every
 * delegate is a static lambda, so the sender always arrives as an argument.
 */
namespace ReactiveUI.Binding.Generated.Interceptors.LanviTix.WinUI.Presentation;
#nullable enable

#pragma warning disable

[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
internal static partial class __ReactiveUIGeneratedBindings
{
    #pragma warning disable CS0618

    /// <summary>
    /// Builds the observable for IsShareAnimationNotExecuting on a ShareOptionsDefaultPageVM. The
    /// property name is written three times in this method: twice as a string literal, and again in
    /// the getters and the expression. A rename must update all of them together, because the
    /// string literals are not checked against the property.
    /// </summary>
    private static global::System.IObservable<bool> __WhenAnyValue_00002539FC806AC0(global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.ShareOptionsPages.ShareOptionsDefaultPageVM obj)
    {
        // The sender, the property name and the getter here describe the same property as the
        // PropertyObservable passed as `observable`. Choose receives both forms and decides which
        // observable to return, and the caller sees only that result. beforeChange is false in
        // every call in this class.
        return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.ShareOptionsPages.ShareOptionsDefaultPageVM, bool>(
            sender: obj,
            propertyName: @"IsShareAnimationNotExecuting",
            propertyIndex: (global::System.Int32)10,
            beforeChange: false,
            getter: static __o =>
            {
                // The typed getter reads the property straight from the strongly typed sender. It
                // is a static lambda, so it captures nothing and cannot reach `obj`; Choose must
                // supply the instance.
                return __o.IsShareAnimationNotExecuting;
            },
            expressionGenerator: static () =>
            {
                // The outer lambda only hands back an expression-tree lambda `__e =>
                // __e.IsShareAnimationNotExecuting`. The tree is built only when the factory is
                // invoked, so a path that never asks for the expression pays nothing for it.
                return static __e => __e.IsShareAnimationNotExecuting;
            },
            observable: new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(
                sender: obj,
                propertyName: @"IsShareAnimationNotExecuting",
                getter: static __o =>
                {
                    // PropertyObservable is generic only in the value type, so this getter's
                    // parameter is not the view-model type. The cast restores that type before the
                    // property is read, and an object of any other type passed as sender would
                    // throw InvalidCastException here.
                    return ((global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.ShareOptionsPages.ShareOptionsDefaultPageVM)__o).IsShareAnimationNotExecuting;
                },
                fallbackToRuntimeLookup: true
            )
        );
    }
    /// <summary>
    /// The attribute binds this method to exactly one WhenAnyValue call site, identified by the
    /// encoded string, so the parameter list mirrors the intercepted extension call. The
    /// `property1` selector and the three caller-info parameters exist only to match that
    /// signature. None of them is read, so the observed property is fixed to FlightId whatever
    /// lambda the caller wrote.
    /// </summary>
    [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, @"16lqoRiDJYjj+o5IBmM+UbkEAABGbGlnaHRQbGFuVk0uY3M=")]
    internal static global::System.IObservable<string> __Intercept_WhenAnyValue_7FFFF1059FFE5783(this global::LanviTix.WinUI.Presentation.ViewModels.Controls.FlightPlan.FlightPlanVM objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.Controls.FlightPlan.FlightPlanVM, global::System.String> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")]string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath]string callerFilePath = "",  [global::System.Runtime.CompilerServices.CallerLineNumber]int callerLineNumber = 0)
    {
        // Only the monitored object is passed on, so what the call site selects has no effect on
        // which property is watched.
        return __WhenAnyValue_7FFFF1059FFE5783(
        	objectToMonitor: objectToMonitor
        );
    }

    private static global::System.IObservable<string> __WhenAnyValue_7FFFF1059FFE5783(global::LanviTix.WinUI.Presentation.ViewModels.Controls.FlightPlan.FlightPlanVM obj)
    {
        // Observes FlightId on a FlightPlanVM with the value type string. Under the file's
        // nullable context, the getters promise a non-null string to subscribers.
        return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Presentation.ViewModels.Controls.FlightPlan.FlightPlanVM, string>(
            sender: obj,
            propertyName: @"FlightId",
            propertyIndex: (global::System.Int32)10,
            beforeChange: false,
            getter: static __o =>
            {
                return __o.FlightId;
            },
            expressionGenerator: static () =>
            {
                return static __e => __e.FlightId;
            },
            observable: new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<string>(
                sender: obj,
                propertyName: @"FlightId",
                getter: static __o =>
                {
                    return ((global::LanviTix.WinUI.Presentation.ViewModels.Controls.FlightPlan.FlightPlanVM)__o).FlightId;
                },
                fallbackToRuntimeLookup: true
            )
        );
    }
    /// <summary>
    /// Intercepts a call that watches HistoricalRadarUtcUnixTimeSeconds on an ITectonicSettings and
    /// produces its values as long.
    /// </summary>
    [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, @"5y/bpY8CD7yW3JCFGF0phu4DAABIaXN0b3JpY2FsUmFkYXJWTS5jcw==")]
    internal static global::System.IObservable<long> __Intercept_WhenAnyValue_7FFFC735BF6DA584(this global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings objectToMonitor, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, global::System.Int64> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")]string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath]string callerFilePath = "",  [global::System.Runtime.CompilerServices.CallerLineNumber]int callerLineNumber = 0)
    {
        return __WhenAnyValue_7FFFC735BF6DA584(
        	objectToMonitor: objectToMonitor
        );
    }

    private static global::System.IObservable<long> __WhenAnyValue_7FFFC735BF6DA584(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings obj)
    {
        // Here the sender type is an interface, and the index passed is 5. The index is 5 for
        // every interface-typed sender in this class (ITectonicSettings, IScenesService) and 10
        // for every view-model class. Keep the value that the matching senders already use.
        return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, long>(
            sender: obj,
            propertyName: @"HistoricalRadarUtcUnixTimeSeconds",
            propertyIndex: (global::System.Int32)5,
            beforeChange: false,
            getter: static __o =>
            {
                // The property is read through ISceneTectonicSettings rather than
                // ITectonicSettings, the sender's declared type. The cast chooses the interface
                // whose member supplies the value.
                return ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)__o).HistoricalRadarUtcUnixTimeSeconds;
            },
            expressionGenerator: static () =>
            {
                // The expression tree uses the plain member access on ITectonicSettings, without
                // the cast the getters carry, so the tree and the getter describe the property in
                // different forms.
                return static __e => __e.HistoricalRadarUtcUnixTimeSeconds;
            },
            observable: new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<long>(
                sender: obj,
                propertyName: @"HistoricalRadarUtcUnixTimeSeconds",
                getter: static __o =>
                {
                    // Two casts are applied in order: first to ITectonicSettings to recover the
                    // sender type from the untyped parameter, then to ISceneTectonicSettings to
                    // read the property. The result is the same value the typed getter above
                    // returns.
                    return ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)__o).HistoricalRadarUtcUnixTimeSeconds;
                },
                fallbackToRuntimeLookup: true
            )
        );
    }
    /// <summary>
    /// Intercepts a call that watches TimeSliderValue on a HistoricalRadarVM. Like the other
    /// interceptors, it drops the selector and the caller-info arguments.
    /// </summary>
    [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, @"5y/bpY8CD7yW3JCFGF0phkMGAABIaXN0b3JpY2FsUmFkYXJWTS5jcw==")]
    internal static global::System.IObservable<double> __Intercept_WhenAnyValue_7FFFEE4F11285763(this global::LanviTix.WinUI.Presentation.ViewModels.Controls.HistoricalRadarVM objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.Controls.HistoricalRadarVM, global::System.Double> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")]string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath]string callerFilePath = "",  [global::System.Runtime.CompilerServices.CallerLineNumber]int callerLineNumber = 0)
    {
        return __WhenAnyValue_7FFFEE4F11285763(
        	objectToMonitor: objectToMonitor
        );
    }

    private static global::System.IObservable<double> __WhenAnyValue_7FFFEE4F11285763(global::LanviTix.WinUI.Presentation.ViewModels.Controls.HistoricalRadarVM obj)
    {
        // Emits the slider position as double, so subscribers receive the raw value without any
        // rounding or clamping here.
        return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Presentation.ViewModels.Controls.HistoricalRadarVM, double>(
            sender: obj,
            propertyName: @"TimeSliderValue",
            propertyIndex: (global::System.Int32)10,
            beforeChange: false,
            getter: static __o =>
            {
                return __o.TimeSliderValue;
            },
            expressionGenerator: static () =>
            {
                return static __e => __e.TimeSliderValue;
            },
            observable: new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<double>(
                sender: obj,
                propertyName: @"TimeSliderValue",
                getter: static __o =>
                {
                    return ((global::LanviTix.WinUI.Presentation.ViewModels.Controls.HistoricalRadarVM)__o).TimeSliderValue;
                },
                fallbackToRuntimeLookup: true
            )
        );
    }
    /// <summary>
    /// Intercepts a call on HistoricalRadarVM that watches ChosenCalendarDate. Its return type is
    /// IObservable of DateTimeOffset, which keeps the offset together with the instant.
    /// </summary>
    [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, @"5y/bpY8CD7yW3JCFGF0phg4HAABIaXN0b3JpY2FsUmFkYXJWTS5jcw==")]
    internal static global::System.IObservable<global::System.DateTimeOffset> __Intercept_WhenAnyValue_7FFFEE4EED5E060A(this global::LanviTix.WinUI.Presentation.ViewModels.Controls.HistoricalRadarVM objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.Controls.HistoricalRadarVM, global::System.DateTimeOffset> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")]string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath]string callerFilePath = "",  [global::System.Runtime.CompilerServices.CallerLineNumber]int callerLineNumber = 0)
    {
        return __WhenAnyValue_7FFFEE4EED5E060A(
        	objectToMonitor: objectToMonitor
        );
    }

    private static global::System.IObservable<global::System.DateTimeOffset> __WhenAnyValue_7FFFEE4EED5E060A(global::LanviTix.WinUI.Presentation.ViewModels.Controls.HistoricalRadarVM obj)
    {
        // DateTimeOffset is a struct, so each getter returns a copy of the current value rather
        // than a shared reference.
        return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Presentation.ViewModels.Controls.HistoricalRadarVM, global::System.DateTimeOffset>(
            sender: obj,
            propertyName: @"ChosenCalendarDate",
            propertyIndex: (global::System.Int32)10,
            beforeChange: false,
            getter: static __o =>
            {
                return __o.ChosenCalendarDate;
            },
            expressionGenerator: static () =>
            {
                return static __e => __e.ChosenCalendarDate;
            },
            observable: new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::System.DateTimeOffset>(
                sender: obj,
                propertyName: @"ChosenCalendarDate",
                getter: static __o =>
                {
                    return ((global::LanviTix.WinUI.Presentation.ViewModels.Controls.HistoricalRadarVM)__o).ChosenCalendarDate;
                },
                fallbackToRuntimeLookup: true
            )
        );
    }
    /// <summary>
    /// Intercepts a call that watches MapToolsMode on an ITectonicSettings. The value type is the
    /// MapToolsModeEnum enumeration.
    /// </summary>
    [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, @"PNlkSfR+TfNhW2uLakfqwHkHAABNYXBUb29sc1ZNLmNz")]
    internal static global::System.IObservable<global::LanviTix.WinUI.Core.MapToolsModeEnum> __Intercept_WhenAnyValue_7FFFC7359FBBBA18(this global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings objectToMonitor, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, global::LanviTix.WinUI.Core.MapToolsModeEnum> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")]string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath]string callerFilePath = "",  [global::System.Runtime.CompilerServices.CallerLineNumber]int callerLineNumber = 0)
    {
        return __WhenAnyValue_7FFFC7359FBBBA18(
        	objectToMonitor: objectToMonitor
        );
    }

    private static global::System.IObservable<global::LanviTix.WinUI.Core.MapToolsModeEnum> __WhenAnyValue_7FFFC7359FBBBA18(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings obj)
    {
        // Uses the same sender type and index 5 as the HistoricalRadarUtcUnixTimeSeconds helper.
        // Here, though, the property is read directly on ITectonicSettings, without any cast to
        // another interface.
        return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, global::LanviTix.WinUI.Core.MapToolsModeEnum>(
            sender: obj,
            propertyName: @"MapToolsMode",
            propertyIndex: (global::System.Int32)5,
            beforeChange: false,
            getter: static __o =>
            {
                return __o.MapToolsMode;
            },
            expressionGenerator: static () =>
            {
                return static __e => __e.MapToolsMode;
            },
            observable: new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::LanviTix.WinUI.Core.MapToolsModeEnum>(
                sender: obj,
                propertyName: @"MapToolsMode",
                getter: static __o =>
                {
                    // Only one cast is needed here because MapToolsMode is read on
                    // ITectonicSettings itself, which the untyped getter parameter must be
                    // converted back to.
                    return ((global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)__o).MapToolsMode;
                },
                fallbackToRuntimeLookup: true
            )
        );
    }
    /// <summary>
    /// Two call sites on PresetsViewModel each have their own interceptor, and the attribute string
    /// tells them apart. This one forwards to the helper that watches IsShowingPreset.
    /// </summary>
    [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, @"PamNNgu1kFGfYqQ+m4i8s9AFAABQcmVzZXRzVmlld01vZGVsLmNz")]
    internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_000016216615F809(this global::LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar.PresetsViewModel objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar.PresetsViewModel, global::System.Boolean> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")]string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath]string callerFilePath = "",  [global::System.Runtime.CompilerServices.CallerLineNumber]int callerLineNumber = 0)
    {
        return __WhenAnyValue_000016216615F809(
        	objectToMonitor: objectToMonitor
        );
    }
    /// <summary>
    /// The second PresetsViewModel interceptor has the same signature as the one above, but it
    /// routes to the IsSearchVisible helper. Which property a call site watches depends only on
    /// which attribute string names it.
    /// </summary>
    [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, @"PamNNgu1kFGfYqQ+m4i8s0sIAABQcmVzZXRzVmlld01vZGVsLmNz")]
    internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_000016214878AA1F(this global::LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar.PresetsViewModel objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar.PresetsViewModel, global::System.Boolean> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")]string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath]string callerFilePath = "",  [global::System.Runtime.CompilerServices.CallerLineNumber]int callerLineNumber = 0)
    {
        return __WhenAnyValue_000016214878AA1F(
        	objectToMonitor: objectToMonitor
        );
    }

    /// <summary>
    /// Observes IsShowingPreset as bool. It is paired with the interceptor above through its
    /// hexadecimal name suffix, which must match at both ends.
    /// </summary>
    private static global::System.IObservable<bool> __WhenAnyValue_000016216615F809(global::LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar.PresetsViewModel obj)
    {
        return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar.PresetsViewModel, bool>(
            sender: obj,
            propertyName: @"IsShowingPreset",
            propertyIndex: (global::System.Int32)10,
            beforeChange: false,
            getter: static __o =>
            {
                return __o.IsShowingPreset;
            },
            expressionGenerator: static () =>
            {
                return static __e => __e.IsShowingPreset;
            },
            observable: new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(
                sender: obj,
                propertyName: @"IsShowingPreset",
                getter: static __o =>
                {
                    return ((global::LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar.PresetsViewModel)__o).IsShowingPreset;
                },
                fallbackToRuntimeLookup: true
            )
        );
    }

    /// <summary>
    /// Observes IsSearchVisible as bool. Its structure is the same as the IsShowingPreset helper,
    /// except for the property name and the getters.
    /// </summary>
    private static global::System.IObservable<bool> __WhenAnyValue_000016214878AA1F(global::LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar.PresetsViewModel obj)
    {
        return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar.PresetsViewModel, bool>(
            sender: obj,
            propertyName: @"IsSearchVisible",
            propertyIndex: (global::System.Int32)10,
            beforeChange: false,
            getter: static __o =>
            {
                return __o.IsSearchVisible;
            },
            expressionGenerator: static () =>
            {
                return static __e => __e.IsSearchVisible;
            },
            observable: new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(
                sender: obj,
                propertyName: @"IsSearchVisible",
                getter: static __o =>
                {
                    return ((global::LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar.PresetsViewModel)__o).IsSearchVisible;
                },
                fallbackToRuntimeLookup: true
            )
        );
    }
    /// <summary>
    /// Two call sites that watch SelectedPreset on an IScenesService are routed here and to the
    /// next method. Each keeps its own helper, even though both observe the same property.
    /// </summary>
    [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, @"PamNNgu1kFGfYqQ+m4i8syYJAABQcmVzZXRzVmlld01vZGVsLmNz")]
    internal static global::System.IObservable<global::LanviTix.WinUI.Core.Interfaces.ISceneSettings> __Intercept_WhenAnyValue_7FFFD23278A40603(this global::LanviTix.WinUI.Common.Settings.IScenesService objectToMonitor, global::System.Func<global::LanviTix.WinUI.Common.Settings.IScenesService, global::LanviTix.WinUI.Core.Interfaces.ISceneSettings> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")]string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath]string callerFilePath = "",  [global::System.Runtime.CompilerServices.CallerLineNumber]int callerLineNumber = 0)
    {
        return __WhenAnyValue_7FFFD23278A40603(
        	objectToMonitor: objectToMonitor
        );
    }
    /// <summary>
    /// This is the second SelectedPreset interceptor, which differs from the previous one only in
    /// its attribute string and its helper suffix.
    /// </summary>
    [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, @"PamNNgu1kFGfYqQ+m4i8s78PAABQcmVzZXRzVmlld01vZGVsLmNz")]
    internal static global::System.IObservable<global::LanviTix.WinUI.Core.Interfaces.ISceneSettings> __Intercept_WhenAnyValue_7FFFD2324870540F(this global::LanviTix.WinUI.Common.Settings.IScenesService objectToMonitor, global::System.Func<global::LanviTix.WinUI.Common.Settings.IScenesService, global::LanviTix.WinUI.Core.Interfaces.ISceneSettings> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")]string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath]string callerFilePath = "",  [global::System.Runtime.CompilerServices.CallerLineNumber]int callerLineNumber = 0)
    {
        return __WhenAnyValue_7FFFD2324870540F(
        	objectToMonitor: objectToMonitor
        );
    }

    /// <summary>
    /// Emits the selected preset as ISceneSettings, so subscribers receive the reference exposed by
    /// the service, not a copy.
    /// </summary>
    private static global::System.IObservable<global::LanviTix.WinUI.Core.Interfaces.ISceneSettings> __WhenAnyValue_7FFFD23278A40603(global::LanviTix.WinUI.Common.Settings.IScenesService obj)
    {
        return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Common.Settings.IScenesService, global::LanviTix.WinUI.Core.Interfaces.ISceneSettings>(
            sender: obj,
            propertyName: @"SelectedPreset",
            propertyIndex: (global::System.Int32)5,
            beforeChange: false,
            getter: static __o =>
            {
                return __o.SelectedPreset;
            },
            expressionGenerator: static () =>
            {
                return static __e => __e.SelectedPreset;
            },
            observable: new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::LanviTix.WinUI.Core.Interfaces.ISceneSettings>(
                sender: obj,
                propertyName: @"SelectedPreset",
                getter: static __o =>
                {
                    // The cast back to IScenesService is the only link between this untyped getter
                    // and the sender passed alongside it. A sender of any other type would fail
                    // here when the getter runs.
                    return ((global::LanviTix.WinUI.Common.Settings.IScenesService)__o).SelectedPreset;
                },
                fallbackToRuntimeLookup: true
            )
        );
    }

    /// <summary>
    /// Its body is identical to the helper above, and each intercepted call site gets its own
    /// Choose call and its own PropertyObservable, so two subscriptions are formed. A change to how
    /// SelectedPreset is observed must be made in both helpers.
    /// </summary>
    private static global::System.IObservable<global::LanviTix.WinUI.Core.Interfaces.ISceneSettings> __WhenAnyValue_7FFFD2324870540F(global::LanviTix.WinUI.Common.Settings.IScenesService obj)
    {
        return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Common.Settings.IScenesService, global::LanviTix.WinUI.Core.Interfaces.ISceneSettings>(
            sender: obj,
            propertyName: @"SelectedPreset",
            propertyIndex: (global::System.Int32)5,
            beforeChange: false,
            getter: static __o =>
            {
                return __o.SelectedPreset;
            },
            expressionGenerator: static () =>
            {
                return static __e => __e.SelectedPreset;
            },
            observable: new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::LanviTix.WinUI.Core.Interfaces.ISceneSettings>(
                sender: obj,
                propertyName: @"SelectedPreset",
                getter: static __o =>
                {
                    return ((global::LanviTix.WinUI.Common.Settings.IScenesService)__o).SelectedPreset;
                },
                fallbackToRuntimeLookup: true
            )
        );
    }
    /// <summary>
    /// Intercepts a call on DualPaneVM that watches DualPaneState. Its value type is the
    /// DualPaneState type from the Core namespace, which shares the property's name.
    /// </summary>
    [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, @"IKov3ROgoVBXh8yO7f11rjUGAABEdWFsUGFuZVZNLmNz")]
    internal static global::System.IObservable<global::LanviTix.WinUI.Core.DualPaneState> __Intercept_WhenAnyValue_000035BB195CB7EF(this global::LanviTix.WinUI.Presentation.ViewModels.DualPaneVM objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.DualPaneVM, global::LanviTix.WinUI.Core.DualPaneState> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")]string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath]string callerFilePath = "",  [global::System.Runtime.CompilerServices.CallerLineNumber]int callerLineNumber = 0)
    {
        return __WhenAnyValue_000035BB195CB7EF(
        	objectToMonitor: objectToMonitor
        );
    }
    /// <summary>
    /// This second DualPaneState interceptor has its own attribute string and forwards to the
    /// helper whose suffix ends in 18633AAD, not to the helper defined below.
    /// </summary>
    [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, @"sydKkpEUBrFhiTVsdzGy0tMhAABNYWluUGFnZS54YW1sLmNz")]
    internal static global::System.IObservable<global::LanviTix.WinUI.Core.DualPaneState> __Intercept_WhenAnyValue_000035BB18633AAD(this global::LanviTix.WinUI.Presentation.ViewModels.DualPaneVM objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.DualPaneVM, global::LanviTix.WinUI.Core.DualPaneState> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")]string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath]string callerFilePath = "",  [global::System.Runtime.CompilerServices.CallerLineNumber]int callerLineNumber = 0)
    {
        return __WhenAnyValue_000035BB18633AAD(
        	objectToMonitor: objectToMonitor
        );
    }

    /// <summary>
    /// Observes DualPaneState on a DualPaneVM with index 10, following the same pattern as the
    /// other view-model helpers. The interceptor whose suffix ends in 195CB7EF is the one that
    /// calls it.
    /// </summary>
    private static global::System.IObservable<global::LanviTix.WinUI.Core.DualPaneState> __WhenAnyValue_000035BB195CB7EF(global::LanviTix.WinUI.Presentation.ViewModels.DualPaneVM obj)
    {
        return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Presentation.ViewModels.DualPaneVM, global::LanviTix.WinUI.Core.DualPaneState>(
            sender: obj,
            propertyName: @"DualPaneState",
            propertyIndex: (global::System.Int32)10,
            beforeChange: false,
            getter: static __o =>
            {
                return __o.DualPaneState;
            },
            expressionGenerator: static () =>
            {
                return static __e => __e.DualPaneState;
            },
            observable: new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::LanviTix.WinUI.Core.DualPaneState>(
                sender: obj,
                propertyName: @"DualPaneState",
                getter: static __o =>
                {
                    return ((global::LanviTix.WinUI.Presentation.ViewModels.DualPaneVM)__o).DualPaneState;
                },
                fallbackToRuntimeLookup: true
            )
        );
    }
}

#pragma warning restore
#nullable restore
