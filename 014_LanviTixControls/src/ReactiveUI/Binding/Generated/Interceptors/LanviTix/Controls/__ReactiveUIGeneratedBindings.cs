/*
 * Turns property-observation calls at specific call sites into ready-made observables of one
 * property each. Each extension method carries InterceptsLocation attributes that redirect those
 * call sites to it, and it passes only the receiver on to a private builder. Every builder gives
 * PluginObservationSource a property name, a getter, an accessor factory and a prebuilt fallback
 * observable. View controls use a fallback built on dependency-property change callbacks; view
 * models, settings and ForecastRetrieval use PropertyObservable over INotifyPropertyChanged. Two
 * builders chain a parent property to a child property through SwitchMapSignal and UniqueSignal.
 */
#pragma warning disable
namespace ReactiveUI.Binding.Generated.Interceptors.LanviTix.Controls
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Linq.Expressions;
    using global::ReactiveUI.Binding.Reactive.Observables;
    using global::ReactiveUI.Primitives.Advanced;
    using global::ReactiveUI.Primitives.Reactive.Advanced;
    using ForecastViewModels = global::LanviTix.Controls.Forecast.ViewModels;
    using WinUICore = global::LanviTix.WinUI.Core;
    using Settings = global::LanviTix.WinUI.Core.Interfaces.Settings;

    /// <summary>
    /// Static class with no fields, so calls share no state; every call constructs new observable
    /// objects for its pipeline.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal static class __ReactiveUIGeneratedBindings
    {

        /// <summary>
        /// The attribute's opaque argument ties this method to one call site, which then runs this
        /// method instead of its original target. The parameter list has to match that call, so
        /// property1 and the caller-info parameters are declared but ignored. Only objectToMonitor
        /// is forwarded, which means the selector lambda written at the call site is never invoked.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "YZNzaOCMWIxTf9FH0BRDXYQDAABDbG91ZENvdmVyRGV0YWlsc1ZpZXcueGFtbC5jcw==")]
        internal static global::System.IObservable<ForecastViewModels::DayForecastViewModel> __Intercept_WhenAnyValue_000009B7C66C7672(
            this global::LanviTix.Controls.Forecast.CloudCoverDetailsView objectToMonitor,
            global::System.Func<global::LanviTix.Controls.Forecast.CloudCoverDetailsView, ForecastViewModels::DayForecastViewModel> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_000009B7C66C7672(objectToMonitor);

        /// <summary>
        /// Builds the observation of DayData on a CloudCoverDetailsView; obj is the control the
        /// call site was made on.
        /// </summary>
        private static global::System.IObservable<ForecastViewModels::DayForecastViewModel> __WhenAnyValue_000009B7C66C7672(global::LanviTix.Controls.Forecast.CloudCoverDetailsView obj)
        {
            // Choose receives, in order, the instance, the property name, two further arguments, a
            // getter, a factory returning the same accessor, and a fallback observable. The name,
            // the getter, the accessor, the dependency property and valueSelector must all refer
            // to DayData. If one drifted, a change to one property would be reported with another
            // property's value.
            return PluginObservationSource.Choose(
                obj,
                "DayData",
                6,
                false,
                static __o => __o.DayData,
                static () => static __e => __e.DayData,
                new CallbackPropertyObservable<global::LanviTix.Controls.Forecast.CloudCoverDetailsView, ForecastViewModels::DayForecastViewModel>(
                    objectToMonitor: obj,
                    subscribe: static (__source, __notify) =>
                    {
                        // The callback ignores its sender and property arguments and only calls
                        // __notify, so the current value is read afterwards by valueSelector. The
                        // returned token identifies this one registration, and the same token is
                        // needed later to remove it.
                        var __token = __source.RegisterPropertyChangedCallback(global::LanviTix.Controls.Forecast.CloudCoverDetailsView.DayDataProperty, (__sender, __property) => { __notify(); });
                        // Disposing the subscription unregisters with the same dependency property
                        // and token. Without this disposable, the control would keep calling
                        // __notify after the subscriber had gone. The outer lambdas are static, so
                        // the control arrives as __source instead of being captured. The inner
                        // callback cannot be static because it captures __notify.
                        return new global::ReactiveUI.Primitives.Disposables.ActionDisposable(() => ((global::Microsoft.UI.Xaml.DependencyObject)__source).UnregisterPropertyChangedCallback(global::LanviTix.Controls.Forecast.CloudCoverDetailsView.DayDataProperty, __token));
                    },
                    valueSelector: static (__source) => __source.DayData,
                    notifyInitial: true
                )
            );
        }

        /// <summary>
        /// Redirects a single call site on CloudCoverGradientView; as above, the Hours selector
        /// passed at that site is discarded and only the control reaches the builder.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "/pkF7ctAGxXP+QrK/bvMDtEBAABDbG91ZENvdmVyR3JhZGllbnRWaWV3LnhhbWwuY3M=")]
        internal static global::System.IObservable<global::System.Collections.Generic.List<ForecastViewModels::DayHourlyViewModel>> __Intercept_WhenAnyValue_0000180AACE698A1(
            this global::LanviTix.Controls.Forecast.CloudCoverGradientView objectToMonitor,
            global::System.Func<global::LanviTix.Controls.Forecast.CloudCoverGradientView, global::System.Collections.Generic.List<ForecastViewModels::DayHourlyViewModel>> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_0000180AACE698A1(objectToMonitor);

        /// <summary>
        /// Observes the Hours list of a CloudCoverGradientView through its HoursProperty dependency
        /// property.
        /// </summary>
        private static global::System.IObservable<global::System.Collections.Generic.List<ForecastViewModels::DayHourlyViewModel>> __WhenAnyValue_0000180AACE698A1(global::LanviTix.Controls.Forecast.CloudCoverGradientView obj)
        {
            // Same argument order as the DayData builder. Here every piece names Hours, including
            // the HoursProperty identifier used for registering and unregistering.
            return PluginObservationSource.Choose(
                obj,
                "Hours",
                6,
                false,
                static __o => __o.Hours,
                static () => static __e => __e.Hours,
                new CallbackPropertyObservable<global::LanviTix.Controls.Forecast.CloudCoverGradientView, global::System.Collections.Generic.List<ForecastViewModels::DayHourlyViewModel>>(
                    objectToMonitor: obj,
                    subscribe: static (__source, __notify) =>
                    {
                        // Registers on HoursProperty; any change to that dependency property,
                        // including setting a new list, triggers __notify.
                        var __token = __source.RegisterPropertyChangedCallback(global::LanviTix.Controls.Forecast.CloudCoverGradientView.HoursProperty, (__sender, __property) => { __notify(); });
                        // Unregisters the exact registration made above; the token and
                        // HoursProperty must stay paired, or a different callback, or none, would
                        // be removed.
                        return new global::ReactiveUI.Primitives.Disposables.ActionDisposable(() => ((global::Microsoft.UI.Xaml.DependencyObject)__source).UnregisterPropertyChangedCallback(global::LanviTix.Controls.Forecast.CloudCoverGradientView.HoursProperty, __token));
                    },
                    valueSelector: static (__source) => __source.Hours,
                    notifyInitial: true
                )
            );
        }

        /// <summary>
        /// One call site on DayTemperatureGradient lands here and returns the same kind of
        /// observable as the CloudCoverGradientView version, for a different control type.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "RzVMzNDnC9i8kWoXLBEmpfIBAABEYXlUZW1wZXJhdHVyZUdyYWRpZW50LnhhbWwuY3M=")]
        internal static global::System.IObservable<global::System.Collections.Generic.List<ForecastViewModels::DayHourlyViewModel>> __Intercept_WhenAnyValue_7FFFC4B2F323D624(
            this global::LanviTix.Controls.Forecast.DayTemperatureGradient objectToMonitor,
            global::System.Func<global::LanviTix.Controls.Forecast.DayTemperatureGradient, global::System.Collections.Generic.List<ForecastViewModels::DayHourlyViewModel>> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFC4B2F323D624(objectToMonitor);

        /// <summary>
        /// Builds the Hours observation for DayTemperatureGradient; the body differs from the
        /// CloudCoverGradientView builder only in the control type and its HoursProperty.
        /// </summary>
        private static global::System.IObservable<global::System.Collections.Generic.List<ForecastViewModels::DayHourlyViewModel>> __WhenAnyValue_7FFFC4B2F323D624(global::LanviTix.Controls.Forecast.DayTemperatureGradient obj)
        {
            // The static getter reads __o.Hours directly, with no cast, because the generic type
            // already fixes __o as DayTemperatureGradient.
            return PluginObservationSource.Choose(
                obj,
                "Hours",
                6,
                false,
                static __o => __o.Hours,
                static () => static __e => __e.Hours,
                new CallbackPropertyObservable<global::LanviTix.Controls.Forecast.DayTemperatureGradient, global::System.Collections.Generic.List<ForecastViewModels::DayHourlyViewModel>>(
                    objectToMonitor: obj,
                    subscribe: static (__source, __notify) =>
                    {
                        // Change callback on DayTemperatureGradient.HoursProperty; the returned
                        // token is captured by the disposal lambda on the next line.
                        var __token = __source.RegisterPropertyChangedCallback(global::LanviTix.Controls.Forecast.DayTemperatureGradient.HoursProperty, (__sender, __property) => { __notify(); });
                        // Tear-down for the subscription; removes the callback from the same
                        // control instance it was registered on.
                        return new global::ReactiveUI.Primitives.Disposables.ActionDisposable(() => ((global::Microsoft.UI.Xaml.DependencyObject)__source).UnregisterPropertyChangedCallback(global::LanviTix.Controls.Forecast.DayTemperatureGradient.HoursProperty, __token));
                    },
                    valueSelector: static (__source) => __source.Hours,
                    notifyInitial: true
                )
            );
        }

        /// <summary>
        /// Redirects one call site on ForecastDailyViewer that selects its ViewModel; the returned
        /// observable carries ForecastViewModel values.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "iWEgJeNnvj5Onj/EOBqH2oICAABGb3JlY2FzdERhaWx5Vmlld2VyLnhhbWwuY3M=")]
        internal static global::System.IObservable<ForecastViewModels::ForecastViewModel> __Intercept_WhenAnyValue_000034C99CBDFE83(
            this global::LanviTix.Controls.Forecast.ForecastDailyViewer objectToMonitor,
            global::System.Func<global::LanviTix.Controls.Forecast.ForecastDailyViewer, ForecastViewModels::ForecastViewModel> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_000034C99CBDFE83(objectToMonitor);

        /// <summary>
        /// Observes the ForecastDailyViewer.ViewModel dependency property.
        /// </summary>
        private static global::System.IObservable<ForecastViewModels::ForecastViewModel> __WhenAnyValue_000034C99CBDFE83(global::LanviTix.Controls.Forecast.ForecastDailyViewer obj)
        {
            // Follows the dependency-property pattern: the name "ViewModel", the getter, the
            // accessor factory and ViewModelProperty all describe the same property.
            return PluginObservationSource.Choose(
                obj,
                "ViewModel",
                6,
                false,
                static __o => __o.ViewModel,
                static () => static __e => __e.ViewModel,
                new CallbackPropertyObservable<global::LanviTix.Controls.Forecast.ForecastDailyViewer, ForecastViewModels::ForecastViewModel>(
                    objectToMonitor: obj,
                    subscribe: static (__source, __notify) =>
                    {
                        // Notifies on every change of ViewModelProperty; the new view model is
                        // read by valueSelector, not taken from the callback arguments.
                        var __token = __source.RegisterPropertyChangedCallback(global::LanviTix.Controls.Forecast.ForecastDailyViewer.ViewModelProperty, (__sender, __property) => { __notify(); });
                        // Removes the ViewModelProperty callback when the subscription is
                        // disposed.
                        return new global::ReactiveUI.Primitives.Disposables.ActionDisposable(() => ((global::Microsoft.UI.Xaml.DependencyObject)__source).UnregisterPropertyChangedCallback(global::LanviTix.Controls.Forecast.ForecastDailyViewer.ViewModelProperty, __token));
                    },
                    valueSelector: static (__source) => __source.ViewModel,
                    notifyInitial: true
                )
            );
        }

        /// <summary>
        /// The receiver here is a ForecastViewModel rather than a control, so its builder uses the
        /// INotifyPropertyChanged path instead of a dependency-property callback.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "iWEgJeNnvj5Onj/EOBqH2gEDAABGb3JlY2FzdERhaWx5Vmlld2VyLnhhbWwuY3M=")]
        internal static global::System.IObservable<global::System.Collections.Generic.List<ForecastViewModels::DayForecastViewModel>> __Intercept_WhenAnyValue_7FFFF312FB26B750(
            this global::LanviTix.Controls.Forecast.ViewModels.ForecastViewModel objectToMonitor,
            global::System.Func<global::LanviTix.Controls.Forecast.ViewModels.ForecastViewModel, global::System.Collections.Generic.List<ForecastViewModels::DayForecastViewModel>> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFF312FB26B750(objectToMonitor);

        /// <summary>
        /// Observes the Days list of a ForecastViewModel; the parameter type is written through the
        /// ForecastViewModels alias but is the same class as in the interceptor.
        /// </summary>
        private static global::System.IObservable<global::System.Collections.Generic.List<ForecastViewModels::DayForecastViewModel>> __WhenAnyValue_7FFFF312FB26B750(ForecastViewModels::ForecastViewModel obj)
        {
            // The fallback receives obj through an explicit cast to INotifyPropertyChanged. If the
            // instance does not implement that interface, the cast throws InvalidCastException as
            // soon as this method runs, before anyone subscribes. A null obj passes the cast
            // unchanged. The selector casts its argument back to ForecastViewModel because it
            // receives the instance under a wider type.
            return PluginObservationSource.Choose(
                obj,
                "Days",
                10,
                false,
                static __o => __o.Days,
                static () => static __e => __e.Days,
                new PropertyObservable<global::System.Collections.Generic.List<ForecastViewModels::DayForecastViewModel>>(
                    (global::System.ComponentModel.INotifyPropertyChanged)obj,
                    "Days",
                    static __o => ((ForecastViewModels::ForecastViewModel)__o).Days,
                    notifyInitial: true)
            );
        }

        /// <summary>
        /// Two attributes, so two separate call sites are both redirected to this one method; any
        /// change here affects both.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "iWEgJeNnvj5Onj/EOBqH2s8EAABGb3JlY2FzdERhaWx5Vmlld2VyLnhhbWwuY3M=")]
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "wQnLf8hxPLgXTXAnyHYNdxcMAABGb3JlY2FzdFZpZXdNb2RlbC5jcw==")]
        internal static global::System.IObservable<ForecastViewModels::FiveDayDetailType> __Intercept_WhenAnyValue_7FFFF3133C171BFA(
            this ForecastViewModels::ForecastViewModel objectToMonitor,
            global::System.Func<ForecastViewModels::ForecastViewModel, ForecastViewModels::FiveDayDetailType> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFF3133C171BFA(objectToMonitor);

        /// <summary>
        /// Observes FiveDayDetail, a FiveDayDetailType value, on a ForecastViewModel.
        /// </summary>
        private static global::System.IObservable<ForecastViewModels::FiveDayDetailType> __WhenAnyValue_7FFFF3133C171BFA(ForecastViewModels::ForecastViewModel obj)
        {
            // The property name appears twice, once for Choose and once for PropertyObservable;
            // both strings and both lambdas have to agree on FiveDayDetail.
            return PluginObservationSource.Choose(
                obj,
                "FiveDayDetail",
                10,
                false,
                static __o => __o.FiveDayDetail,
                static () => static __e => __e.FiveDayDetail,
                new PropertyObservable<ForecastViewModels::FiveDayDetailType>(
                    (global::System.ComponentModel.INotifyPropertyChanged)obj,
                    "FiveDayDetail",
                    static __o => ((ForecastViewModels::ForecastViewModel)__o).FiveDayDetail,
                    notifyInitial: true)
            );
        }

        /// <summary>
        /// Four attributes, so four call sites on AppBarToggleButton instances share this method
        /// and its builder.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "iWEgJeNnvj5Onj/EOBqH2rUFAABGb3JlY2FzdERhaWx5Vmlld2VyLnhhbWwuY3M=")]
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "iWEgJeNnvj5Onj/EOBqH2uAHAABGb3JlY2FzdERhaWx5Vmlld2VyLnhhbWwuY3M=")]
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "iWEgJeNnvj5Onj/EOBqH2gcKAABGb3JlY2FzdERhaWx5Vmlld2VyLnhhbWwuY3M=")]
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "iWEgJeNnvj5Onj/EOBqH2tsMAABGb3JlY2FzdERhaWx5Vmlld2VyLnhhbWwuY3M=")]
        internal static global::System.IObservable<global::System.Nullable<bool>> __Intercept_WhenAnyValue_7FFFF7FFE4E3850F(
            this global::Microsoft.UI.Xaml.Controls.AppBarToggleButton objectToMonitor,
            global::System.Func<global::Microsoft.UI.Xaml.Controls.AppBarToggleButton, global::System.Nullable<bool>> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFF7FFE4E3850F(objectToMonitor);

        /// <summary>
        /// IsChecked is bool? because a toggle button may be in an indeterminate state, so
        /// subscribers can receive null as well as true or false.
        /// </summary>
        private static global::System.IObservable<global::System.Nullable<bool>> __WhenAnyValue_7FFFF7FFE4E3850F(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton obj)
        {
            // The getter casts to ToggleButton, where IsChecked is declared. AppBarToggleButton
            // derives from ToggleButton, so the cast succeeds for any instance passed here.
            return PluginObservationSource.Choose(
                obj,
                "IsChecked",
                6,
                false,
                static __o => ((global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton)__o).IsChecked,
                static () => static __e => __e.IsChecked,
                new CallbackPropertyObservable<global::Microsoft.UI.Xaml.Controls.AppBarToggleButton, global::System.Nullable<bool>>(
                    objectToMonitor: obj,
                    subscribe: static (__source, __notify) =>
                    {
                        // Registration uses ToggleButton.IsCheckedProperty, the dependency
                        // property identifier declared on the base class, since AppBarToggleButton
                        // reaches it by inheritance.
                        var __token = __source.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (__sender, __property) => { __notify(); });
                        // Unregisters IsCheckedProperty with the saved token. valueSelector then
                        // repeats the ToggleButton cast used by the getter.
                        return new global::ReactiveUI.Primitives.Disposables.ActionDisposable(() => ((global::Microsoft.UI.Xaml.DependencyObject)__source).UnregisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, __token));
                    },
                    valueSelector: static (__source) => ((global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton)__source).IsChecked,
                    notifyInitial: true
                )
            );
        }

        /// <summary>
        /// Redirects a call site on TemperatureDetail that selects DayData; the builder has the
        /// same shape as the CloudCoverDetailsView one.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "AXLkBhc6b7JkVmn8W59GkNoDAABUZW1wZXJhdHVyZURldGFpbC54YW1sLmNz")]
        internal static global::System.IObservable<ForecastViewModels::DayForecastViewModel> __Intercept_WhenAnyValue_7FFFF145916B21CA(
            this global::LanviTix.Controls.Forecast.TemperatureDetail objectToMonitor,
            global::System.Func<global::LanviTix.Controls.Forecast.TemperatureDetail, ForecastViewModels::DayForecastViewModel> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFF145916B21CA(objectToMonitor);

        /// <summary>
        /// Observes TemperatureDetail.DayData, a DayForecastViewModel, through DayDataProperty.
        /// </summary>
        private static global::System.IObservable<ForecastViewModels::DayForecastViewModel> __WhenAnyValue_7FFFF145916B21CA(global::LanviTix.Controls.Forecast.TemperatureDetail obj)
        {
            // Identical in structure to the CloudCoverDetailsView DayData builder; only the
            // control type and its DayDataProperty identifier differ.
            return PluginObservationSource.Choose(
                obj,
                "DayData",
                6,
                false,
                static __o => __o.DayData,
                static () => static __e => __e.DayData,
                new CallbackPropertyObservable<global::LanviTix.Controls.Forecast.TemperatureDetail, ForecastViewModels::DayForecastViewModel>(
                    objectToMonitor: obj,
                    subscribe: static (__source, __notify) =>
                    {
                        // Change callback on TemperatureDetail.DayDataProperty; the token is kept
                        // for removal.
                        var __token = __source.RegisterPropertyChangedCallback(global::LanviTix.Controls.Forecast.TemperatureDetail.DayDataProperty, (__sender, __property) => { __notify(); });
                        // Removes that callback on dispose, so the control holds no reference to
                        // the subscriber's notify action afterwards.
                        return new global::ReactiveUI.Primitives.Disposables.ActionDisposable(() => ((global::Microsoft.UI.Xaml.DependencyObject)__source).UnregisterPropertyChangedCallback(global::LanviTix.Controls.Forecast.TemperatureDetail.DayDataProperty, __token));
                    },
                    valueSelector: static (__source) => __source.DayData,
                    notifyInitial: true
                )
            );
        }

        /// <summary>
        /// Each of the two ITectonicSettings interceptors, this one and the next, has its own
        /// builder, although both builders build the same observation.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "XBx94avPa8tMmNtHT4cbHecBAABXaW5kRGV0YWlsc1ZpZXcueGFtbC5jcw==")]
        internal static global::System.IObservable<WinUICore::MeasurementSystemType> __Intercept_WhenAnyValue_7FFFC73575C527CF(
            this global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings objectToMonitor,
            global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, WinUICore::MeasurementSystemType> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFC73575C527CF(objectToMonitor);

        /// <summary>
        /// Second interceptor with the same receiver and result types as the one above; it covers a
        /// different call site and forwards to its own builder.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "sQmcg7KSGv/4zGfBYPO4VnsNAABGb3JlY2FzdFJldHJpZXZhbC5jcw==")]
        internal static global::System.IObservable<WinUICore::MeasurementSystemType> __Intercept_WhenAnyValue_7FFFC735A3A12977(
            this global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings objectToMonitor,
            global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, WinUICore::MeasurementSystemType> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFC735A3A12977(objectToMonitor);

        /// <summary>
        /// Observes MeasurementSystem on an ITectonicSettings instance through
        /// INotifyPropertyChanged.
        /// </summary>
        private static global::System.IObservable<WinUICore::MeasurementSystemType> __WhenAnyValue_7FFFC73575C527CF(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings obj)
        {
            // The getter casts to ISceneTectonicSettings before reading MeasurementSystem. A
            // settings object that does not also implement ISceneTectonicSettings throws
            // InvalidCastException when the value is read. The fallback selector does the same
            // read, first casting its argument to ITectonicSettings and then to
            // ISceneTectonicSettings.
            return PluginObservationSource.Choose(
                obj,
                "MeasurementSystem",
                5,
                false,
                static __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)__o).MeasurementSystem,
                static () => static __e => __e.MeasurementSystem,
                new PropertyObservable<WinUICore::MeasurementSystemType>(
                    (global::System.ComponentModel.INotifyPropertyChanged)obj,
                    "MeasurementSystem",
                    static __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)((global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)__o)).MeasurementSystem,
                    notifyInitial: true)
            );
        }

        /// <summary>
        /// Same body as the builder above; since they are separate copies, changing one does not
        /// change the other.
        /// </summary>
        private static global::System.IObservable<WinUICore::MeasurementSystemType> __WhenAnyValue_7FFFC735A3A12977(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings obj)
        {
            // Same arguments as the earlier MeasurementSystem builder, including the
            // ISceneTectonicSettings cast in both lambdas.
            return PluginObservationSource.Choose(
                obj,
                "MeasurementSystem",
                5,
                false,
                static __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)__o).MeasurementSystem,
                static () => static __e => __e.MeasurementSystem,
                new PropertyObservable<WinUICore::MeasurementSystemType>(
                    (global::System.ComponentModel.INotifyPropertyChanged)obj,
                    "MeasurementSystem",
                    static __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)((global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)__o)).MeasurementSystem,
                    notifyInitial: true)
            );
        }

        /// <summary>
        /// Redirects one call site on WindDetailsView that selects its StringResourceObtainer.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "XBx94avPa8tMmNtHT4cbHZkCAABXaW5kRGV0YWlsc1ZpZXcueGFtbC5jcw==")]
        internal static global::System.IObservable<global::LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer> __Intercept_WhenAnyValue_0000320D908D2D53(
            this global::LanviTix.Controls.Forecast.WindDetailsView objectToMonitor,
            global::System.Func<global::LanviTix.Controls.Forecast.WindDetailsView, global::LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_0000320D908D2D53(objectToMonitor);

        /// <summary>
        /// Observes the StringResourceObtainer dependency property of a WindDetailsView; the values
        /// are IStringResourceObtainer references.
        /// </summary>
        private static global::System.IObservable<global::LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer> __WhenAnyValue_0000320D908D2D53(global::LanviTix.Controls.Forecast.WindDetailsView obj)
        {
            // Uses the dependency-property fallback; the string "StringResourceObtainer" must stay
            // in step with StringResourceObtainerProperty and the two lambdas.
            return PluginObservationSource.Choose(
                obj,
                "StringResourceObtainer",
                6,
                false,
                static __o => __o.StringResourceObtainer,
                static () => static __e => __e.StringResourceObtainer,
                new CallbackPropertyObservable<global::LanviTix.Controls.Forecast.WindDetailsView, global::LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer>(
                    objectToMonitor: obj,
                    subscribe: static (__source, __notify) =>
                    {
                        // Registers on StringResourceObtainerProperty; each change calls __notify,
                        // and valueSelector reads the new reference.
                        var __token = __source.RegisterPropertyChangedCallback(global::LanviTix.Controls.Forecast.WindDetailsView.StringResourceObtainerProperty, (__sender, __property) => { __notify(); });
                        // Unregisters the callback with the saved token when the subscription
                        // ends.
                        return new global::ReactiveUI.Primitives.Disposables.ActionDisposable(() => ((global::Microsoft.UI.Xaml.DependencyObject)__source).UnregisterPropertyChangedCallback(global::LanviTix.Controls.Forecast.WindDetailsView.StringResourceObtainerProperty, __token));
                    },
                    valueSelector: static (__source) => __source.StringResourceObtainer,
                    notifyInitial: true
                )
            );
        }

        /// <summary>
        /// Redirects a call site on DayArcTemperatureGradient whose result is the Todays24 list of
        /// the control's view model, a two-step property path.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "QIqLHHQEHOW5UaHr7AehF8gHAABEYXlBcmNUZW1wZXJhdHVyZUdyYWRpZW50LnhhbWwuY3M=")]
        internal static global::System.IObservable<global::System.Collections.Generic.List<ForecastViewModels::HourVm>> __Intercept_WhenAnyValue_7FFFC652076825B1(
            this global::LanviTix.Controls.Forecast.DayArcTemperatureGradient objectToMonitor,
            global::System.Func<global::LanviTix.Controls.Forecast.DayArcTemperatureGradient, global::System.Collections.Generic.List<ForecastViewModels::HourVm>> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFC652076825B1(objectToMonitor);

        /// <summary>
        /// Builds a chained observation: first the control's ViewModel, then Todays24 on whichever
        /// view model is current. Unlike the single-step builders, it wraps the result in a switch
        /// and a de-duplicating stage.
        /// </summary>
        private static global::System.IObservable<global::System.Collections.Generic.List<ForecastViewModels::HourVm>> __WhenAnyValue_7FFFC652076825B1(global::LanviTix.Controls.Forecast.DayArcTemperatureGradient obj)
        {
            // The parent observable watches the control's ViewModelProperty with notifyInitial
            // false, unlike the single-property builders. It is used only as the fallback handed
            // to ChooseDistinct below.
            var __parent1Signal = new CallbackPropertyObservable<global::LanviTix.Controls.Forecast.DayArcTemperatureGradient, ForecastViewModels::ForecastViewModel>(objectToMonitor: obj, subscribe: static (__source, __notify) =>
            {
                // Registers for changes of ViewModelProperty; as in the other builders, the
                // callback only signals, and valueSelector reads the view model.
                var __token = __source.RegisterPropertyChangedCallback(global::LanviTix.Controls.Forecast.DayArcTemperatureGradient.ViewModelProperty, (__sender, __property) => { __notify(); });
                // Unregisters the ViewModelProperty callback with its token; valueSelector reads
                // __source.ViewModel, the value passed on to the switch.
                return new global::ReactiveUI.Primitives.Disposables.ActionDisposable(() => ((global::Microsoft.UI.Xaml.DependencyObject)__source).UnregisterPropertyChangedCallback(global::LanviTix.Controls.Forecast.DayArcTemperatureGradient.ViewModelProperty, __token));
            }, valueSelector: static (__source) => __source.ViewModel, notifyInitial: false);
            // ChooseDistinct takes the same argument shape as Choose, with the parent observable
            // as its last argument. Whatever it returns is the stream of view models that drives
            // the switch.
            var __childSignal2nS =
                PluginObservationSource.ChooseDistinct(
                    obj,
                    "ViewModel",
                    6,
                    false,
                    static __o => __o.ViewModel,
                    static () => static __e => __e.ViewModel,
                    __parent1Signal
                );
            // For each view model from the source, the static selector chooses an inner
            // observable. Null maps to the shared empty instance, and a non-null model gets its
            // own Choose over Todays24, with a PropertyObservable fallback whose notifyInitial is
            // false. Example: if ViewModel goes A, null, B, the inner observables are A's
            // Todays24, then the empty instance, then B's Todays24.
            var __switch2nS = new SwitchMapSignal<ForecastViewModels::ForecastViewModel, global::System.Collections.Generic.List<ForecastViewModels::HourVm>>(__childSignal2nS, static __v => __v is null
                ? ImmutableEmptySignal<global::System.Collections.Generic.List<ForecastViewModels::HourVm>>.Instance
                : PluginObservationSource.Choose(
                    __v,
                    "Todays24",
                    10,
                    false,
                    static __o => __o.Todays24,
                    static () => static __e => __e.Todays24,
                    new PropertyObservable<global::System.Collections.Generic.List<ForecastViewModels::HourVm>>(
                        (global::System.ComponentModel.INotifyPropertyChanged)__v,
                        "Todays24",
                        static __o => ((ForecastViewModels::ForecastViewModel)__o).Todays24,
                        notifyInitial: false))
            );
            // UniqueSignal is given EqualityComparer.Default, which for List<HourVm> compares
            // references. A new list with identical items therefore counts as a different value,
            // while the same list instance reported twice compares equal.
            return new UniqueSignal<global::System.Collections.Generic.List<ForecastViewModels::HourVm>>(__switch2nS, global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.List<ForecastViewModels::HourVm>>.Default);
        }

        /// <summary>
        /// Redirects one call site selecting ForecastData on a ForecastViewModel; the result
        /// carries ForecastV2 values.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "ybbY+mrm8yGX/LeNdbVv11gEAABGb3JlY2FzdERhc2hib2FyZC54YW1sLmNz")]
        internal static global::System.IObservable<global::LanviTix.WinUI.Core.Models.Forecast.ForecastV2> __Intercept_WhenAnyValue_7FFFF3139AF86FAA(
            this ForecastViewModels::ForecastViewModel objectToMonitor,
            global::System.Func<ForecastViewModels::ForecastViewModel, global::LanviTix.WinUI.Core.Models.Forecast.ForecastV2> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFF3139AF86FAA(objectToMonitor);

        /// <summary>
        /// Two call sites share this interceptor. Its builder matches the one for the single-site
        /// interceptor above, but they are separate methods.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "TJiqvKo+jbMF2/57vQi4H9gVAABOb3djYXN0R3JhcGgueGFtbC5jcw==")]
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "89oKj8Ejib43VF4mLulYHr0PAABXZWVrbHlGb3JlY2FzdEdyYXBoLnhhbWwuY3M=")]
        internal static global::System.IObservable<global::LanviTix.WinUI.Core.Models.Forecast.ForecastV2> __Intercept_WhenAnyValue_7FFFF3131C6182D2(
            this ForecastViewModels::ForecastViewModel objectToMonitor,
            global::System.Func<ForecastViewModels::ForecastViewModel, global::LanviTix.WinUI.Core.Models.Forecast.ForecastV2> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFF3131C6182D2(objectToMonitor);

        /// <summary>
        /// Observes ForecastData on a ForecastViewModel through INotifyPropertyChanged.
        /// </summary>
        private static global::System.IObservable<global::LanviTix.WinUI.Core.Models.Forecast.ForecastV2> __WhenAnyValue_7FFFF3139AF86FAA(ForecastViewModels::ForecastViewModel obj)
        {
            // Choose receives the name "ForecastData" and a PropertyObservable built for the same
            // property; the explicit INotifyPropertyChanged cast throws at this point if the view
            // model lacks that interface.
            return PluginObservationSource.Choose(
                obj,
                "ForecastData",
                10,
                false,
                static __o => __o.ForecastData,
                static () => static __e => __e.ForecastData,
                new PropertyObservable<global::LanviTix.WinUI.Core.Models.Forecast.ForecastV2>(
                    (global::System.ComponentModel.INotifyPropertyChanged)obj,
                    "ForecastData",
                    static __o => ((ForecastViewModels::ForecastViewModel)__o).ForecastData,
                    notifyInitial: true)
            );
        }

        /// <summary>
        /// Duplicate of the ForecastData builder above, reached from the two call sites listed on
        /// its interceptor.
        /// </summary>
        private static global::System.IObservable<global::LanviTix.WinUI.Core.Models.Forecast.ForecastV2> __WhenAnyValue_7FFFF3131C6182D2(ForecastViewModels::ForecastViewModel obj)
        {
            // Same argument list as the previous ForecastData builder; keep the two in step if the
            // property is renamed.
            return PluginObservationSource.Choose(
                obj,
                "ForecastData",
                10,
                false,
                static __o => __o.ForecastData,
                static () => static __e => __e.ForecastData,
                new PropertyObservable<global::LanviTix.WinUI.Core.Models.Forecast.ForecastV2>(
                    (global::System.ComponentModel.INotifyPropertyChanged)obj,
                    "ForecastData",
                    static __o => ((ForecastViewModels::ForecastViewModel)__o).ForecastData,
                    notifyInitial: true)
            );
        }

        /// <summary>
        /// The result type is a nullable IPoint reference, so subscribers can receive null when
        /// ForecastLocation is unset.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "sQmcg7KSGv/4zGfBYPO4VpMIAABGb3JlY2FzdFJldHJpZXZhbC5jcw==")]
        internal static global::System.IObservable<global::Acme.Core.IPoint?> __Intercept_WhenAnyValue_000018B878C70816(
            this global::LanviTix.WinUI.Core.Settings.IClientSettingsBase objectToMonitor,
            global::System.Func<global::LanviTix.WinUI.Core.Settings.IClientSettingsBase, global::Acme.Core.IPoint?> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_000018B878C70816(objectToMonitor);

        /// <summary>
        /// Observes ForecastLocation on an IClientSettingsBase instance.
        /// </summary>
        private static global::System.IObservable<global::Acme.Core.IPoint?> __WhenAnyValue_000018B878C70816(global::LanviTix.WinUI.Core.Settings.IClientSettingsBase obj)
        {
            // The getter reads the property through the parameter's own type. The fallback
            // selector casts to WinUICore::Settings.IClientSettingsBase, which resolves to that
            // same interface, so the cast cannot fail for any instance passed here.
            return PluginObservationSource.Choose(
                obj,
                "ForecastLocation",
                5,
                false,
                static __o => __o.ForecastLocation,
                static () => static __e => __e.ForecastLocation,
                new PropertyObservable<global::Acme.Core.IPoint?>(
                    (global::System.ComponentModel.INotifyPropertyChanged)obj,
                    "ForecastLocation",
                    static __o => ((WinUICore::Settings.IClientSettingsBase)__o).ForecastLocation,
                    notifyInitial: true)
            );
        }

        /// <summary>
        /// Redirects a call site on NowcastGraph that selects its ViewModel.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "TJiqvKo+jbMF2/57vQi4H4IOAABOb3djYXN0R3JhcGgueGFtbC5jcw==")]
        internal static global::System.IObservable<ForecastViewModels::ForecastViewModel> __Intercept_WhenAnyValue_00001C403FB3DE12(
            this global::LanviTix.Controls.Forecast.NowcastGraph objectToMonitor,
            global::System.Func<global::LanviTix.Controls.Forecast.NowcastGraph, ForecastViewModels::ForecastViewModel> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_00001C403FB3DE12(objectToMonitor);

        /// <summary>
        /// Observes the NowcastGraph.ViewModel dependency property and yields ForecastViewModel
        /// values.
        /// </summary>
        private static global::System.IObservable<ForecastViewModels::ForecastViewModel> __WhenAnyValue_00001C403FB3DE12(global::LanviTix.Controls.Forecast.NowcastGraph obj)
        {
            // Dependency-property pattern again; "ViewModel", the getter, the accessor factory and
            // NowcastGraph.ViewModelProperty all refer to one property.
            return PluginObservationSource.Choose(
                obj,
                "ViewModel",
                6,
                false,
                static __o => __o.ViewModel,
                static () => static __e => __e.ViewModel,
                new CallbackPropertyObservable<global::LanviTix.Controls.Forecast.NowcastGraph, ForecastViewModels::ForecastViewModel>(
                    objectToMonitor: obj,
                    subscribe: static (__source, __notify) =>
                    {
                        // Callback on NowcastGraph.ViewModelProperty; only signals, with the value
                        // read afterwards.
                        var __token = __source.RegisterPropertyChangedCallback(global::LanviTix.Controls.Forecast.NowcastGraph.ViewModelProperty, (__sender, __property) => { __notify(); });
                        // Dispose removes the NowcastGraph callback by token.
                        return new global::ReactiveUI.Primitives.Disposables.ActionDisposable(() => ((global::Microsoft.UI.Xaml.DependencyObject)__source).UnregisterPropertyChangedCallback(global::LanviTix.Controls.Forecast.NowcastGraph.ViewModelProperty, __token));
                    },
                    valueSelector: static (__source) => __source.ViewModel,
                    notifyInitial: true
                )
            );
        }

        /// <summary>
        /// Redirects one call site reading a bool from a ForecastViewModel; its builder observes
        /// IsNowcastVisible.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "TJiqvKo+jbMF2/57vQi4H+cRAABOb3djYXN0R3JhcGgueGFtbC5jcw==")]
        internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_7FFFF3132F57B298(
            this ForecastViewModels::ForecastViewModel objectToMonitor,
            global::System.Func<ForecastViewModels::ForecastViewModel, bool> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFF3132F57B298(objectToMonitor);

        /// <summary>
        /// A second bool interceptor on ForecastViewModel, for a different call site; its builder
        /// observes IsDrawingForecast instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "wQnLf8hxPLgXTXAnyHYNd5wKAABGb3JlY2FzdFZpZXdNb2RlbC5jcw==")]
        internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_7FFFF312FC01AD16(
            this ForecastViewModels::ForecastViewModel objectToMonitor,
            global::System.Func<ForecastViewModels::ForecastViewModel, bool> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFF312FC01AD16(objectToMonitor);

        /// <summary>
        /// Observes IsNowcastVisible; the value is a plain bool, so it can never be null.
        /// </summary>
        private static global::System.IObservable<bool> __WhenAnyValue_7FFFF3132F57B298(ForecastViewModels::ForecastViewModel obj)
        {
            // The name string and both lambdas refer to IsNowcastVisible; the PropertyObservable
            // fallback depends on the view model raising PropertyChanged under that name.
            return PluginObservationSource.Choose(
                obj,
                "IsNowcastVisible",
                10,
                false,
                static __o => __o.IsNowcastVisible,
                static () => static __e => __e.IsNowcastVisible,
                new PropertyObservable<bool>(
                    (global::System.ComponentModel.INotifyPropertyChanged)obj,
                    "IsNowcastVisible",
                    static __o => ((ForecastViewModels::ForecastViewModel)__o).IsNowcastVisible,
                    notifyInitial: true)
            );
        }

        /// <summary>
        /// Observes IsDrawingForecast on the same view model type.
        /// </summary>
        private static global::System.IObservable<bool> __WhenAnyValue_7FFFF312FC01AD16(ForecastViewModels::ForecastViewModel obj)
        {
            // Same construction as the IsNowcastVisible builder, with "IsDrawingForecast" in both
            // name positions.
            return PluginObservationSource.Choose(
                obj,
                "IsDrawingForecast",
                10,
                false,
                static __o => __o.IsDrawingForecast,
                static () => static __e => __e.IsDrawingForecast,
                new PropertyObservable<bool>(
                    (global::System.ComponentModel.INotifyPropertyChanged)obj,
                    "IsDrawingForecast",
                    static __o => ((ForecastViewModels::ForecastViewModel)__o).IsDrawingForecast,
                    notifyInitial: true)
            );
        }

        /// <summary>
        /// The receiver is ForecastRetrieval, and its builder uses the INotifyPropertyChanged path
        /// rather than dependency-property callbacks.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "wQnLf8hxPLgXTXAnyHYNd10KAABGb3JlY2FzdFZpZXdNb2RlbC5jcw==")]
        internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_7FFFC40829F606A5(
            this global::LanviTix.Controls.Forecast.ForecastRetrieval objectToMonitor,
            global::System.Func<global::LanviTix.Controls.Forecast.ForecastRetrieval, bool> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFC40829F606A5(objectToMonitor);

        /// <summary>
        /// Observes the IsRetrieving flag of a ForecastRetrieval instance.
        /// </summary>
        private static global::System.IObservable<bool> __WhenAnyValue_7FFFC40829F606A5(global::LanviTix.Controls.Forecast.ForecastRetrieval obj)
        {
            // The explicit cast to INotifyPropertyChanged throws InvalidCastException here if
            // ForecastRetrieval does not implement it; the selector casts its argument back to
            // ForecastRetrieval to read IsRetrieving.
            return PluginObservationSource.Choose(
                obj,
                "IsRetrieving",
                10,
                false,
                static __o => __o.IsRetrieving,
                static () => static __e => __e.IsRetrieving,
                new PropertyObservable<bool>(
                    (global::System.ComponentModel.INotifyPropertyChanged)obj,
                    "IsRetrieving",
                    static __o => ((global::LanviTix.Controls.Forecast.ForecastRetrieval)__o).IsRetrieving,
                    notifyInitial: true)
            );
        }

        /// <summary>
        /// Redirects a call site on IClientSettings, the interface from the aliased
        /// Interfaces.Settings namespace, that reads a bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "wQnLf8hxPLgXTXAnyHYNd3wLAABGb3JlY2FzdFZpZXdNb2RlbC5jcw==")]
        internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_7FFFF28A2360240C(
            this Settings::IClientSettings objectToMonitor,
            global::System.Func<Settings::IClientSettings, bool> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFF28A2360240C(objectToMonitor);

        /// <summary>
        /// Observes IsForecastLocked on an IClientSettings instance.
        /// </summary>
        private static global::System.IObservable<bool> __WhenAnyValue_7FFFF28A2360240C(Settings::IClientSettings obj)
        {
            // The getter reads through IClientSettings, but the fallback selector casts to
            // WinUICore::Settings.IClientSettingsBase, a different interface. An instance that
            // does not implement it throws InvalidCastException when the fallback reads the value.
            return PluginObservationSource.Choose(
                obj,
                "IsForecastLocked",
                5,
                false,
                static __o => __o.IsForecastLocked,
                static () => static __e => __e.IsForecastLocked,
                new PropertyObservable<bool>(
                    (global::System.ComponentModel.INotifyPropertyChanged)obj,
                    "IsForecastLocked",
                    static __o => ((WinUICore::Settings.IClientSettingsBase)__o).IsForecastLocked,
                    notifyInitial: true)
            );
        }

        /// <summary>
        /// Redirects one call site on WeeklyForecastGraph. The return type is spelled with the full
        /// namespace, but it is the same ForecastViewModel type as the alias form in property1.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "89oKj8Ejib43VF4mLulYHowMAABXZWVrbHlGb3JlY2FzdEdyYXBoLnhhbWwuY3M=")]
        internal static global::System.IObservable<global::LanviTix.Controls.Forecast.ViewModels.ForecastViewModel> __Intercept_WhenAnyValue_7FFFED7BD02BAD9D(
            this global::LanviTix.Controls.Forecast.WeeklyForecastGraph objectToMonitor,
            global::System.Func<global::LanviTix.Controls.Forecast.WeeklyForecastGraph, ForecastViewModels::ForecastViewModel> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFED7BD02BAD9D(objectToMonitor);

        /// <summary>
        /// Observes the WeeklyForecastGraph.ViewModel dependency property.
        /// </summary>
        private static global::System.IObservable<ForecastViewModels::ForecastViewModel> __WhenAnyValue_7FFFED7BD02BAD9D(global::LanviTix.Controls.Forecast.WeeklyForecastGraph obj)
        {
            // Standard dependency-property arguments; WeeklyForecastGraph.ViewModelProperty below
            // must match the "ViewModel" name given here.
            return PluginObservationSource.Choose(
                obj,
                "ViewModel",
                6,
                false,
                static __o => __o.ViewModel,
                static () => static __e => __e.ViewModel,
                new CallbackPropertyObservable<global::LanviTix.Controls.Forecast.WeeklyForecastGraph, ForecastViewModels::ForecastViewModel>(
                    objectToMonitor: obj,
                    subscribe: static (__source, __notify) =>
                    {
                        // Registers for ViewModelProperty changes on the graph control and keeps
                        // the token.
                        var __token = __source.RegisterPropertyChangedCallback(global::LanviTix.Controls.Forecast.WeeklyForecastGraph.ViewModelProperty, (__sender, __property) => { __notify(); });
                        // Dispose unregisters the callback with that token.
                        return new global::ReactiveUI.Primitives.Disposables.ActionDisposable(() => ((global::Microsoft.UI.Xaml.DependencyObject)__source).UnregisterPropertyChangedCallback(global::LanviTix.Controls.Forecast.WeeklyForecastGraph.ViewModelProperty, __token));
                    },
                    valueSelector: static (__source) => __source.ViewModel,
                    notifyInitial: true
                )
            );
        }

        /// <summary>
        /// Redirects a call site whose result is MeasurementSystem reached through the view model's
        /// TectonicSettings, a two-step path handled by a chained builder.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "89oKj8Ejib43VF4mLulYHoQNAABXZWVrbHlGb3JlY2FzdEdyYXBoLnhhbWwuY3M=")]
        internal static global::System.IObservable<WinUICore::MeasurementSystemType> __Intercept_WhenAnyValue_7FFFF31371510B80(
            this ForecastViewModels::ForecastViewModel objectToMonitor,
            global::System.Func<ForecastViewModels::ForecastViewModel, WinUICore::MeasurementSystemType> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFF31371510B80(objectToMonitor);

        /// <summary>
        /// Chains TectonicSettings on the view model to MeasurementSystem on the current settings
        /// object; unlike the other chained builder, both steps use INotifyPropertyChanged.
        /// </summary>
        private static global::System.IObservable<WinUICore::MeasurementSystemType> __WhenAnyValue_7FFFF31371510B80(ForecastViewModels::ForecastViewModel obj)
        {
            // The parent observable watches TectonicSettings with notifyInitial false. The
            // explicit INotifyPropertyChanged cast throws here if the view model does not
            // implement it.
            var __parent1Signal = new PropertyObservable<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings>((global::System.ComponentModel.INotifyPropertyChanged)obj, "TectonicSettings", static __o => ((ForecastViewModels::ForecastViewModel)__o).TectonicSettings, notifyInitial: false);
            // ChooseDistinct receives the view model, the name "TectonicSettings" and the parent
            // observable as its fallback; its output feeds the switch.
            var __childSignal2nS =
                PluginObservationSource.ChooseDistinct(
                    obj,
                    "TectonicSettings",
                    10,
                    false,
                    static __o => __o.TectonicSettings,
                    static () => static __e => __e.TectonicSettings,
                    __parent1Signal
                );
            // A null TectonicSettings maps to the shared empty instance; a non-null one gets a
            // MeasurementSystem observation read through the ISceneTectonicSettings cast. Example:
            // if settings go S1, null, S2, the inner observables are S1's MeasurementSystem, then
            // empty, then S2's MeasurementSystem.
            var __switch2nS = new SwitchMapSignal<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, WinUICore::MeasurementSystemType>(__childSignal2nS, static __v => __v is null
                ? ImmutableEmptySignal<WinUICore::MeasurementSystemType>.Instance
                : PluginObservationSource.Choose(
                    __v,
                    "MeasurementSystem",
                    5,
                    false,
                    static __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)__o).MeasurementSystem,
                    static () => static __e => __e.MeasurementSystem,
                    new PropertyObservable<WinUICore::MeasurementSystemType>(
                        (global::System.ComponentModel.INotifyPropertyChanged)__v,
                        "MeasurementSystem",
                        static __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)((global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)__o)).MeasurementSystem,
                        notifyInitial: false))
            );
            // UniqueSignal compares successive MeasurementSystemType values with
            // EqualityComparer.Default, so its Equals decides which values count as equal.
            return new UniqueSignal<WinUICore::MeasurementSystemType>(__switch2nS, global::System.Collections.Generic.EqualityComparer<WinUICore::MeasurementSystemType>.Default);
        }

        /// <summary>
        /// Redirects one call site selecting ChartSeriesViewModel from a ForecastViewModel.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "89oKj8Ejib43VF4mLulYHlEOAABXZWVrbHlGb3JlY2FzdEdyYXBoLnhhbWwuY3M=")]
        internal static global::System.IObservable<ForecastViewModels::ChartSeriesViewModel> __Intercept_WhenAnyValue_7FFFF312CE2CD26E(
            this ForecastViewModels::ForecastViewModel objectToMonitor,
            global::System.Func<ForecastViewModels::ForecastViewModel, ForecastViewModels::ChartSeriesViewModel> property1,
            [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string? property1Expression = "",
            [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFF312CE2CD26E(objectToMonitor);

        /// <summary>
        /// Observes ChartSeriesViewModel on a ForecastViewModel through INotifyPropertyChanged.
        /// </summary>
        private static global::System.IObservable<ForecastViewModels::ChartSeriesViewModel> __WhenAnyValue_7FFFF312CE2CD26E(ForecastViewModels::ForecastViewModel obj)
        {
            // Single-step observation; the name "ChartSeriesViewModel" must match both the getter
            // and the fallback selector, which casts its argument back to ForecastViewModel.
            return PluginObservationSource.Choose(
                obj,
                "ChartSeriesViewModel",
                10,
                false,
                static __o => __o.ChartSeriesViewModel,
                static () => static __e => __e.ChartSeriesViewModel,
                new PropertyObservable<ForecastViewModels::ChartSeriesViewModel>(
                    (global::System.ComponentModel.INotifyPropertyChanged)obj,
                    "ChartSeriesViewModel",
                    static __o => ((ForecastViewModels::ForecastViewModel)__o).ChartSeriesViewModel,
                    notifyInitial: true)
            );
        }
    }
}
