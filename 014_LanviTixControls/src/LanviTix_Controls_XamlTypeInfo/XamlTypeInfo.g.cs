#pragma warning disable 1591

namespace LanviTix.Controls.LanviTix_Controls_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal partial class XamlTypeInfoProvider
    {
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType;
            lock (_xamlTypeCacheByType)
            {
                if (_xamlTypeCacheByType.TryGetValue(type, out xamlType))
                {
                    return xamlType;
                }

                int typeIndex = LookupTypeIndexByType(type);
                if(typeIndex != -1)
                {
                    xamlType = CreateXamlType(typeIndex);
                }

                global::Microsoft.UI.Xaml.Markup.XamlUserType userType = xamlType as global::Microsoft.UI.Xaml.Markup.XamlUserType;
                if (xamlType == null || (userType != null && userType.IsReturnTypeStub && !userType.IsLocalType))
                {
                    global::Microsoft.UI.Xaml.Markup.IXamlType moreXamlType = CheckOtherMetadataProvidersForType(type);
                    if (moreXamlType != null)
                    {
                        if (moreXamlType.IsConstructible || (xamlType == null)) 
                        { 
                            xamlType = moreXamlType; //this will have a proper usertype
                        }
                    }
                }

                if (xamlType != null)
                {
                    _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                    _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
                }
            }
            return xamlType;
        }

        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType;
            lock (_xamlTypeCacheByType)
            {
                if (_xamlTypeCacheByName.TryGetValue(typeName, out xamlType))
                {
                    return xamlType;
                }

                int typeIndex = LookupTypeIndexByName(typeName);
                if (typeIndex != -1)
                {
                    xamlType = CreateXamlType(typeIndex);
                }

                global::Microsoft.UI.Xaml.Markup.XamlUserType userType = xamlType as global::Microsoft.UI.Xaml.Markup.XamlUserType;
                if (xamlType == null || (userType != null && userType.IsReturnTypeStub && !userType.IsLocalType))
                {
                    global::Microsoft.UI.Xaml.Markup.IXamlType moreXamlType = CheckOtherMetadataProvidersForName(typeName);
                    if (moreXamlType != null)
                    {
                        if (moreXamlType.IsConstructible || (xamlType == null))
                        {
                            xamlType = moreXamlType; //this will have a proper usertype
                        }
                    }
                }

                if (xamlType != null)
                {
                    _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                    _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
                }
            }
            return xamlType;
        }


        public global::Microsoft.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (string.IsNullOrEmpty(longMemberName))
            {
                return null;
            }
            global::Microsoft.UI.Xaml.Markup.IXamlMember xamlMember;
            lock (_xamlMembers)
            {
                if (_xamlMembers.TryGetValue(longMemberName, out xamlMember))
                {
                    return xamlMember;
                }

                xamlMember = CreateXamlMember(longMemberName);
                if (xamlMember != null)
                {
                    _xamlMembers.Add(longMemberName, xamlMember);
                }
            }
            return xamlMember;
        }

        private void InitTypeTables()
        {
            _typeNameTable = new string[81];
            _typeNameTable[0] = "LanviTix.Controls.AutoHideContainer";
            _typeNameTable[1] = "Microsoft.UI.Xaml.Controls.UserControl";

            _typeNameTable[2] = "Int32";

            _typeNameTable[3] = "Object";

            _typeNameTable[4] = "Boolean";

            _typeNameTable[5] = "TimeSpan";

            _typeNameTable[6] = "System.ValueType";

            _typeNameTable[7] = "LanviTix.Controls.ConnectionWarning";
            _typeNameTable[8] = "Microsoft.UI.Xaml.Controls.ProgressRing";
            _typeNameTable[9] = "Microsoft.UI.Xaml.Controls.Control";

            _typeNameTable[10] = "Double";

            _typeNameTable[11] = "Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings";
            _typeNameTable[12] = "Microsoft.UI.Xaml.DependencyObject";
            _typeNameTable[13] = "LanviTix.WinUI.Presentation.Controls.Loading";
            _typeNameTable[14] = "LanviTix.WinUI.Presentation.ViewModels.Controls.LoadingVM";
            _typeNameTable[15] = "CommunityToolkit.Mvvm.ComponentModel.ObservableObject";
            _typeNameTable[16] = "LanviTix.Controls.ReactionPicker";
            _typeNameTable[17] = "LanviTix.Controls.ViewModels.Controls.ReactionPickerVM";
            _typeNameTable[18] = "LanviTix.Controls.Controls.ShortReactionPicker";
            _typeNameTable[19] = "LanviTix.Controls.ViewModels.Controls.ShortReactionPickerVM";
            _typeNameTable[20] = "LanviTix.Controls.DateTimeAndZonePicker";
            _typeNameTable[21] = "System.DateTimeOffset";

            _typeNameTable[22] = "System.TimeZoneInfo";

            _typeNameTable[23] = "System.Collections.Generic.ICollection`1<System.TimeZoneInfo>";

            _typeNameTable[24] = "String";

            _typeNameTable[25] = "System.Collections.ObjectModel.ReadOnlyCollection`1<System.TimeZoneInfo>";

            _typeNameTable[26] = "LanviTix.Controls.Forecast.AqiDisplayBar";

            _typeNameTable[27] = "Microsoft.UI.Xaml.Media.Brush";
            _typeNameTable[28] = "LanviTix.Controls.Forecast.CloudCoverGradientView";

            _typeNameTable[29] = "System.Collections.Generic.List`1<LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel>";

            _typeNameTable[30] = "LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel";
            _typeNameTable[31] = "ReactiveUI.Reactive.ReactiveObject";
            _typeNameTable[32] = "Windows.UI.Color";
            _typeNameTable[33] = "System.IObservable`1<ReactiveUI.IReactivePropertyChangedEventArgs`1<ReactiveUI.IReactiveObject>>";

            _typeNameTable[34] = "System.IObservable`1<System.Exception>";
            _typeNameTable[35] = "LanviTix.Controls.Forecast.CloudCoverDetailsView";
            _typeNameTable[36] = "LanviTix.Controls.Forecast.ViewModels.DayForecastViewModel";
            _typeNameTable[37] = "LanviTix.Controls.Forecast.DayTemperatureGradient";
            _typeNameTable[38] = "LanviTix.WinUI.Core.Converters.Forecast.ForecastIconTranslator";
            _typeNameTable[39] = "Microsoft.UI.Xaml.Controls.AppBarToggleButton";
            _typeNameTable[40] = "LanviTix.Controls.Forecast.TemperatureDetail";
            _typeNameTable[41] = "LanviTix.Controls.Forecast.PrecipDetailsView";
            _typeNameTable[42] = "LanviTix.Controls.Forecast.WindDetailsView";
            _typeNameTable[43] = "LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer";
            _typeNameTable[44] = "LanviTix.WinUI.Core.Interfaces.ITectonicSettings";
            _typeNameTable[45] = "LanviTix.Controls.Forecast.ForecastDailyViewer";
            _typeNameTable[46] = "LanviTix.Controls.Forecast.ViewModels.ForecastViewModel";
            _typeNameTable[47] = "SkiaSharp.Views.Windows.SKXamlCanvas";
            _typeNameTable[48] = "Microsoft.UI.Xaml.Controls.Canvas";
            _typeNameTable[49] = "Microsoft.UI.Xaml.Controls.Panel";
            _typeNameTable[50] = "SkiaSharp.SKSize";
            _typeNameTable[51] = "LanviTix.WinUI.Core.Converters.Forecast.MoonPhaseIconTranslator";
            _typeNameTable[52] = "LanviTix.Controls.Forecast.DayArcTemperatureGradient";

            _typeNameTable[53] = "Single";
            _typeNameTable[54] = "CommunityToolkit.Labs.WinUI.Shimmer";
            _typeNameTable[55] = "Microsoft.UI.Xaml.Controls.ProgressBar";
            _typeNameTable[56] = "Microsoft.UI.Xaml.Controls.Primitives.RangeBase";
            _typeNameTable[57] = "Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings";
            _typeNameTable[58] = "LanviTix.Controls.Forecast.TemperatureLabel";
            _typeNameTable[59] = "LanviTix.WinUI.Core.MeasurementSystemType";

            _typeNameTable[60] = "System.Enum";
            _typeNameTable[61] = "LanviTix.Controls.Forecast.ForecastDashboard";
            _typeNameTable[62] = "LanviTix.Controls.Forecast.Summary";
            _typeNameTable[63] = "LanviTix.Controls.Forecast.WeeklyForecastGraph";
            _typeNameTable[64] = "LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings";
            _typeNameTable[65] = "LanviTix.Controls.Forecast.HourlyForecast";
            _typeNameTable[66] = "LanviTix.Controls.Forecast.NowcastGraph";
            _typeNameTable[67] = "LanviTix.Controls.Forecast.ForecastDisplay";
            _typeNameTable[68] = "LanviTix.WinUI.Core.Interfaces.Forecast.IForecastInitializer";
            _typeNameTable[69] = "LanviTix.Controls.Forecast.WindIndicator";
            _typeNameTable[70] = "CommunityToolkit.WinUI.Effects";
            _typeNameTable[71] = "CommunityToolkit.WinUI.AttachedShadowBase";
            _typeNameTable[72] = "Microsoft.UI.Xaml.FrameworkElement";
            _typeNameTable[73] = "CommunityToolkit.WinUI.AttachedDropShadow";
            _typeNameTable[74] = "LanviTix.Controls.SegmentedControl";

            _typeNameTable[75] = "System.Collections.IEnumerable";
            _typeNameTable[76] = "LanviTix.Controls.LanviTixToggleButton";
            _typeNameTable[77] = "Microsoft.UI.Xaml.Controls.Primitives.ToggleButton";
            _typeNameTable[78] = "Microsoft.UI.Xaml.Controls.ContentControl";
            _typeNameTable[79] = "Microsoft.UI.Xaml.Controls.TreeViewNode";
            _typeNameTable[80] = "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>";

            _typeTable = new global::System.Type[81];
            _typeTable[0] = typeof(global::LanviTix.Controls.AutoHideContainer);
            _typeTable[1] = typeof(global::Microsoft.UI.Xaml.Controls.UserControl);
            _typeTable[2] = typeof(global::System.Int32);

            _typeTable[3] = typeof(global::System.Object);

            _typeTable[4] = typeof(global::System.Boolean);

            _typeTable[5] = typeof(global::System.TimeSpan);

            _typeTable[6] = typeof(global::System.ValueType);

            _typeTable[7] = typeof(global::LanviTix.Controls.ConnectionWarning);
            _typeTable[8] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressRing);
            _typeTable[9] = typeof(global::Microsoft.UI.Xaml.Controls.Control);

            _typeTable[10] = typeof(global::System.Double);

            _typeTable[11] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings);
            _typeTable[12] = typeof(global::Microsoft.UI.Xaml.DependencyObject);
            _typeTable[13] = typeof(global::LanviTix.WinUI.Presentation.Controls.Loading);
            _typeTable[14] = typeof(global::LanviTix.WinUI.Presentation.ViewModels.Controls.LoadingVM);
            _typeTable[15] = typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject);
            _typeTable[16] = typeof(global::LanviTix.Controls.ReactionPicker);
            _typeTable[17] = typeof(global::LanviTix.Controls.ViewModels.Controls.ReactionPickerVM);
            _typeTable[18] = typeof(global::LanviTix.Controls.Controls.ShortReactionPicker);
            _typeTable[19] = typeof(global::LanviTix.Controls.ViewModels.Controls.ShortReactionPickerVM);
            _typeTable[20] = typeof(global::LanviTix.Controls.DateTimeAndZonePicker);
            _typeTable[21] = typeof(global::System.DateTimeOffset);

            _typeTable[22] = typeof(global::System.TimeZoneInfo);

            _typeTable[23] = typeof(global::System.Collections.Generic.ICollection<global::System.TimeZoneInfo>);

            _typeTable[24] = typeof(global::System.String);

            _typeTable[25] = typeof(global::System.Collections.ObjectModel.ReadOnlyCollection<global::System.TimeZoneInfo>);

            _typeTable[26] = typeof(global::LanviTix.Controls.Forecast.AqiDisplayBar);

            _typeTable[27] = typeof(global::Microsoft.UI.Xaml.Media.Brush);
            _typeTable[28] = typeof(global::LanviTix.Controls.Forecast.CloudCoverGradientView);

            _typeTable[29] = typeof(global::System.Collections.Generic.List<global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel>);

            _typeTable[30] = typeof(global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel);
            _typeTable[31] = typeof(global::ReactiveUI.Reactive.ReactiveObject);
            _typeTable[32] = typeof(global::Windows.UI.Color);
            _typeTable[33] = typeof(global::System.IObservable<global::ReactiveUI.IReactivePropertyChangedEventArgs<global::ReactiveUI.IReactiveObject>>);

            _typeTable[34] = typeof(global::System.IObservable<global::System.Exception>);
            _typeTable[35] = typeof(global::LanviTix.Controls.Forecast.CloudCoverDetailsView);
            _typeTable[36] = typeof(global::LanviTix.Controls.Forecast.ViewModels.DayForecastViewModel);
            _typeTable[37] = typeof(global::LanviTix.Controls.Forecast.DayTemperatureGradient);
            _typeTable[38] = typeof(global::LanviTix.WinUI.Core.Converters.Forecast.ForecastIconTranslator);
            _typeTable[39] = typeof(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton);
            _typeTable[40] = typeof(global::LanviTix.Controls.Forecast.TemperatureDetail);
            _typeTable[41] = typeof(global::LanviTix.Controls.Forecast.PrecipDetailsView);
            _typeTable[42] = typeof(global::LanviTix.Controls.Forecast.WindDetailsView);
            _typeTable[43] = typeof(global::LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer);
            _typeTable[44] = typeof(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings);
            _typeTable[45] = typeof(global::LanviTix.Controls.Forecast.ForecastDailyViewer);
            _typeTable[46] = typeof(global::LanviTix.Controls.Forecast.ViewModels.ForecastViewModel);
            _typeTable[47] = typeof(global::SkiaSharp.Views.Windows.SKXamlCanvas);
            _typeTable[48] = typeof(global::Microsoft.UI.Xaml.Controls.Canvas);
            _typeTable[49] = typeof(global::Microsoft.UI.Xaml.Controls.Panel);
            _typeTable[50] = typeof(global::SkiaSharp.SKSize);
            _typeTable[51] = typeof(global::LanviTix.WinUI.Core.Converters.Forecast.MoonPhaseIconTranslator);
            _typeTable[52] = typeof(global::LanviTix.Controls.Forecast.DayArcTemperatureGradient);

            _typeTable[53] = typeof(global::System.Single);
            _typeTable[54] = typeof(global::CommunityToolkit.Labs.WinUI.Shimmer);
            _typeTable[55] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressBar);
            _typeTable[56] = typeof(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase);
            _typeTable[57] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings);
            _typeTable[58] = typeof(global::LanviTix.Controls.Forecast.TemperatureLabel);
            _typeTable[59] = typeof(global::LanviTix.WinUI.Core.MeasurementSystemType);

            _typeTable[60] = typeof(global::System.Enum);
            _typeTable[61] = typeof(global::LanviTix.Controls.Forecast.ForecastDashboard);
            _typeTable[62] = typeof(global::LanviTix.Controls.Forecast.Summary);
            _typeTable[63] = typeof(global::LanviTix.Controls.Forecast.WeeklyForecastGraph);
            _typeTable[64] = typeof(global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings);
            _typeTable[65] = typeof(global::LanviTix.Controls.Forecast.HourlyForecast);
            _typeTable[66] = typeof(global::LanviTix.Controls.Forecast.NowcastGraph);
            _typeTable[67] = typeof(global::LanviTix.Controls.Forecast.ForecastDisplay);
            _typeTable[68] = typeof(global::LanviTix.WinUI.Core.Interfaces.Forecast.IForecastInitializer);
            _typeTable[69] = typeof(global::LanviTix.Controls.Forecast.WindIndicator);
            _typeTable[70] = typeof(global::CommunityToolkit.WinUI.Effects);
            _typeTable[71] = typeof(global::CommunityToolkit.WinUI.AttachedShadowBase);
            _typeTable[72] = typeof(global::Microsoft.UI.Xaml.FrameworkElement);
            _typeTable[73] = typeof(global::CommunityToolkit.WinUI.AttachedDropShadow);
            _typeTable[74] = typeof(global::LanviTix.Controls.SegmentedControl);

            _typeTable[75] = typeof(global::System.Collections.IEnumerable);
            _typeTable[76] = typeof(global::LanviTix.Controls.LanviTixToggleButton);
            _typeTable[77] = typeof(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton);
            _typeTable[78] = typeof(global::Microsoft.UI.Xaml.Controls.ContentControl);
            _typeTable[79] = typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode);
            _typeTable[80] = typeof(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.TreeViewNode>);

        }

        private int LookupTypeIndexByName(string typeName)
        {
            if(_typeNameTable == null)
            {
                InitTypeTables();
            }
            for (int i=0; i<_typeNameTable.Length; i++)
            {
                if(0 == string.CompareOrdinal(_typeNameTable[i], typeName))
                {
                    return i;
                }
            }
            return -1;
        }

        private int LookupTypeIndexByType(global::System.Type type)
        {
            if(_typeTable == null)
            {
                InitTypeTables();
            }
            for (int i=0; i<_typeTable.Length; i++)
            {
                if(type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        private object Activate_0_AutoHideContainer() { return new global::LanviTix.Controls.AutoHideContainer(); }
        private object Activate_7_ConnectionWarning() { return new global::LanviTix.Controls.ConnectionWarning(); }
        private object Activate_8_ProgressRing() { return new global::Microsoft.UI.Xaml.Controls.ProgressRing(); }
        private object Activate_13_Loading() { return new global::LanviTix.WinUI.Presentation.Controls.Loading(); }
        private object Activate_14_LoadingVM() { return new global::LanviTix.WinUI.Presentation.ViewModels.Controls.LoadingVM(); }
        private object Activate_16_ReactionPicker() { return new global::LanviTix.Controls.ReactionPicker(); }
        private object Activate_17_ReactionPickerVM() { return new global::LanviTix.Controls.ViewModels.Controls.ReactionPickerVM(); }
        private object Activate_18_ShortReactionPicker() { return new global::LanviTix.Controls.Controls.ShortReactionPicker(); }
        private object Activate_20_DateTimeAndZonePicker() { return new global::LanviTix.Controls.DateTimeAndZonePicker(); }
        private object Activate_26_AqiDisplayBar() { return new global::LanviTix.Controls.Forecast.AqiDisplayBar(); }
        private object Activate_28_CloudCoverGradientView() { return new global::LanviTix.Controls.Forecast.CloudCoverGradientView(); }
        private object Activate_29_List() { return new global::System.Collections.Generic.List<global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel>(); }
        private object Activate_31_ReactiveObject() { return new global::ReactiveUI.Reactive.ReactiveObject(); }
        private object Activate_35_CloudCoverDetailsView() { return new global::LanviTix.Controls.Forecast.CloudCoverDetailsView(); }
        private object Activate_37_DayTemperatureGradient() { return new global::LanviTix.Controls.Forecast.DayTemperatureGradient(); }
        private object Activate_38_ForecastIconTranslator() { return new global::LanviTix.WinUI.Core.Converters.Forecast.ForecastIconTranslator(); }
        private object Activate_40_TemperatureDetail() { return new global::LanviTix.Controls.Forecast.TemperatureDetail(); }
        private object Activate_41_PrecipDetailsView() { return new global::LanviTix.Controls.Forecast.PrecipDetailsView(); }
        private object Activate_42_WindDetailsView() { return new global::LanviTix.Controls.Forecast.WindDetailsView(); }
        private object Activate_45_ForecastDailyViewer() { return new global::LanviTix.Controls.Forecast.ForecastDailyViewer(); }
        private object Activate_47_SKXamlCanvas() { return new global::SkiaSharp.Views.Windows.SKXamlCanvas(); }
        private object Activate_51_MoonPhaseIconTranslator() { return new global::LanviTix.WinUI.Core.Converters.Forecast.MoonPhaseIconTranslator(); }
        private object Activate_52_DayArcTemperatureGradient() { return new global::LanviTix.Controls.Forecast.DayArcTemperatureGradient(); }
        private object Activate_54_Shimmer() { return new global::CommunityToolkit.Labs.WinUI.Shimmer(); }
        private object Activate_55_ProgressBar() { return new global::Microsoft.UI.Xaml.Controls.ProgressBar(); }
        private object Activate_58_TemperatureLabel() { return new global::LanviTix.Controls.Forecast.TemperatureLabel(); }
        private object Activate_61_ForecastDashboard() { return new global::LanviTix.Controls.Forecast.ForecastDashboard(); }
        private object Activate_62_Summary() { return new global::LanviTix.Controls.Forecast.Summary(); }
        private object Activate_63_WeeklyForecastGraph() { return new global::LanviTix.Controls.Forecast.WeeklyForecastGraph(); }
        private object Activate_65_HourlyForecast() { return new global::LanviTix.Controls.Forecast.HourlyForecast(); }
        private object Activate_66_NowcastGraph() { return new global::LanviTix.Controls.Forecast.NowcastGraph(); }
        private object Activate_67_ForecastDisplay() { return new global::LanviTix.Controls.Forecast.ForecastDisplay(); }
        private object Activate_69_WindIndicator() { return new global::LanviTix.Controls.Forecast.WindIndicator(); }
        private object Activate_73_AttachedDropShadow() { return new global::CommunityToolkit.WinUI.AttachedDropShadow(); }
        private object Activate_74_SegmentedControl() { return new global::LanviTix.Controls.SegmentedControl(); }
        private object Activate_76_LanviTixToggleButton() { return new global::LanviTix.Controls.LanviTixToggleButton(); }
        private object Activate_79_TreeViewNode() { return new global::Microsoft.UI.Xaml.Controls.TreeViewNode(); }

        private void StaticInitializer_0_AutoHideContainer() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.AutoHideContainer).TypeHandle); }
        private void StaticInitializer_5_TimeSpan() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.TimeSpan).TypeHandle); }
        private void StaticInitializer_6_ValueType() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.ValueType).TypeHandle); }
        private void StaticInitializer_7_ConnectionWarning() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.ConnectionWarning).TypeHandle); }
        private void StaticInitializer_8_ProgressRing() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressRing).TypeHandle); }
        private void StaticInitializer_11_ProgressRingTemplateSettings() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings).TypeHandle); }
        private void StaticInitializer_13_Loading() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Controls.Loading).TypeHandle); }
        private void StaticInitializer_14_LoadingVM() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.ViewModels.Controls.LoadingVM).TypeHandle); }
        private void StaticInitializer_15_ObservableObject() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject).TypeHandle); }
        private void StaticInitializer_16_ReactionPicker() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.ReactionPicker).TypeHandle); }
        private void StaticInitializer_17_ReactionPickerVM() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.ViewModels.Controls.ReactionPickerVM).TypeHandle); }
        private void StaticInitializer_18_ShortReactionPicker() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Controls.ShortReactionPicker).TypeHandle); }
        private void StaticInitializer_19_ShortReactionPickerVM() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.ViewModels.Controls.ShortReactionPickerVM).TypeHandle); }
        private void StaticInitializer_20_DateTimeAndZonePicker() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.DateTimeAndZonePicker).TypeHandle); }
        private void StaticInitializer_21_DateTimeOffset() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.DateTimeOffset).TypeHandle); }
        private void StaticInitializer_22_TimeZoneInfo() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.TimeZoneInfo).TypeHandle); }
        private void StaticInitializer_23_ICollection() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.ICollection<global::System.TimeZoneInfo>).TypeHandle); }
        private void StaticInitializer_25_ReadOnlyCollection() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.ObjectModel.ReadOnlyCollection<global::System.TimeZoneInfo>).TypeHandle); }
        private void StaticInitializer_26_AqiDisplayBar() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.AqiDisplayBar).TypeHandle); }
        private void StaticInitializer_28_CloudCoverGradientView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.CloudCoverGradientView).TypeHandle); }
        private void StaticInitializer_29_List() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.List<global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel>).TypeHandle); }
        private void StaticInitializer_30_DayHourlyViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel).TypeHandle); }
        private void StaticInitializer_31_ReactiveObject() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ReactiveUI.Reactive.ReactiveObject).TypeHandle); }
        private void StaticInitializer_32_Color() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.UI.Color).TypeHandle); }
        private void StaticInitializer_33_IObservable() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.IObservable<global::ReactiveUI.IReactivePropertyChangedEventArgs<global::ReactiveUI.IReactiveObject>>).TypeHandle); }
        private void StaticInitializer_34_IObservable() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.IObservable<global::System.Exception>).TypeHandle); }
        private void StaticInitializer_35_CloudCoverDetailsView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.CloudCoverDetailsView).TypeHandle); }
        private void StaticInitializer_36_DayForecastViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.ViewModels.DayForecastViewModel).TypeHandle); }
        private void StaticInitializer_37_DayTemperatureGradient() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.DayTemperatureGradient).TypeHandle); }
        private void StaticInitializer_38_ForecastIconTranslator() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.Forecast.ForecastIconTranslator).TypeHandle); }
        private void StaticInitializer_40_TemperatureDetail() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.TemperatureDetail).TypeHandle); }
        private void StaticInitializer_41_PrecipDetailsView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.PrecipDetailsView).TypeHandle); }
        private void StaticInitializer_42_WindDetailsView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.WindDetailsView).TypeHandle); }
        private void StaticInitializer_43_IStringResourceObtainer() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer).TypeHandle); }
        private void StaticInitializer_44_ITectonicSettings() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings).TypeHandle); }
        private void StaticInitializer_45_ForecastDailyViewer() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.ForecastDailyViewer).TypeHandle); }
        private void StaticInitializer_46_ForecastViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.ViewModels.ForecastViewModel).TypeHandle); }
        private void StaticInitializer_47_SKXamlCanvas() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SkiaSharp.Views.Windows.SKXamlCanvas).TypeHandle); }

        private string[] _typeNameTable;
        private global::System.Type[] _typeTable;
        private global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;
    }
}

#pragma warning restore 1591
