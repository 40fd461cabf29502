namespace ReactiveUI.Binding.Generated.Interceptors.LanviTix.WinUI.Presentation {
  [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
  internal static partial class __ReactiveUIGeneratedBindings {
    private static global::System.IObservable<global::ReactiveUI.Binding.Reactive.PropertyValues<bool, bool, bool, double, bool, bool>> __WhenAnyValue_7FFFF28A4BAF10A1(global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings obj) {
      global::System.IObservable<bool> __p1 = new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(obj, "IsBladePinned", static __o => ((global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings)__o).IsBladePinned, true);
      global::System.IObservable<bool> __x_r1 = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct(obj, "IsBladePinned", 5, false, __o => __o.IsBladePinned, () => __e => __e.IsBladePinned, __p1);
      global::System.IObservable<bool> __p2 = new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(obj, "IsBladeDockedLeft", static __o => ((global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings)__o).IsBladeDockedLeft, true);
      global::System.IObservable<bool> __x_r2 = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct(obj, "IsBladeDockedLeft", 5, false, __o => __o.IsBladeDockedLeft, () => __e => __e.IsBladeDockedLeft, __p2);
      global::System.IObservable<bool> __p3 = new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(obj, "IsPanelPlacementActivated", static __o => ((global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings)__o).IsPanelPlacementActivated, true);
      global::System.IObservable<bool> __x_r3 = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct(obj, "IsPanelPlacementActivated", 5, false, __o => __o.IsPanelPlacementActivated, () => __e => __e.IsPanelPlacementActivated, __p3);
      global::System.IObservable<double> __p4 = new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<double>(obj, "BladeUserWidthPixels", static __o => ((global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings)__o).BladeUserWidthPixels, true);
      global::System.IObservable<double> __x_r4 = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct(obj, "BladeUserWidthPixels", 5, false, __o => __o.BladeUserWidthPixels, () => __e => __e.BladeUserWidthPixels, __p4);
      global::System.IObservable<bool> __p5 = new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(obj, "IsBladeFloating", static __o => ((global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings)__o).IsBladeFloating, true);
      global::System.IObservable<bool> __x_r5 = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct(obj, "IsBladeFloating", 5, false, __o => __o.IsBladeFloating, () => __e => __e.IsBladeFloating, __p5);
      global::System.IObservable<bool> __p6 = new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(obj, "IsPanelFloatingLookActivated", static __o => ((global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings)__o).IsPanelFloatingLookActivated, true);
      global::System.IObservable<bool> __x_r6 = global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.ChooseDistinct(obj, "IsPanelFloatingLookActivated", 5, false, __o => __o.IsPanelFloatingLookActivated, () => __e => __e.IsPanelFloatingLookActivated, __p6);
      return global::ReactiveUI.Primitives.Reactive.LinqExtensions.CombineLatest(__x_r1, __x_r2, __x_r3, __x_r4, __x_r5, __x_r6, (p1, p2, p3, p4, p5, p6) => new global::ReactiveUI.Binding.Reactive.PropertyValues<bool, bool, bool, double, bool, bool>(p1, p2, p3, p4, p5, p6));
    }

    [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "XE7Ux5MvKJC7y6r25VmK+Q8GAABWaWRlb1Rvb2xiYXJWTS5jcw==")]
    internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_7FFFF7241221D3A7(this global::LanviTix.WinUI.Presentation.ViewModels.VideoToolbarVM objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.VideoToolbarVM, bool> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")]string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath]string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber]int callerLineNumber = 0) {
      return __WhenAnyValue_7FFFF7241221D3A7(objectToMonitor);
    }

    private static global::System.IObservable<bool> __WhenAnyValue_7FFFF7241221D3A7(global::LanviTix.WinUI.Presentation.ViewModels.VideoToolbarVM obj) {
      return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose(obj, "IsRealLiveBroadcasting", 10, false, __o => __o.IsRealLiveBroadcasting, () => __e => __e.IsRealLiveBroadcasting, new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(obj, "IsRealLiveBroadcasting", static __o => ((global::LanviTix.WinUI.Presentation.ViewModels.VideoToolbarVM)__o).IsRealLiveBroadcasting, true));
    }

    [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "sydKkpEUBrFhiTVsdzGy0m4RAABNYWluUGFnZS54YW1sLmNz")]
    internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_7FFFFE9B3AC7A17E(this global::Microsoft.UI.Xaml.Controls.TeachingTip objectToMonitor, global::System.Func<global::Microsoft.UI.Xaml.Controls.TeachingTip, bool> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")]string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath]string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber]int callerLineNumber = 0) {
      return __WhenAnyValue_7FFFFE9B3AC7A17E(objectToMonitor);
    }

    [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "sydKkpEUBrFhiTVsdzGy0sNSAABNYWluUGFnZS54YW1sLmNz")]
    internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_7FFFFE9AAF7DC9DC(this global::Microsoft.UI.Xaml.Controls.TeachingTip objectToMonitor, global::System.Func<global::Microsoft.UI.Xaml.Controls.TeachingTip, bool> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")]string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath]string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber]int callerLineNumber = 0) {
      return __WhenAnyValue_7FFFFE9AAF7DC9DC(objectToMonitor);
    }

    private static global::System.IObservable<bool> __WhenAnyValue_7FFFFE9B3AC7A17E(global::Microsoft.UI.Xaml.Controls.TeachingTip obj) {
      return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose(obj, "IsOpen", 6, false, __o => __o.IsOpen, () => __e => __e.IsOpen, new global::ReactiveUI.Binding.Reactive.Observables.CallbackPropertyObservable<global::Microsoft.UI.Xaml.Controls.TeachingTip, bool>(obj, static (__source, __notify) => {
        var __token = __source.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.TeachingTip.IsOpenProperty, (__sender, __property) => __notify());
        return new global::ReactiveUI.Primitives.Disposables.ActionDisposable(() => __source.UnregisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.TeachingTip.IsOpenProperty, __token));
      }, static __source => __source.IsOpen, true));
    }

    private static global::System.IObservable<bool> __WhenAnyValue_7FFFFE9AAF7DC9DC(global::Microsoft.UI.Xaml.Controls.TeachingTip obj) {
      return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose(obj, "IsOpen", 6, false, __o => __o.IsOpen, () => __e => __e.IsOpen, new global::ReactiveUI.Binding.Reactive.Observables.CallbackPropertyObservable<global::Microsoft.UI.Xaml.Controls.TeachingTip, bool>(obj, static (__source, __notify) => {
        var __token = __source.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.TeachingTip.IsOpenProperty, (__sender, __property) => __notify());
        return new global::ReactiveUI.Primitives.Disposables.ActionDisposable(() => __source.UnregisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.TeachingTip.IsOpenProperty, __token));
      }, static __source => __source.IsOpen, true));
    }

    [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "sydKkpEUBrFhiTVsdzGy0pg0AABNYWluUGFnZS54YW1sLmNz")]
    internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_00001A93720058EB(this global::LanviTix.WinUI.Presentation.ViewModels.MainPageMessagesVM objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.MainPageMessagesVM, bool> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")]string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath]string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber]int callerLineNumber = 0) {
      return __WhenAnyValue_00001A93720058EB(objectToMonitor);
    }

    private static global::System.IObservable<bool> __WhenAnyValue_00001A93720058EB(global::LanviTix.WinUI.Presentation.ViewModels.MainPageMessagesVM obj) {
      return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose(obj, "IsNotifyVisible", 10, false, __o => __o.IsNotifyVisible, () => __e => __e.IsNotifyVisible, new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(obj, "IsNotifyVisible", static __o => ((global::LanviTix.WinUI.Presentation.ViewModels.MainPageMessagesVM)__o).IsNotifyVisible, true));
    }

    [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "sydKkpEUBrFhiTVsdzGy0iQ2AABNYWluUGFnZS54YW1sLmNz")]
    internal static global::System.IObservable<global::Microsoft.UI.Xaml.UIElement> __Intercept_WhenAnyValue_00001A939EEFC986(this global::LanviTix.WinUI.Presentation.ViewModels.MainPageMessagesVM objectToMonitor, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.MainPageMessagesVM, global::Microsoft.UI.Xaml.UIElement> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")]string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath]string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber]int callerLineNumber = 0) {
      return __WhenAnyValue_00001A939EEFC986(objectToMonitor);
    }

    private static global::System.IObservable<global::Microsoft.UI.Xaml.UIElement> __WhenAnyValue_00001A939EEFC986(global::LanviTix.WinUI.Presentation.ViewModels.MainPageMessagesVM obj) {
      return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose(obj, "BannerUIElement", 10, false, __o => __o.BannerUIElement, () => __e => __e.BannerUIElement, new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<global::Microsoft.UI.Xaml.UIElement>(obj, "BannerUIElement", static __o => ((global::LanviTix.WinUI.Presentation.ViewModels.MainPageMessagesVM)__o).BannerUIElement, true));
    }

    [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "sydKkpEUBrFhiTVsdzGy0sc5AABNYWluUGFnZS54YW1sLmNz")]
    internal static global::System.IObservable<bool> __Intercept_WhenAnyValue_7FFFC6E10D62D590(this global::TectonicWinUI.TectonicSettings objectToMonitor, global::System.Func<global::TectonicWinUI.TectonicSettings, bool> property1, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property1")]string property1Expression = "", [global::System.Runtime.CompilerServices.CallerFilePath]string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber]int callerLineNumber = 0) {
      return __WhenAnyValue_7FFFC6E10D62D590(objectToMonitor);
    }

    private static global::System.IObservable<bool> __WhenAnyValue_7FFFC6E10D62D590(global::TectonicWinUI.TectonicSettings obj) {
      return global::ReactiveUI.Binding.Reactive.Observables.PluginObservationSource.Choose(obj, "IsTectonicInitialized", 10, false, __o => __o.IsTectonicInitialized, () => __e => __e.IsTectonicInitialized, new global::ReactiveUI.Binding.Reactive.Observables.PropertyObservable<bool>(obj, "IsTectonicInitialized", static __o => ((global::TectonicWinUI.TectonicSettingsBase)(global::TectonicWinUI.TectonicSettings)__o).IsTectonicInitialized, true));
    }

    [global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, "PamNNgu1kFGfYqQ+m4i8s+wPAABQcmVzZXRzVmlld01vZGVsLmNz")]
    internal static global::System.IDisposable __Intercept_BindTo_00001819EC61E6B1(this global::System.IObservable<global::LanviTix.WinUI.Core.Interfaces.ISceneSettings> source, global::LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar.PresetsViewModel target, global::System.Func<global::LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar.PresetsViewModel, global::LanviTix.WinUI.Core.Interfaces.ISceneSettings> property, [global::System.Runtime.CompilerServices.CallerArgumentExpression("property")]string propertyExpression = "", [global::System.Runtime.CompilerServices.CallerFilePath]string callerFilePath = "", [global::System.Runtime.CompilerServices.CallerLineNumber]int callerLineNumber = 0) {
      return __BindTo_00001819EC61E6B1(source, target);
    }

    private static global::System.IDisposable __BindTo_00001819EC61E6B1(global::System.IObservable<global::LanviTix.WinUI.Core.Interfaces.ISceneSettings> source, global::LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar.PresetsViewModel target) {
      var __self0 = (global::System.Object)source;
      var __other0 = (global::System.Object)target;
      if (global::ReactiveUI.Binding.Reactive.BindingHooks.Any) {
        var __props1 = new global::ReactiveUI.Binding.Reactive.BindingHookProperty[] { global::ReactiveUI.Binding.Reactive.BindingHookProperty.Create<global::LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar.PresetsViewModel, global::LanviTix.WinUI.Core.Interfaces.ISceneSettings>(__o => __o.SelectedPreset, () => __p => __p.SelectedPreset) };
        var __props0 = global::System.Array.Empty<global::ReactiveUI.Binding.Reactive.BindingHookProperty>();
        if (!global::ReactiveUI.Binding.Reactive.BindingHooks.ShouldBind(__self0, __other0, __props0, __props1, global::ReactiveUI.Binding.Reactive.BindingDirection.OneWay)) {
          return global::ReactiveUI.Primitives.Disposables.EmptyDisposable.Instance;
        }
      }

      var __convertedSource0 = global::ReactiveUI.Binding.Reactive.Fallback.GeneratedConversion.Convert<global::LanviTix.WinUI.Core.Interfaces.ISceneSettings, global::LanviTix.WinUI.Core.Interfaces.ISceneSettings>(source, (global::ReactiveUI.Binding.Reactive.IBindingTypeConverter)null, (object)null, 1, true, (__value, __hint) => (true, __value), __value => __value);
      return global::ReactiveUI.Binding.Reactive.BindingErrors.Subscribe(global::ReactiveUI.Binding.Reactive.BindingSchedulers.ObserveOnViewThread(__convertedSource0, target), value => {
        if (global::System.Collections.Generic.EqualityComparer<global::LanviTix.WinUI.Core.Interfaces.ISceneSettings>.Default.Equals(target.SelectedPreset, value)) {
          return;
        }

        target.SelectedPreset = value;
      },"t => t.SelectedPreset");
    }
  }
}
