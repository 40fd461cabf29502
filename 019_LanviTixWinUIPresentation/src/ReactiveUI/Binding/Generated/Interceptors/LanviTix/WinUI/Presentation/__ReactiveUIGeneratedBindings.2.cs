#pragma warning disable 8019
#pragma warning disable 8362
#pragma warning disable 8604
#pragma warning disable 7035
#pragma warning disable 8305

namespace ReactiveUI.Binding.Generated.Interceptors.LanviTix.WinUI.Presentation
{
    using ReactiveUI.Binding.Reactive;
    using ReactiveUI.Binding.Reactive.Observables;
    /// <summary>
    /// Contains specialized extension methods optimized for type-specific property access and observation.
    /// These methods are source-generated to provide compile-time type safety and eliminate reflection
    /// when working with strongly-typed property observables in ReactiveUI applications.
    /// </summary>
    internal static partial class __ReactiveUIGeneratedBindings
    {
        /// <summary>
        /// Creates an observable that monitors changes to the specified property for the given object.
        /// </summary>
        /// <remarks>This method is generated for cases where property change notifications are required.
        /// The returned observable can be used to subscribe to changes in the property value at runtime.
        /// </remarks>
        /// <param name="obj">The interface instance whose property will be observed for changes.</param>
        /// <returns>An observable sequence that emits an event whenever the specified property value changes.</returns>
        private static global::System.IObservable<global::LanviTix.WinUI.Core.AnimationType> __WhenAnyValue_7FFFC735AB4ACABE(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings obj)
        {
            // The getter casts obj to ISceneTectonicSettings, although the parameter is typed as
            // ITectonicSettings. Any instance passed in must also implement
            // ISceneTectonicSettings, or reading the value throws InvalidCastException. The
            // expression-tree form reads the value through ITectonicSettings without a cast.
            return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, global::LanviTix.WinUI.Core.AnimationType>(obj, "AnimationType", 5, false, __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)__o).AnimationType, () => (__e => __e.AnimationType), new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::LanviTix.WinUI.Core.AnimationType>(obj, "AnimationType", __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)__o).AnimationType, true));
        }

        /// <summary>
        /// Creates an observable that monitors changes to the specified property for the given object.
        /// </summary>
        /// <remarks>This method is generated for cases where property change notifications are required.
        /// The returned observable can be used to subscribe to changes in the property value at runtime.
        /// </remarks>
        /// <param name="obj">The interface instance whose property will be observed for changes.</param>
        /// <returns>An observable sequence that emits an event whenever the specified property value changes.</returns>
        private static global::System.IObservable<global::LanviTix.WinUI.Core.AnimationType> __WhenAnyValue_7FFFC7362B29A4B0(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings obj)
        {
            // This method is built the same way as the one above. It observes AnimationType, and
            // the value getter casts to ISceneTectonicSettings, so obj has to implement that
            // interface as well.
            return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, global::LanviTix.WinUI.Core.AnimationType>(obj, "AnimationType", 5, false, __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)__o).AnimationType, () => (__e => __e.AnimationType), new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::LanviTix.WinUI.Core.AnimationType>(obj, "AnimationType", __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)__o).AnimationType, true));
        }

        /// <summary>
        /// Observes changes to the specified property and returns an observable sequence of value pairs for the given
        /// property accessors.
        /// </summary>
        /// <remarks>The returned observable emits a pair of values each time either of the specified
        /// properties changes, allowing consumers to track both values as a single stream. This is useful for
        /// reactive scenarios where both property values are required for downstream logic.</remarks>
        /// <param name="objectToMonitor">The instance to monitor for property changes.</param>
        /// <param name="property1">A function that selects the first property to observe.</param>
        /// <param name="property2">A function that selects the second property to observe.</param>
        /// <param name="property1Expression">The source expression representing the first property accessor. <para>Used for diagnostics or trace
        /// purposes.</para></param>
        /// <param name="property2Expression">The source expression representing the second property accessor. <para>Used for diagnostics or trace
        /// purposes.</para></param>
        /// <param name="callerFilePath">The file path of the calling method. <para>This is automatically populated by the compiler.</para></param>
        /// <param name="callerLineNumber">The line number in the calling file at which the method is called. <para>This is automatically populated by the
        /// compiler.</para></param>
        /// <returns>An observable sequence that emits a tuple containing the current values of the two observed properties each
        /// time either value changes.</returns>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "x+kuNYTZyr9U+KR27wuzsJ00AABDYXRlZ29yeVNlbGVjdGlvbi54YW1sLmNz")]
        internal static global::System.IObservable<global::ReactiveUI.Binding.Reactive.PropertyValues<global::LanviTix.WinUI.Common.Models.PerStation.PerStationProductItem, global::LanviTix.WinUI.Core.Classes.StationDefinition>> __Intercept_WhenAnyValue_7FFFEB6210F673C4(this global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel, global::LanviTix.WinUI.Common.Models.PerStation.PerStationProductItem> property1, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel, global::LanviTix.WinUI.Core.Classes.StationDefinition> property2, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerArgumentExpression("property2")] string property2Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            // The property1 and property2 delegates and their captured expressions are never
            // evaluated. The observed properties are fixed here as SelectedProduct and
            // SelectedStation, so changing the lambdas at the intercepted call site has no effect
            // until this file is generated again.
            return __WhenAnyValue_7FFFEB6210F673C4(objectToMonitor);
        }

        /// <summary>
        /// Observes changes to the specified property and returns an observable sequence of value pairs for the given
        /// property accessors.
        /// </summary>
        /// <remarks>The returned observable emits a pair of values each time either of the specified
        /// properties changes, allowing consumers to track both values as a single stream. This is useful for
        /// reactive scenarios where both property values are required for downstream logic.</remarks>
        /// <param name="obj">The instance to monitor for property changes.</param>
        /// <returns>An observable sequence that emits a tuple containing the current values of the two observed properties each
        /// time either value changes.</returns>
        private static global::System.IObservable<global::ReactiveUI.Binding.Reactive.PropertyValues<global::LanviTix.WinUI.Common.Models.PerStation.PerStationProductItem, global::LanviTix.WinUI.Core.Classes.StationDefinition>> __WhenAnyValue_7FFFEB6210F673C4(global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel obj)
        {
            // The string "SelectedProduct" is not checked by the compiler, but the getter lambda
            // beside it is. After a rename the lambda stops compiling while the string would
            // silently name a property that no longer exists, so both must change together.
            var prop1 = new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::LanviTix.WinUI.Common.Models.PerStation.PerStationProductItem>(obj, "SelectedProduct", __o => ((global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel)__o).SelectedProduct, true);
            // prop1 is handed to ChooseDistinct instead of being returned directly, so the product
            // stream is whatever ChooseDistinct picks for this object and property name.
            var stream1 = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel, global::LanviTix.WinUI.Common.Models.PerStation.PerStationProductItem>(obj, "SelectedProduct", 10, false, __o => __o.SelectedProduct, () => (__e => __e.SelectedProduct), prop1);
            // The station side follows the same rule as the product side: the literal
            // "SelectedStation" and the getter must name the same property.
            var prop2 = new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::LanviTix.WinUI.Core.Classes.StationDefinition>(obj, "SelectedStation", __o => ((global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel)__o).SelectedStation, true);
            // Both sides use ChooseDistinct with the same numeric argument, so the two halves of
            // the pair are built the same way. Changing one side alone would make product and
            // station changes behave differently.
            var stream2 = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel, global::LanviTix.WinUI.Core.Classes.StationDefinition>(obj, "SelectedStation", 10, false, __o => __o.SelectedStation, () => (__e => __e.SelectedStation), prop2);
            // The pair is built from the latest value of each stream. Nothing is produced until
            // both streams have produced a value, so a change to only one property before the
            // other has any value yields no pair. p1 is always the product and p2 always the
            // station, which matches the order of the PropertyValues type arguments.
            return new global::ReactiveUI.Primitives.Reactive.Advanced.CombineLatestSignal<global::LanviTix.WinUI.Common.Models.PerStation.PerStationProductItem, global::LanviTix.WinUI.Core.Classes.StationDefinition, global::ReactiveUI.Binding.Reactive.PropertyValues<global::LanviTix.WinUI.Common.Models.PerStation.PerStationProductItem, global::LanviTix.WinUI.Core.Classes.StationDefinition>>(stream1, stream2, (p1, p2) => new global::ReactiveUI.Binding.Reactive.PropertyValues<global::LanviTix.WinUI.Common.Models.PerStation.PerStationProductItem, global::LanviTix.WinUI.Core.Classes.StationDefinition>(p1, p2));
        }

        /// <summary>
        /// Observes changes to the specified property and emits a notification each time the <see cref="Property"/>
        /// value changes.
        /// </summary>
        /// <remarks>This method is useful for scenarios where you need to react to changes in specific
        /// properties of an object. The observable returned can be used to drive UI updates or trigger logic in
        /// response to property changes. The <see cref="Property"/> property retrieves the current state of
        /// the property.</remarks>
        /// <param name="objectToMonitor">The object whose property value is being observed for changes.</param>
        /// <returns>An observable sequence that emits a boolean value whenever the observed property changes.</returns>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "mPS0qZNzec6qgx8p3FtlSKIcAABMZWdlbmRWMi54YW1sLmNz")]
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "mPS0qZNzec6qgx8p3FtlSEghAABMZWdlbmRWMi54YW1sLmNz")]
        internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_7FFFC735860BC86E(this global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings objectToMonitor, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, bool> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            // Both InterceptsLocation entries redirect to this one method, so every listed call
            // site observes IsAnimationScrubberPaused whatever lambda it passed. Moving or editing
            // those calls invalidates the recorded locations, and the file has to be generated
            // again.
            return __WhenAnyValue_7FFFC735860BC86E(objectToMonitor);
        }

        /// <summary>
        /// Observes changes to the specified property and emits a notification each time the <see cref="Property"/>
        /// value changes.
        /// </summary>
        /// <remarks>This method is useful for scenarios where you need to react to changes in specific
        /// properties of an object. The observable returned can be used to drive UI updates or trigger logic in
        /// response to property changes. The <see cref="Property"/> property retrieves the current state of
        /// the property.</remarks>
        /// <param name="objectToMonitor">The object whose property value is being observed for changes.</param>
        /// <returns>An observable sequence that emits a boolean value whenever the observed property changes.</returns>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "p2ZA4Niqk4SVQCy6q5ZijDE1AABEZWVwTGlua0Nvb3JkaW5hdG9yLmNz")]
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "h/n1F439AjmjH7L6rOIbA9YfAABNYWluUGFnZVZNLmNz")]
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "h/n1F439AjmjH7L6rOIbA5khAABNYWluUGFnZVZNLmNz")]
        internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_7FFFC7362778B19F(this global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings objectToMonitor, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, bool> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            // Three call sites in different source files share this interceptor. All of them get
            // an IsTectonicInitialized stream, and the passed property1 is ignored.
            return __WhenAnyValue_7FFFC7362778B19F(objectToMonitor);
        }

        /// <summary>
        /// Observes changes to the specified property and emits a notification each time the <see cref="Property"/>
        /// value changes.
        /// </summary>
        /// <remarks>This method is useful for scenarios where you need to react to changes in specific
        /// properties of an object. The observable returned can be used to drive UI updates or trigger logic in
        /// response to property changes. The <see cref="Property"/> property retrieves the current state of
        /// the property.</remarks>
        /// <param name="objectToMonitor">The object whose property value is being observed for changes.</param>
        /// <returns>An observable sequence that emits a boolean value whenever the observed property changes.</returns>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "tgEZ00Koum0WsT/p17MAcDYdAABOb3RpZmljYXRpb25UYWdNYW5hZ2VyLmNz")]
        internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_7FFFC7362EBBE04E(this global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings objectToMonitor, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, bool> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            // The call site's lambda is ignored, and the returned stream always tracks
            // IsWeatherAlertsEnabled. The settings object must also implement
            // ISceneTectonicSettings.
            return __WhenAnyValue_7FFFC7362EBBE04E(objectToMonitor);
        }

        /// <summary>
        /// Observes changes to the specified property and emits a notification each time the <see cref="Property"/>
        /// value changes.
        /// </summary>
        /// <remarks>This method is useful for scenarios where you need to react to changes in specific
        /// properties of an object. The observable returned can be used to drive UI updates or trigger logic in
        /// response to property changes. The <see cref="Property"/> property retrieves the current state of
        /// the property.</remarks>
        /// <param name="objectToMonitor">The object whose property value is being observed for changes.</param>
        /// <returns>An observable sequence that emits a boolean value whenever the observed property changes.</returns>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "dT1Oqp4gydeM+m1BPQV/EzodAABSb3V0ZUNhc3RWaWV3TW9kZWwuY3M=")]
        internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_7FFFC7366C208D1C(this global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings objectToMonitor, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, bool> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            // The call site's lambda is ignored, and the returned stream always tracks
            // IsRouteWxVisible. The settings object must also implement ISceneTectonicSettings.
            return __WhenAnyValue_7FFFC7366C208D1C(objectToMonitor);
        }

        /// <summary>
        /// Observes changes to the specified property and emits a notification each time the <see cref="Property"/>
        /// value changes.
        /// </summary>
        /// <remarks>This method is useful for scenarios where you need to react to changes in specific
        /// properties of an object. The observable returned can be used to drive UI updates or trigger logic in
        /// response to property changes. The <see cref="Property"/> property retrieves the current state of
        /// the property.</remarks>
        /// <param name="objectToMonitor">The object whose property value is being observed for changes.</param>
        /// <returns>An observable sequence that emits a boolean value whenever the observed property changes.</returns>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "dT1Oqp4gydeM+m1BPQV/E1EeAABSb3V0ZUNhc3RWaWV3TW9kZWwuY3M=")]
        internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_7FFFC73655BC38BE(this global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings objectToMonitor, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, bool> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            // The call site's lambda is ignored, and the returned stream always tracks
            // IsCustomGeoJsonVisible. The settings object must also implement
            // ISceneTectonicSettings.
            return __WhenAnyValue_7FFFC73655BC38BE(objectToMonitor);
        }

        /// <summary>
        /// Observes changes to the specified property and emits a notification each time the <see cref="Property"/>
        /// value changes.
        /// </summary>
        /// <remarks>This method is useful for scenarios where you need to react to changes in specific
        /// properties of an object. The observable returned can be used to drive UI updates or trigger logic in
        /// response to property changes. The <see cref="Property"/> property retrieves the current state of
        /// the property.</remarks>
        /// <param name="objectToMonitor">The object whose property value is being observed for changes.</param>
        /// <returns>An observable sequence that emits a boolean value whenever the observed property changes.</returns>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "B+bnpvnB2sd8ru/MC4MNtPZyAABTaGFyZU9wdGlvbnNEZWZhdWx0UGFnZVZNLmNz")]
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "WLCNe2XLzc2TmGEyXxCMH+cEAABVcGxvYWRPcHRpb25zRGVmYXVsdFBhZ2VWTS5jcw==")]
        internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_7FFFC7361E462A44(this global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings objectToMonitor, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, bool> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            // Two call sites in separate source files share this interceptor. Both receive an
            // IsDualPaneVisible stream, and their own lambdas are never run.
            return __WhenAnyValue_7FFFC7361E462A44(objectToMonitor);
        }

        /// <summary>
        /// Observes changes to the specified property and emits a notification each time the <see cref="Property"/>
        /// value changes.
        /// </summary>
        /// <remarks>This method is useful for scenarios where you need to react to changes in specific
        /// properties of an object. The observable returned can be used to drive UI updates or trigger logic in
        /// response to property changes. The <see cref="Property"/> property retrieves the current state of
        /// the property.</remarks>
        /// <param name="objectToMonitor">The object whose property value is being observed for changes.</param>
        /// <returns>An observable sequence that emits a boolean value whenever the observed property changes.</returns>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "PNlkSfR+TfNhW2uLakfqwOgJAABNYXBUb29sc1ZNLmNz")]
        internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_7FFFC7365E3CE292(this global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings objectToMonitor, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, bool> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            // The call site's lambda is ignored, and the returned stream always tracks
            // IsPerStationSelected.
            return __WhenAnyValue_7FFFC7365E3CE292(objectToMonitor);
        }

        /// <summary>
        /// Creates an observable that monitors changes to the specified property for the given object.
        /// </summary>
        /// <remarks>This method is generated for cases where property change notifications are required.
        /// The returned observable can be used to subscribe to changes in the property value at runtime.
        /// </remarks>
        /// <param name="obj">The interface instance whose property will be observed for changes.</param>
        /// <returns>An observable sequence that emits an event whenever the specified property value changes.</returns>
        private static global::System.IObservable<bool> __WhenAnyValue_7FFFC735860BC86E(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings obj)
        {
            // IsAnimationScrubberPaused is read straight from ITectonicSettings, so no second
            // interface is required. The literal name and the two getters must stay in step if the
            // property is renamed.
            return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, bool>(obj, "IsAnimationScrubberPaused", 5, false, __o => __o.IsAnimationScrubberPaused, () => (__e => __e.IsAnimationScrubberPaused), new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(obj, "IsAnimationScrubberPaused", __o => ((global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)__o).IsAnimationScrubberPaused, true));
        }

        /// <summary>
        /// Observes changes to the specified property and emits a notification each time the <see cref="Property"/>
        /// value changes.
        /// </summary>
        /// <remarks>This method is useful for scenarios where you need to react to changes in specific
        /// properties of an object. The observable returned can be used to drive UI updates or trigger logic in
        /// response to property changes. The <see cref="Property"/> property retrieves the current state of
        /// the property.</remarks>
        /// <param name="obj">The object whose property value is being observed for changes.</param>
        /// <returns>An observable sequence that emits a boolean value whenever the observed property changes.</returns>
        private static global::System.IObservable<bool> __WhenAnyValue_7FFFC7362778B19F(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings obj)
        {
            // IsTectonicInitialized is read straight from ITectonicSettings. The string literal is
            // the only part the compiler does not check against the property.
            return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, bool>(obj, "IsTectonicInitialized", 5, false, __o => __o.IsTectonicInitialized, () => (__e => __e.IsTectonicInitialized), new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(obj, "IsTectonicInitialized", __o => ((global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)__o).IsTectonicInitialized, true));
        }

        /// <summary>
        /// Observes changes to the specified property and emits a notification each time the <see cref="Property"/>
        /// value changes.
        /// </summary>
        /// <remarks>This method is useful for scenarios where you need to react to changes in specific
        /// properties of an object. The observable returned can be used to drive UI updates or trigger logic in
        /// response to property changes. The <see cref="Property"/> property retrieves the current state of
        /// the property.</remarks>
        /// <param name="obj">The object whose property value is being observed for changes.</param>
        /// <returns>An observable sequence that emits a boolean value whenever the observed property changes.</returns>
        private static global::System.IObservable<bool> __WhenAnyValue_7FFFC7362EBBE04E(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings obj)
        {
            // The value getter casts obj to ISceneTectonicSettings. Any settings object observed
            // through this path must implement that interface, or reading IsWeatherAlertsEnabled
            // throws InvalidCastException.
            return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, bool>(obj, "IsWeatherAlertsEnabled", 5, false, __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)__o).IsWeatherAlertsEnabled, () => (__e => __e.IsWeatherAlertsEnabled), new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(obj, "IsWeatherAlertsEnabled", __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)__o).IsWeatherAlertsEnabled, true));
        }

        /// <summary>
        /// Observes changes to the specified property and emits a notification each time the <see cref="Property"/>
        /// value changes.
        /// </summary>
        /// <remarks>This method is useful for scenarios where you need to react to changes in specific
        /// properties of an object. The observable returned can be used to drive UI updates or trigger logic in
        /// response to property changes. The <see cref="Property"/> property retrieves the current state of
        /// the property.</remarks>
        /// <param name="obj">The object whose property value is being observed for changes.</param>
        /// <returns>An observable sequence that emits a boolean value whenever the observed property changes.</returns>
        private static global::System.IObservable<bool> __WhenAnyValue_7FFFC7366C208D1C(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings obj)
        {
            // IsRouteWxVisible is read through a cast to ISceneTectonicSettings. The object
            // therefore has to implement that interface as well as ITectonicSettings.
            return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, bool>(obj, "IsRouteWxVisible", 5, false, __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)__o).IsRouteWxVisible, () => (__e => __e.IsRouteWxVisible), new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(obj, "IsRouteWxVisible", __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)__o).IsRouteWxVisible, true));
        }

        /// <summary>
        /// Observes changes to the specified property and emits a notification each time the <see cref="Property"/>
        /// value changes.
        /// </summary>
        /// <remarks>This method is useful for scenarios where you need to react to changes in specific
        /// properties of an object. The observable returned can be used to drive UI updates or trigger logic in
        /// response to property changes. The <see cref="Property"/> property retrieves the current state of
        /// the property.</remarks>
        /// <param name="obj">The object whose property value is being observed for changes.</param>
        /// <returns>An observable sequence that emits a boolean value whenever the observed property changes.</returns>
        private static global::System.IObservable<bool> __WhenAnyValue_7FFFC73655BC38BE(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings obj)
        {
            // IsCustomGeoJsonVisible is read through a cast to ISceneTectonicSettings. The object
            // therefore has to implement that interface as well as ITectonicSettings.
            return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, bool>(obj, "IsCustomGeoJsonVisible", 5, false, __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)__o).IsCustomGeoJsonVisible, () => (__e => __e.IsCustomGeoJsonVisible), new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(obj, "IsCustomGeoJsonVisible", __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)__o).IsCustomGeoJsonVisible, true));
        }

        /// <summary>
        /// Observes changes to the specified property and emits a notification each time the <see cref="Property"/>
        /// value changes.
        /// </summary>
        /// <remarks>This method is useful for scenarios where you need to react to changes in specific
        /// properties of an object. The observable returned can be used to drive UI updates or trigger logic in
        /// response to property changes. The <see cref="Property"/> property retrieves the current state of
        /// the property.</remarks>
        /// <param name="obj">The object whose property value is being observed for changes.</param>
        /// <returns>An observable sequence that emits a boolean value whenever the observed property changes.</returns>
        private static global::System.IObservable<bool> __WhenAnyValue_7FFFC7361E462A44(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings obj)
        {
            // IsDualPaneVisible is read straight from ITectonicSettings. The same fixed name and
            // getters serve both intercepted call sites listed on its interceptor.
            return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, bool>(obj, "IsDualPaneVisible", 5, false, __o => __o.IsDualPaneVisible, () => (__e => __e.IsDualPaneVisible), new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(obj, "IsDualPaneVisible", __o => ((global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)__o).IsDualPaneVisible, true));
        }

        /// <summary>
        /// Observes changes to the specified property and emits a notification each time the <see cref="Property"/>
        /// value changes.
        /// </summary>
        /// <remarks>This method is useful for scenarios where you need to react to changes in specific
        /// properties of an object. The observable returned can be used to drive UI updates or trigger logic in
        /// response to property changes. The <see cref="Property"/> property retrieves the current state of
        /// the property.</remarks>
        /// <param name="obj">The object whose property value is being observed for changes.</param>
        /// <returns>An observable sequence that emits a boolean value whenever the observed property changes.</returns>
        private static global::System.IObservable<bool> __WhenAnyValue_7FFFC7365E3CE292(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings obj)
        {
            // IsPerStationSelected is read straight from ITectonicSettings, and the literal name
            // must match the property exactly.
            return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, bool>(obj, "IsPerStationSelected", 5, false, __o => __o.IsPerStationSelected, () => (__e => __e.IsPerStationSelected), new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(obj, "IsPerStationSelected", __o => ((global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)__o).IsPerStationSelected, true));
        }

        /// <summary>
        /// Observes changes to the specified property and returns an observable sequence of value pairs for the given
        /// property accessors.
        /// </summary>
        /// <remarks>The returned observable emits a pair of values each time either of the specified
        /// properties changes, allowing consumers to track both values as a single stream. This is useful for
        /// reactive scenarios where both property values are required for downstream logic.</remarks>
        /// <param name="objectToMonitor">The instance to monitor for property changes.</param>
        /// <param name="property1">A function that selects the first property to observe.</param>
        /// <param name="property2">A function that selects the second property to observe.</param>
        /// <param name="property1Expression">The source expression representing the first property accessor. <para>Used for diagnostics or trace
        /// purposes.</para></param>
        /// <param name="property2Expression">The source expression representing the second property accessor. <para>Used for diagnostics or trace
        /// purposes.</para></param>
        /// <param name="callerFilePath">The file path of the calling method. <para>This is automatically populated by the compiler.</para></param>
        /// <param name="callerLineNumber">The line number in the calling file at which the method is called. <para>This is automatically populated by the
        /// compiler.</para></param>
        /// <returns>An observable sequence that emits a tuple containing the current values of the two observed properties each
        /// time either value changes.</returns>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "mPS0qZNzec6qgx8p3FtlSFUeAABMZWdlbmRWMi54YW1sLmNz")]
        internal static global::System.IObservable<global::ReactiveUI.Binding.Reactive.PropertyValues<bool, bool>> __Intercept_WhenAnyValue_00003687E397EE27(this global::LanviTix.WinUI.Core.Interfaces.Services.IMultiPaneCoordinatorService objectToMonitor, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.Services.IMultiPaneCoordinatorService, bool> property1, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.Services.IMultiPaneCoordinatorService, bool> property2, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerArgumentExpression("property2")] string property2Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            // Both property selectors are ignored. The pair of bool values comes entirely from the
            // private builder for this object, so the call site's choice of properties has no
            // effect here.
            return __WhenAnyValue_00003687E397EE27(objectToMonitor);
        }
    }
}
