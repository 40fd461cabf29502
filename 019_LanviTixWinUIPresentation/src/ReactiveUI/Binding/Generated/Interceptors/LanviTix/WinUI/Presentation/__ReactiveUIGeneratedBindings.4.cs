/*
 * Reroutes specific WhenAnyValue calls on LegendV2ViewModel, ITectonicSettings, BladePageVM and
 * IClientSettings to fixed methods that observe named properties. Each intercept method is bound
 * to one call site by its InterceptsLocation attribute. It ignores the property lambdas and
 * caller-info arguments it receives and forwards only the monitored object, plus the selector in
 * the BladePageVM case, to a private builder. Every builder passes PluginObservationSource a
 * property name string, a typed accessor, a static expression factory and a ready-made
 * PropertyObservable, and the multi-property builders merge their per-property streams with
 * CombineLatest. The methods share no state, and the attribute type they use is declared at the
 * bottom and scoped to this file.
 */
using System;

namespace ReactiveUI.Binding.Generated.Interceptors.LanviTix.WinUI.Presentation
{
    internal static partial class __ReactiveUIGeneratedBindings
    {
        /// <summary>
        /// The data string ties this method to one WhenAnyValue call, and that call is routed here
        /// instead. The element type is IObservable&lt;bool&gt;, so subscribers receive the
        /// TectonicLoadingObservable instances themselves rather than their bool values, and must
        /// flatten the stream to reach the bools.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocation(1, "ZxInqr9Mp20EAwFpu2N2e5IZAABMZWdlbmRWMlZpZXdNb2RlbC5jcw==")]
        internal static global::System.IObservable<global::System.IObservable<bool>> __Intercept_WhenAnyValue_000001CD122D48FC(this global::LanviTix.WinUI.Presentation.AnimationProduct.LegendV2ViewModel objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.AnimationProduct.LegendV2ViewModel, global::System.IObservable<bool>> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_000001CD122D48FC(objectToMonitor);

        /// <summary>
        /// The result depends only on objectToMonitor, because property1 and the caller-info values
        /// are accepted and then dropped. Editing the lambda at the call site therefore does not
        /// change what is watched; __WhenAnyValue_000001CD3AEFDEE2 always reads Timestamp.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocation(1, "ZxInqr9Mp20EAwFpu2N2exkbAABMZWdlbmRWMlZpZXdNb2RlbC5jcw==")]
        internal static global::System.IObservable<global::System.DateTimeOffset> __Intercept_WhenAnyValue_000001CD3AEFDEE2(this global::LanviTix.WinUI.Presentation.AnimationProduct.LegendV2ViewModel objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.AnimationProduct.LegendV2ViewModel, global::System.DateTimeOffset> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_000001CD3AEFDEE2(objectToMonitor);

        /// <summary>
        /// None of the five selectors is used. The order of the type arguments in PropertyValues
        /// (bool, string, AnimationType, nullable PerStationProductType, int) must stay in step
        /// with the order in which __WhenAnyValue_7FFFC7361079A21E builds and combines its streams.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocation(1, "ZxInqr9Mp20EAwFpu2N2e5IfAABMZWdlbmRWMlZpZXdNb2RlbC5jcw==")]
        internal static global::System.IObservable<global::ReactiveUI.Binding.Reactive.PropertyValues<bool, string, global::LanviTix.WinUI.Core.AnimationType, global::LanviTix.WinUI.Core.PerStationProductType?, int>> __Intercept_WhenAnyValue_7FFFC7361079A21E(this global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings objectToMonitor, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, bool> property1, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, string> property2, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, global::LanviTix.WinUI.Core.AnimationType> property3, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, global::LanviTix.WinUI.Core.PerStationProductType?> property4, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, int> property5, [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property2))] string property2Expression = "", [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property3))] string property3Expression = "", [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property4))] string property4Expression = "", [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property5))] string property5Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFC7361079A21E(objectToMonitor);

        /// <summary>
        /// The returned stream carries the IRadarPaletteCollection reference read from
        /// RadarPalettes, so only the RadarPalettes property itself is observed here and no member
        /// of the collection is.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocation(1, "ZxInqr9Mp20EAwFpu2N2e81AAABMZWdlbmRWMlZpZXdNb2RlbC5jcw==")]
        internal static global::System.IObservable<global::LanviTix.WinUI.Core.Interfaces.IRadarPaletteCollection> __Intercept_WhenAnyValue_7FFFC73577195702(this global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings objectToMonitor, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, global::LanviTix.WinUI.Core.Interfaces.IRadarPaletteCollection> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFC73577195702(objectToMonitor);

        /// <summary>
        /// This is the only intercept method that forwards a call-site argument, the selector. The
        /// selector turns Title, IsSelected and TitleContainer into the string the caller sees, so
        /// the shape of that result is still decided at the call site.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocation(1, "8J6x0iiclvGUpvFhS1dRfSIKAABCbGFkZVBhZ2VWTS5jcw==")]
        internal static global::System.IObservable<string> __Intercept_WhenAnyValue_7FFFE6F4B1E4CB25(this global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.BladePageVM objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.BladePageVM, string> property1, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.BladePageVM, bool> property2, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.BladePageVM, global::LanviTix.WinUI.Core.Interfaces.ITitleContainer> property3, global::System.Func<string, bool, global::LanviTix.WinUI.Core.Interfaces.ITitleContainer, string> selector, [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property2))] string property2Expression = "", [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property3))] string property3Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFE6F4B1E4CB25(objectToMonitor, selector);

        /// <summary>
        /// Observes IsBladePinned on IClientSettings through __WhenAnyValue_7FFFF28AA956A223.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocation(1, "Twg07fdepzMulmbM6N4fm7wFAABCbGFkZVZNLmNz")]
        internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_7FFFF28AA956A223(this global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings objectToMonitor, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings, bool> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFF28AA956A223(objectToMonitor);

        /// <summary>
        /// It has the same signature shape as the method above, but it is bound to a different call
        /// site and returns the observable built by __WhenAnyValue_7FFFF28ABD20CF6A.
        /// </summary>
        [global::System.Runtime.CompilerServices.InterceptsLocation(1, "PNlkSfR+TfNhW2uLakfqwBQJAABNYXBUb29sc1ZNLmNz")]
        internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_7FFFF28ABD20CF6A(this global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings objectToMonitor, global::System.Func<global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings, bool> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression(nameof(property1))] string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0) =>
            __WhenAnyValue_7FFFF28ABD20CF6A(objectToMonitor);

        /// <summary>
        /// The name string, the compiled accessor, the static expression factory and the
        /// PropertyObservable accessor all refer to TectonicLoadingObservable. Renaming that
        /// property means changing all four of them together.
        /// </summary>
        private static global::System.IObservable<global::System.IObservable<bool>> __WhenAnyValue_000001CD122D48FC(
            global::LanviTix.WinUI.Presentation.AnimationProduct.LegendV2ViewModel obj)
            => global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Presentation.AnimationProduct.LegendV2ViewModel, global::System.IObservable<bool>>(obj, "TectonicLoadingObservable", 10, false, __o => __o.TectonicLoadingObservable, static () => static __e => __e.TectonicLoadingObservable, new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::System.IObservable<bool>>(obj, "TectonicLoadingObservable", (global::System.ComponentModel.INotifyPropertyChanged __o) => ((global::LanviTix.WinUI.Presentation.AnimationProduct.LegendV2ViewModel)__o).TectonicLoadingObservable, true));

        /// <summary>
        /// This follows the same pattern as the builder above. It passes the name "Timestamp" and
        /// the number 10 to Choose, and builds a PropertyObservable that casts the
        /// INotifyPropertyChanged sender back to LegendV2ViewModel before reading Timestamp.
        /// </summary>
        private static global::System.IObservable<global::System.DateTimeOffset> __WhenAnyValue_000001CD3AEFDEE2(
            global::LanviTix.WinUI.Presentation.AnimationProduct.LegendV2ViewModel obj)
            => global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Presentation.AnimationProduct.LegendV2ViewModel, global::System.DateTimeOffset>(obj, "Timestamp", 10, false, __o => __o.Timestamp, static () => static __e => __e.Timestamp, new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::System.DateTimeOffset>(obj, "Timestamp", (global::System.ComponentModel.INotifyPropertyChanged __o) => ((global::LanviTix.WinUI.Presentation.AnimationProduct.LegendV2ViewModel)__o).Timestamp, true));

        /// <summary>
        /// Builds one stream for each of five ITectonicSettings properties and combines them into a
        /// single PropertyValues stream. Unlike the single-property builders, these streams come
        /// from ChooseDistinct rather than Choose.
        /// </summary>
        private static global::System.IObservable<global::ReactiveUI.Binding.Reactive.PropertyValues<bool, string, global::LanviTix.WinUI.Core.AnimationType, global::LanviTix.WinUI.Core.PerStationProductType?, int>> __WhenAnyValue_7FFFC7361079A21E(
            global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings obj)
        {
            // The PropertyObservable is built first because it is the last argument of the
            // ChooseDistinct call that follows.
            var propertyObservable1 = new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(obj, "IsPerStationSelected", (global::System.ComponentModel.INotifyPropertyChanged __o) => ((global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)__o).IsPerStationSelected, true);
            
            // The number 5 matches the other ITectonicSettings builders, while the
            // LegendV2ViewModel and BladePageVM builders pass 10.
            var observable1 = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, bool>(obj, "IsPerStationSelected", 5, false, __o => __o.IsPerStationSelected, static () => static __e => __e.IsPerStationSelected, propertyObservable1);
            // PerStationId, AnimationType and PerStationElevation are read through a cast to
            // ISceneTectonicSettings, while IsPerStationSelected and SelectedStationProduct are
            // read directly on ITectonicSettings. An explicit interface cast throws
            // InvalidCastException at read time if the object does not implement
            // ISceneTectonicSettings.
            var propertyObservable2 = new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<string>(obj, "PerStationId", (global::System.ComponentModel.INotifyPropertyChanged __o) => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)__o).PerStationId, true);
            
            var observable2 = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, string>(obj, "PerStationId", 5, false, __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)__o).PerStationId, static () => static __e => __e.PerStationId, propertyObservable2);
            // The PropertyObservable reads AnimationType through the double cast, first to
            // ITectonicSettings and then to ISceneTectonicSettings, while the static expression
            // factory names __e.AnimationType directly on ITectonicSettings. Both must still
            // resolve to the same member after any interface change.
            var propertyObservable3 = new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::LanviTix.WinUI.Core.AnimationType>(obj, "AnimationType", (global::System.ComponentModel.INotifyPropertyChanged __o) => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)__o).AnimationType, true);
            
            var observable3 = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, global::LanviTix.WinUI.Core.AnimationType>(obj, "AnimationType", 5, false, __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)__o).AnimationType, static () => static __e => __e.AnimationType, propertyObservable3);
            // SelectedStationProduct is a nullable PerStationProductType, so this stream can carry
            // null, and p4 in the combine step can be null as well.
            var propertyObservable4 = new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::LanviTix.WinUI.Core.PerStationProductType?>(obj, "SelectedStationProduct", (global::System.ComponentModel.INotifyPropertyChanged __o) => ((global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)__o).SelectedStationProduct, true);
            
            var observable4 = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, global::LanviTix.WinUI.Core.PerStationProductType?>(obj, "SelectedStationProduct", 5, false, __o => __o.SelectedStationProduct, static () => static __e => __e.SelectedStationProduct, propertyObservable4);
            // PerStationElevation is the fifth stream and becomes p5 in the combined result.
            var propertyObservable5 = new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<int>(obj, "PerStationElevation", (global::System.ComponentModel.INotifyPropertyChanged __o) => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)__o).PerStationElevation, true);
            
            var observable5 = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, int>(obj, "PerStationElevation", 5, false, __o => ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)__o).PerStationElevation, static () => static __e => __e.PerStationElevation, propertyObservable5);
            // The static lambda copies the five latest values into PropertyValues in parameter
            // order. For example, IsPerStationSelected=true and PerStationElevation=3 become
            // p1=true and p5=3, so reordering these arguments silently changes which field carries
            // which property.
            return global::ReactiveUI.Primitives.Reactive.LinqExtensions.CombineLatest<bool, string, global::LanviTix.WinUI.Core.AnimationType, global::LanviTix.WinUI.Core.PerStationProductType?, int, global::ReactiveUI.Binding.Reactive.PropertyValues<bool, string, global::LanviTix.WinUI.Core.AnimationType, global::LanviTix.WinUI.Core.PerStationProductType?, int>>(observable1, observable2, observable3, observable4, observable5, static (bool p1, string p2, global::LanviTix.WinUI.Core.AnimationType p3, global::LanviTix.WinUI.Core.PerStationProductType? p4, int p5) => new global::ReactiveUI.Binding.Reactive.PropertyValues<bool, string, global::LanviTix.WinUI.Core.AnimationType, global::LanviTix.WinUI.Core.PerStationProductType?, int>(p1, p2, p3, p4, p5));
        }

        /// <summary>
        /// Uses Choose rather than ChooseDistinct and passes 5, like the other ITectonicSettings
        /// calls. The accessor reads RadarPalettes after casting the sender back to
        /// ITectonicSettings.
        /// </summary>
        private static global::System.IObservable<global::LanviTix.WinUI.Core.Interfaces.IRadarPaletteCollection> __WhenAnyValue_7FFFC73577195702(
            global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings obj)
            => global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings, global::LanviTix.WinUI.Core.Interfaces.IRadarPaletteCollection>(obj, "RadarPalettes", 5, false, __o => __o.RadarPalettes, static () => static __e => __e.RadarPalettes, new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::LanviTix.WinUI.Core.Interfaces.IRadarPaletteCollection>(obj, "RadarPalettes", (global::System.ComponentModel.INotifyPropertyChanged __o) => ((global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)__o).RadarPalettes, true));

        /// <summary>
        /// Combines Title, IsSelected and TitleContainer on BladePageVM and runs the caller's
        /// selector over their latest values. The string that comes out is whatever the selector
        /// returns.
        /// </summary>
        private static global::System.IObservable<string> __WhenAnyValue_7FFFE6F4B1E4CB25(
            global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.BladePageVM obj,
            global::System.Func<string, bool, global::LanviTix.WinUI.Core.Interfaces.ITitleContainer, string> selector)
        {
            // Each of the three properties here follows the same two steps: build a
            // PropertyObservable with a cast back to BladePageVM, then wrap it with ChooseDistinct
            // using the same name string.
            var propertyObservable1 = new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<string>(obj, "Title", (global::System.ComponentModel.INotifyPropertyChanged __o) => ((global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.BladePageVM)__o).Title, true);
            
            // The number 10 matches the LegendV2ViewModel builders rather than the 5 used for the
            // settings interfaces.
            var observable1 = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.BladePageVM, string>(obj, "Title", 10, false, __o => __o.Title, static () => static __e => __e.Title, propertyObservable1);
            var propertyObservable2 = new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(obj, "IsSelected", (global::System.ComponentModel.INotifyPropertyChanged __o) => ((global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.BladePageVM)__o).IsSelected, true);
            
            var observable2 = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.BladePageVM, bool>(obj, "IsSelected", 10, false, __o => __o.IsSelected, static () => static __e => __e.IsSelected, propertyObservable2);
            var propertyObservable3 = new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::LanviTix.WinUI.Core.Interfaces.ITitleContainer>(obj, "TitleContainer", (global::System.ComponentModel.INotifyPropertyChanged __o) => ((global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.BladePageVM)__o).TitleContainer, true);
            
            var observable3 = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.BladePageVM, global::LanviTix.WinUI.Core.Interfaces.ITitleContainer>(obj, "TitleContainer", 10, false, __o => __o.TitleContainer, static () => static __e => __e.TitleContainer, propertyObservable3);
            // The selector receives the values in the order (Title, IsSelected, TitleContainer),
            // so its parameter list at the call site must match this argument order.
            return global::ReactiveUI.Primitives.Reactive.LinqExtensions.CombineLatest<string, bool, global::LanviTix.WinUI.Core.Interfaces.ITitleContainer, string>(observable1, observable2, observable3, selector);
        }

        /// <summary>
        /// Observes IsBladePinned with Choose and the number 5. The PropertyObservable casts the
        /// sender back to IClientSettings before reading the property.
        /// </summary>
        private static global::System.IObservable<bool> __WhenAnyValue_7FFFF28AA956A223(
            global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings obj)
            => global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose<global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings, bool>(obj, "IsBladePinned", 5, false, __o => __o.IsBladePinned, static () => static __e => __e.IsBladePinned, new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(obj, "IsBladePinned", (global::System.ComponentModel.INotifyPropertyChanged __o) => ((global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings)__o).IsBladePinned, true));
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// AllowMultiple is set so that one method can carry more than one InterceptsLocation attribute
    /// and serve several call sites.
    /// </summary>
    [global::System.AttributeUsage(global::System.AttributeTargets.Method, AllowMultiple = true)]
    file sealed class InterceptsLocationAttribute : global::System.Attribute
    {
        /// <summary>
        /// The version and data values are used where the attribute is applied, not at run time, so
        /// the constructor keeps no fields.
        /// </summary>
        public InterceptsLocationAttribute(int version, string data)
        {
            // The discards mark both parameters as used without storing them.
            _ = version;
            _ = data;
        }
    }
}
