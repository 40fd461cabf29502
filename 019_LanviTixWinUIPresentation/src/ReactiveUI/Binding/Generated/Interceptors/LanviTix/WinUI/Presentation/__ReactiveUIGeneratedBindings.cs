/*
 * Replaces selected property-observation calls with prebuilt observables and supplies a view
 * lookup for four view-model types. At module load, __RegisterViewDispatch passes __TryResolveView
 * to DefaultViewLocator. Each __Intercept_WhenAnyValue method carries InterceptsLocation
 * attributes, so the matching WhenAnyValue call sites are redirected to it at build time. Each one
 * forwards the monitored object to a private builder that watches a fixed property path. The
 * builders share no state and differ only in how that path is watched: plain property
 * notification, a property of a nested object, or a WinUI dependency-property callback.
 */
#nullable enable

#pragma warning disable

namespace ReactiveUI.Binding.Generated.Interceptors.LanviTix.WinUI.Presentation
{
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal static partial class __ReactiveUIGeneratedBindings
    {
        /// <summary>
        /// ModuleInitializer makes the runtime call this once, before other code in the module
        /// runs, so the lookup is in place before any view is resolved.
        /// </summary>
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        internal static void __RegisterViewDispatch()
        {
            // Hands the lookup over as a delegate; the locator decides when to call it, and this
            // class only supplies the type-to-view mapping.
            global::ReactiveUI.Binding.Reactive.DefaultViewLocator.SetGeneratedViewDispatch(__TryResolveView);
        }

        /// <summary>
        /// Tests the instance against each known view-model type in turn, and the first match wins.
        /// A match also needs an empty contract, so a request with any named contract is never
        /// answered here.
        /// </summary>
        private static global::ReactiveUI.Binding.Reactive.IViewFor? __TryResolveView(object? instance, string contract)
        {
            // Example: a CategorySelectionViewModel with contract "" goes to __ResolveView_0. The
            // same instance with contract "Compact" fails the Length test, falls through every
            // branch and gets null.
            if (instance is global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel typed0 && contract.Length == 0)
            {
                return __ResolveView_0(contract);
            }

            // Unlike the other three branches, this one has no fallback view, so the result is
            // null unless a view is registered for LegendV2ViewModel.
            if (instance is global::LanviTix.WinUI.Presentation.AnimationProduct.LegendV2ViewModel typed1 && contract.Length == 0)
            {
                return __ResolveView_1(contract);
            }

            if (instance is global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.RouteCastPages.RouteCastViewModel typed2 && contract.Length == 0)
            {
                return __ResolveView_2(contract);
            }

            if (instance is global::LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.PushNotificationPopupVM typed3 && contract.Length == 0)
            {
                return __ResolveView_3(contract);
            }

            // Reached for a null instance, an unlisted type or a non-empty contract. Null tells
            // the caller this lookup has no answer.
            return null;

            // The local functions are static, so they capture nothing; the contract is passed in
            // explicitly.
            static global::ReactiveUI.Binding.Reactive.IViewFor? __ResolveView_0(string contract)
            {
                // A view registered for the view-model type takes precedence. Otherwise a new
                // CategorySelection is built, so each unresolved call gets a fresh instance rather
                // than a shared one.
                return global::ReactiveUI.Binding.Reactive.DefaultViewLocator.GetRegisteredView<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel>(contract) ?? new global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection();
            }

            static global::ReactiveUI.Binding.Reactive.IViewFor? __ResolveView_1(string contract)
            {
                // Returns GetRegisteredView's result unchanged, which may be null when nothing is
                // registered.
                return global::ReactiveUI.Binding.Reactive.DefaultViewLocator.GetRegisteredView<global::LanviTix.WinUI.Presentation.AnimationProduct.LegendV2ViewModel>(contract);
            }

            static global::ReactiveUI.Binding.Reactive.IViewFor? __ResolveView_2(string contract)
            {
                // RouteCastViewModel falls back to a new VehicleDetailsView when no registered
                // view exists.
                return global::ReactiveUI.Binding.Reactive.DefaultViewLocator.GetRegisteredView<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.RouteCastPages.RouteCastViewModel>(contract) ?? new global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.VehicleDetailsView();
            }

            static global::ReactiveUI.Binding.Reactive.IViewFor? __ResolveView_3(string contract)
            {
                // PushNotificationPopupVM falls back to a new PushNotification control, again one
                // instance per call.
                return global::ReactiveUI.Binding.Reactive.DefaultViewLocator.GetRegisteredView<global::LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.PushNotificationPopupVM>(contract) ?? new global::LanviTix.WinUI.Presentation.Controls.PushNotification.PushNotification();
            }
        }

        /// <summary>
        /// Takes the place of one WhenAnyValue call on a CategorySelectionViewModel; the returned
        /// stream depends only on objectToMonitor and the path built in the builder below.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocation(1, "x+kuNYTZyr9U+KR27wuzsBIIAABDYXRlZ29yeVNlbGVjdGlvbi54YW1sLmNz")]
        internal static global::System.IObservable<global::System.Collections.ObjectModel.ObservableCollection<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.StationGroupedList>> __Intercept_WhenAnyValue_7FFFEB61A5EC00BB(this global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel, global::System.Collections.ObjectModel.ObservableCollection<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.StationGroupedList>> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            return __WhenAnyValue_7FFFEB61A5EC00BB(objectToMonitor);
        }

        private static global::System.IObservable<global::System.Collections.ObjectModel.ObservableCollection<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.StationGroupedList>> __WhenAnyValue_7FFFEB61A5EC00BB(global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel obj)
        {
            // Choose gets the property name, a compiled getter, an expression factory and a
            // ready-made PropertyObservable, and returns the source it selects. The fallback's
            // getter works on object, so it casts back to CategorySelectionViewModel before
            // reading GroupedStations.
            return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel, global::System.Collections.ObjectModel.ObservableCollection<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.StationGroupedList>>(obj, "GroupedStations", 10, false, __o => __o.GroupedStations, () => __e => __e.GroupedStations, new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::System.Collections.ObjectModel.ObservableCollection<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.StationGroupedList>>(obj, "GroupedStations", __o => ((global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel)__o).GroupedStations, true));
        }

        /// <summary>
        /// Same shape as the GroupedStations interceptor, but for a call site that observes
        /// SelectedStation.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocation(1, "x+kuNYTZyr9U+KR27wuzsPwIAABDYXRlZ29yeVNlbGVjdGlvbi54YW1sLmNz")]
        internal static global::System.IObservable<global::LanviTix.WinUI.Core.Classes.StationDefinition> __Intercept_WhenAnyValue_7FFFEB622AD6B15B(this global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel, global::LanviTix.WinUI.Core.Classes.StationDefinition> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            return __WhenAnyValue_7FFFEB622AD6B15B(objectToMonitor);
        }

        private static global::System.IObservable<global::LanviTix.WinUI.Core.Classes.StationDefinition> __WhenAnyValue_7FFFEB622AD6B15B(global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel obj)
        {
            // Builds the SelectedStation stream the same way: name, getter, expression factory and
            // a PropertyObservable fallback all target that one property.
            return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel, global::LanviTix.WinUI.Core.Classes.StationDefinition>(obj, "SelectedStation", 10, false, __o => __o.SelectedStation, () => __e => __e.SelectedStation, new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::LanviTix.WinUI.Core.Classes.StationDefinition>(obj, "SelectedStation", __o => ((global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel)__o).SelectedStation, true));
        }

        /// <summary>
        /// Intercepts a call on the CategorySelection control itself, whose observed value is a
        /// property of a child element, not of the control.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocation(1, "x+kuNYTZyr9U+KR27wuzsDUMAABDYXRlZ29yeVNlbGVjdGlvbi54YW1sLmNz")]
        internal static global::System.IObservable<global::Microsoft.UI.Xaml.Visibility> __Intercept_WhenAnyValue_000013EA65BAE6D8(this global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection, global::Microsoft.UI.Xaml.Visibility> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            return __WhenAnyValue_000013EA65BAE6D8(objectToMonitor);
        }

        private static global::System.IObservable<global::Microsoft.UI.Xaml.Visibility> __WhenAnyValue_000013EA65BAE6D8(global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection obj)
        {
            // Takes PickStationStackPanel as it is when the stream is built, so the root of the
            // path is that value, not a live read.
            var rootObs = new global::ReactiveUI.Binding.Reactive.Observables.UnchangingPropertyObservable<global::Microsoft.UI.Xaml.Controls.Grid>(obj.PickStationStackPanel);
            // Passes the root observable through ChooseDistinct so the Grid reference feeding the
            // next stage comes from the selected source.
            var distinctNotifyObs = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct<global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection, global::Microsoft.UI.Xaml.Controls.Grid>(obj, "PickStationStackPanel", 0, false, __o => __o.PickStationStackPanel, () => __e => __e.PickStationStackPanel, rootObs);
            // For each Grid emitted, subscribes to the observable from
            // __ObservePickStationStackPanelVisibility and drops the previous inner subscription.
            // If the panel is replaced, Visibility is then read from the new Grid only.
            var switchMapSignal = new global::ReactiveUI.Primitives.Reactive.Advanced.SwitchMapSignal<global::Microsoft.UI.Xaml.Controls.Grid, global::Microsoft.UI.Xaml.Visibility>(distinctNotifyObs, __ObservePickStationStackPanelVisibility);
            // Filters the switched stream with the default Visibility comparer, so values are
            // compared by enum value.
            return new global::ReactiveUI.Primitives.Reactive.Advanced.UniqueSignal<global::Microsoft.UI.Xaml.Visibility>(switchMapSignal, global::System.Collections.Generic.EqualityComparer<global::Microsoft.UI.Xaml.Visibility>.Default);
        }

        /// <summary>
        /// Handles a call site that watches two properties at once and returns both values together
        /// as PropertyValues&lt;double, bool&gt;.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocation(1, "x+kuNYTZyr9U+KR27wuzsOQRAABDYXRlZ29yeVNlbGVjdGlvbi54YW1sLmNz")]
        internal static global::System.IObservable<global::ReactiveUI.Binding.Reactive.PropertyValues<double, bool>> __Intercept_WhenAnyValue_000013EA5BF40D3F(this global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection, double> property1, global::System.Func<global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection, bool> property2, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerArgumentExpression("property2")] string property2Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            return __WhenAnyValue_000013EA5BF40D3F(objectToMonitor);
        }

        private static global::System.IObservable<global::ReactiveUI.Binding.Reactive.PropertyValues<double, bool>> __WhenAnyValue_000013EA5BF40D3F(global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection obj)
        {
            // Height is a dependency property, so it is watched through WinUI's property-changed
            // callback rather than a change event. The lambdas are static, so each one reaches
            // only the source and notify delegate it is given.
            var rootObs1 = new global::ReactiveUI.Binding.Reactive.Observables.CallbackPropertyObservable<global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection, double>(obj, static (__source, __notify) =>
            {
                // RegisterPropertyChangedCallback returns a token; that token is the only handle
                // that can remove this exact callback later.
                var __token = __source.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.FrameworkElement.HeightProperty, (__sender, __property) =>
                {
                    // Only signals that Height changed; the new value is read afterwards by the
                    // getter given as the third argument.
                    __notify();
                });
                // Disposing the subscription runs this action, which detaches the callback.
                // Without it, the callback would remain registered on the control.
                return new global::ReactiveUI.Primitives.Disposables.ActionDisposable(() =>
                {
                    __source.UnregisterPropertyChangedCallback(global::Microsoft.UI.Xaml.FrameworkElement.HeightProperty, __token);
                });
            }, static (__source) => __source.Height, true);
            // Height is read through the cast getter and gets its own distinct stage before it is
            // combined with the second value.
            var distinctNotifyObs1 = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct<global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection, double>(obj, "Height", 6, false, __o => (double)__o.Height, () => __e => __e.Height, rootObs1);
            // Reads ViewModel through a static getter at subscription time, not when this line
            // runs, so a view model assigned later is still picked up.
            var rootObs2 = new global::ReactiveUI.Binding.Reactive.Observables.DeferredPropertyObservable<global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection, global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel>(obj, static (__source) => __source.ViewModel);
            // Chooses the ViewModel source, the first link of the two-step path to the flag.
            var shouldRaiseDistinctNotifyObs0 = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct<global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection, global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel>(obj, "ViewModel", 1, false, __o => (global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel)__o.ViewModel, () => __e => __e.ViewModel, rootObs2);
            // For each view model, switches to the stream from __ObserveViewModelFlag. A new view
            // model replaces the old subscription, so the flag always comes from the current one.
            var switchMapSignal0 = new global::ReactiveUI.Primitives.Reactive.Advanced.SwitchMapSignal<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel, bool>(shouldRaiseDistinctNotifyObs0, __ObserveViewModelFlag);
            // Compares the flag with the default bool comparer, so repeated values of the same
            // bool are compared by value.
            var uniqueObs0 = new global::ReactiveUI.Primitives.Reactive.Advanced.UniqueSignal<bool>(switchMapSignal0, global::System.Collections.Generic.EqualityComparer<bool>.Default);
            // Pairs the latest Height with the latest flag. Example: Height 300 with flag true
            // gives (300, true); a later Height of 320 gives (320, true), with the flag carried
            // over.
            return new global::ReactiveUI.Primitives.Reactive.Advanced.CombineLatestSignal<double, bool, global::ReactiveUI.Binding.Reactive.PropertyValues<double, bool>>(distinctNotifyObs1, uniqueObs0, static (p1, p2) => new global::ReactiveUI.Binding.Reactive.PropertyValues<double, bool>(p1, p2));
        }

        /// <summary>
        /// Intercepts a view-model call observing AnimationSettingsVisibility, a Visibility exposed
        /// on the view model rather than on a control.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocation(1, "x+kuNYTZyr9U+KR27wuzsNASAABDYXRlZ29yeVNlbGVjdGlvbi54YW1sLmNz")]
        internal static global::System.IObservable<global::Microsoft.UI.Xaml.Visibility> __Intercept_WhenAnyValue_7FFFEB621BD2F1EF(this global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel, global::Microsoft.UI.Xaml.Visibility> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            return __WhenAnyValue_7FFFEB621BD2F1EF(objectToMonitor);
        }

        private static global::System.IObservable<global::Microsoft.UI.Xaml.Visibility> __WhenAnyValue_7FFFEB621BD2F1EF(global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel obj)
        {
            // Same single-property pattern as GroupedStations; only the property name and getters
            // change.
            return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel, global::Microsoft.UI.Xaml.Visibility>(obj, "AnimationSettingsVisibility", 10, false, __o => __o.AnimationSettingsVisibility, () => __e => __e.AnimationSettingsVisibility, new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::Microsoft.UI.Xaml.Visibility>(obj, "AnimationSettingsVisibility", __o => ((global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel)__o).AnimationSettingsVisibility, true));
        }

        /// <summary>
        /// Intercepts a view-model call observing its own AnimationType property.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocation(1, "x+kuNYTZyr9U+KR27wuzsFgVAABDYXRlZ29yeVNlbGVjdGlvbi54YW1sLmNz")]
        internal static global::System.IObservable<global::LanviTix.WinUI.Core.AnimationType> __Intercept_WhenAnyValue_7FFFEB6201CB6C7A(this global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel, global::LanviTix.WinUI.Core.AnimationType> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            return __WhenAnyValue_7FFFEB6201CB6C7A(objectToMonitor);
        }

        private static global::System.IObservable<global::LanviTix.WinUI.Core.AnimationType> __WhenAnyValue_7FFFEB6201CB6C7A(global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel obj)
        {
            // Builds the AnimationType stream from the view model's property, with a
            // PropertyObservable fallback of the same type.
            return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel, global::LanviTix.WinUI.Core.AnimationType>(obj, "AnimationType", 10, false, __o => __o.AnimationType, () => __e => __e.AnimationType, new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::LanviTix.WinUI.Core.AnimationType>(obj, "AnimationType", __o => ((global::LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel)__o).AnimationType, true));
        }

        /// <summary>
        /// Three call sites are redirected to this one method. All of them observe AnimationType
        /// through ITectonicSettings, so a single builder serves them.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocation(1, "x+kuNYTZyr9U+KR27wuzsL8WAABDYXRlZ29yeVNlbGVjdGlvbi54YW1sLmNz")]
        [global::System.Runtime.CompilerServices.InterceptsLocation(1, "c6b2LQiDv0vGuJY5BslbwaYfAABDYXRlZ29yeVNlbGVjdGlvblZpZXdNb2RlbC5jcw==")]
        [global::System.Runtime.CompilerServices.InterceptsLocation(1, "2gOlFKSfvsEcxQll68JaDrQLAABMYXllcnNEZWZhdWx0UGFnZVZNLmNz")]
        internal static global::System.IObservable<global::LanviTix.WinUI.Core.AnimationType> __Intercept_WhenAnyValue_7FFFC735AB4ACABE(this global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings objectToMonitor, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, global::LanviTix.WinUI.Core.AnimationType> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            // Forwards only the settings object; the path to observe is fixed in
            // __WhenAnyValue_7FFFC735AB4ACABE.
            return __WhenAnyValue_7FFFC735AB4ACABE(objectToMonitor);
        }

        /// <summary>
        /// Has the same signature as the method above but serves two other call sites, so changes
        /// to one do not reach the other.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocation(1, "IKov3ROgoVBXh8yO7f11rjAFAABEdWFsUGFuZVZNLmNz")]
        [global::System.Runtime.CompilerServices.InterceptsLocation(1, "h/n1F439AjmjH7L6rOIbA9waAABNYWluUGFnZVZNLmNz")]
        internal static global::System.IObservable<global::LanviTix.WinUI.Core.AnimationType> __Intercept_WhenAnyValue_7FFFC7362B29A4B0(this global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings objectToMonitor, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, global::LanviTix.WinUI.Core.AnimationType> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            // Forwards to __WhenAnyValue_7FFFC7362B29A4B0 with just the settings object.
            return __WhenAnyValue_7FFFC7362B29A4B0(objectToMonitor);
        }
    }
}
