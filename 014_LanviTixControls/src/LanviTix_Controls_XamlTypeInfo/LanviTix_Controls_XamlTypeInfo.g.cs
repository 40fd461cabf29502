using System;

namespace LanviTix.Controls.LanviTix_Controls_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        /// <summary>
        /// Create a partially populated Microsoft.UI.Xaml.Markup.IXamlType, whose TypeName is
        /// the argument string, and whose UnderlyingType matches the name argument if found.
        /// This branching is done in-line for each type that belongs to the project the code is
        /// being inlined into, so that only one TypeName-to-UnderlyingType search actually
        /// occurs (all below generated code is typically inlined into a library-specific class).
        /// </summary>
        private Microsoft.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            System.Type type = _typeTable[typeIndex];

            switch (typeIndex)
            {
            case 0: // LanviTix.Controls.AutoHideContainer
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_0_AutoHideContainer;
                userType.StaticInitializer = StaticInitializer_0_AutoHideContainer;
                userType.AddMemberName("ShowingTime");
                userType.AddMemberName("HiddenContent");
                userType.AddMemberName("IsAutoHiding");
                userType.AddMemberName("Interval");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 1:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 2:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 3:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 4:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 5:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = StaticInitializer_5_TimeSpan;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 6: // System.ValueType
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.StaticInitializer = StaticInitializer_6_ValueType;
                xamlType = userType;
                break;

            case 7:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_7_ConnectionWarning;
                userType.StaticInitializer = StaticInitializer_7_ConnectionWarning;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 8:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_8_ProgressRing;
                userType.StaticInitializer = StaticInitializer_8_ProgressRing;
                userType.AddMemberName("IsActive");
                userType.AddMemberName("IsIndeterminate");
                userType.AddMemberName("Maximum");
                userType.AddMemberName("Minimum");
                userType.AddMemberName("TemplateSettings");
                userType.AddMemberName("Value");
                xamlType = userType;
                break;

            case 9:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 10:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 11:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                userType.StaticInitializer = StaticInitializer_11_ProgressRingTemplateSettings;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 12:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 13:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_13_Loading;
                userType.StaticInitializer = StaticInitializer_13_Loading;
                userType.AddMemberName("ViewModel");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 14:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                userType.StaticInitializer = StaticInitializer_14_LoadingVM;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 15: // CommunityToolkit.Mvvm.ComponentModel.ObservableObject
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.StaticInitializer = StaticInitializer_15_ObservableObject;
                xamlType = userType;
                break;

            case 16:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_16_ReactionPicker;
                userType.StaticInitializer = StaticInitializer_16_ReactionPicker;
                userType.AddMemberName("ViewModel");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 17:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                userType.StaticInitializer = StaticInitializer_17_ReactionPickerVM;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 18:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_18_ShortReactionPicker;
                userType.StaticInitializer = StaticInitializer_18_ShortReactionPicker;
                userType.AddMemberName("ViewModel");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 19:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                userType.StaticInitializer = StaticInitializer_19_ShortReactionPickerVM;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 20:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_20_DateTimeAndZonePicker;
                userType.StaticInitializer = StaticInitializer_20_DateTimeAndZonePicker;
                userType.AddMemberName("DateTimeOffset");
                userType.AddMemberName("TimeZoneInfo");
                userType.AddMemberName("MinuteIncrement");
                userType.AddMemberName("TimeZones");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 21:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = StaticInitializer_21_DateTimeOffset;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 22:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.StaticInitializer = StaticInitializer_22_TimeZoneInfo;
                userType.AddMemberName("BaseUtcOffset");
                userType.AddMemberName("DaylightName");
                userType.AddMemberName("DisplayName");
                userType.AddMemberName("HasIanaId");
                userType.AddMemberName("Id");
                userType.AddMemberName("StandardName");
                userType.AddMemberName("SupportsDaylightSavingTime");
                userType.AddMemberName("SystemTimeZones");
                xamlType = userType;
                break;

            case 23:
                userType = new XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = StaticInitializer_23_ICollection;
                userType.CollectionAdd = VectorAdd_23_ICollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 24:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 25:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.StaticInitializer = StaticInitializer_25_ReadOnlyCollection;
                userType.CollectionAdd = VectorAdd_25_ReadOnlyCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 26:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_26_AqiDisplayBar;
                userType.StaticInitializer = StaticInitializer_26_AqiDisplayBar;
                userType.AddMemberName("AqiValue");
                userType.AddMemberName("AqiIndicatorOffset");
                userType.AddMemberName("AqiTextOffset");
                userType.AddMemberName("AqiTextFill");
                userType.AddMemberName("AqiTextForeground");
                userType.AddMemberName("AqiTextualDisplay");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 27:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 28:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_28_CloudCoverGradientView;
                userType.StaticInitializer = StaticInitializer_28_CloudCoverGradientView;
                userType.AddMemberName("Hours");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 29:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.StaticInitializer = StaticInitializer_29_List;
                userType.CollectionAdd = VectorAdd_29_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 30:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("ReactiveUI.Reactive.ReactiveObject"));
                userType.StaticInitializer = StaticInitializer_30_DayHourlyViewModel;
                userType.AddMemberName("LocalTime");
                userType.AddMemberName("Temperature");
                userType.AddMemberName("TempColor");
                userType.AddMemberName("PrecipitationPercent");
                userType.AddMemberName("CloudCover");
                userType.AddMemberName("CloudColor");
                userType.AddMemberName("IsHighTemp");
                userType.AddMemberName("IsLowTemp");
                userType.AddMemberName("IsHighCloud");
                userType.AddMemberName("IsLowCloud");
                userType.AddMemberName("IsCloudHourMarkerVisible");
                userType.AddMemberName("IsNoonMidnight");
                userType.AddMemberName("HourLabel");
                userType.AddMemberName("IsTempHourMarkerVisible");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 31: // ReactiveUI.Reactive.ReactiveObject
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_31_ReactiveObject;
                userType.StaticInitializer = StaticInitializer_31_ReactiveObject;
                userType.AddMemberName("Changing");
                userType.AddMemberName("Changed");
                userType.AddMemberName("ThrownExceptions");
                xamlType = userType;
                break;

            case 32:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = StaticInitializer_32_Color;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 33:
                userType = new XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = StaticInitializer_33_IObservable;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 34:
                userType = new XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = StaticInitializer_34_IObservable;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 35:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_35_CloudCoverDetailsView;
                userType.StaticInitializer = StaticInitializer_35_CloudCoverDetailsView;
                userType.AddMemberName("DayData");
                userType.AddMemberName("HighBrush");
                userType.AddMemberName("LowBrush");
                userType.AddMemberName("HighLabel");
                userType.AddMemberName("LowLabel");
                userType.AddMemberName("Summary");
                userType.AddMemberName("Hours");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 36:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("ReactiveUI.Reactive.ReactiveObject"));
                userType.StaticInitializer = StaticInitializer_36_DayForecastViewModel;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 37:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_37_DayTemperatureGradient;
                userType.StaticInitializer = StaticInitializer_37_DayTemperatureGradient;
                userType.AddMemberName("Hours");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 38:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_38_ForecastIconTranslator;
                userType.StaticInitializer = StaticInitializer_38_ForecastIconTranslator;
                xamlType = userType;
                break;

            case 39:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 40:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_40_TemperatureDetail;
                userType.StaticInitializer = StaticInitializer_40_TemperatureDetail;
                userType.AddMemberName("DayData");
                userType.AddMemberName("HighTempBrush");
                userType.AddMemberName("HighTempLabel");
                userType.AddMemberName("LowTempBrush");
                userType.AddMemberName("LowTempLabel");
                userType.AddMemberName("Hours");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 41:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_41_PrecipDetailsView;
                userType.StaticInitializer = StaticInitializer_41_PrecipDetailsView;
                userType.AddMemberName("DayData");
                userType.AddMemberName("DayHourlies");
                userType.AddMemberName("Summary");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 42:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_42_WindDetailsView;
                userType.StaticInitializer = StaticInitializer_42_WindDetailsView;
                userType.AddMemberName("DayData");
                userType.AddMemberName("StringResourceObtainer");
                userType.AddMemberName("TectonicSettings");
                userType.AddMemberName("SpeedLabel");
                userType.AddMemberName("WindGustLabel");
                userType.AddMemberName("WindDirectionLabel");
                userType.AddMemberName("FromTheLabel");
                userType.AddMemberName("AverageWindSpeed");
                userType.AddMemberName("MaxWindGusts");
                userType.AddMemberName("WindDirectionAngle");
                userType.AddMemberName("WindCompassRose");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 43:
                userType = new XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = StaticInitializer_43_IStringResourceObtainer;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 44:
                userType = new XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = StaticInitializer_44_ITectonicSettings;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 45:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_45_ForecastDailyViewer;
                userType.StaticInitializer = StaticInitializer_45_ForecastDailyViewer;
                userType.AddMemberName("DayData");
                userType.AddMemberName("ViewModel");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 46:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("ReactiveUI.Reactive.ReactiveObject"));
                userType.StaticInitializer = StaticInitializer_46_ForecastViewModel;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 47:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Canvas"));
                userType.Activator = Activate_47_SKXamlCanvas;
                userType.StaticInitializer = StaticInitializer_47_SKXamlCanvas;
                userType.AddMemberName("CanvasSize");
                userType.AddMemberName("IgnorePixelScaling");
                userType.AddMemberName("Dpi");
                xamlType = userType;
                break;

            case 48:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 49:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 50:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = StaticInitializer_50_SKSize;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 51:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_51_MoonPhaseIconTranslator;
                userType.StaticInitializer = StaticInitializer_51_MoonPhaseIconTranslator;
                xamlType = userType;
                break;

            case 52:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_52_DayArcTemperatureGradient;
                userType.StaticInitializer = StaticInitializer_52_DayArcTemperatureGradient;
                userType.AddMemberName("ViewModel");
                userType.AddMemberName("ArcDegrees");
                userType.AddMemberName("ArcDiameterPercentage");
                userType.AddMemberName("ArcStrokeWidth");
                userType.AddMemberName("NowTemperature");
                userType.AddMemberName("MoonPhase");
                userType.AddMemberName("IsDrawn");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 53:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 54:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_54_Shimmer;
                userType.StaticInitializer = StaticInitializer_54_Shimmer;
                userType.AddMemberName("Duration");
                userType.AddMemberName("IsActive");
                xamlType = userType;
                break;

            case 55:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.RangeBase"));
                userType.Activator = Activate_55_ProgressBar;
                userType.StaticInitializer = StaticInitializer_55_ProgressBar;
                userType.AddMemberName("IsIndeterminate");
                userType.AddMemberName("ShowError");
                userType.AddMemberName("ShowPaused");
                userType.AddMemberName("TemplateSettings");
                xamlType = userType;
                break;

            case 56:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 57:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                userType.StaticInitializer = StaticInitializer_57_ProgressBarTemplateSettings;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 58:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_58_TemperatureLabel;
                userType.StaticInitializer = StaticInitializer_58_TemperatureLabel;
                userType.AddMemberName("MeasurementSystemType");
                userType.AddMemberName("TemperatureString");
                userType.AddMemberName("Fill");
                userType.AddMemberName("Contrast");
                userType.AddMemberName("Text");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 59:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.StaticInitializer = StaticInitializer_59_MeasurementSystemType;
                userType.AddEnumValue("Metric", LanviTix.WinUI.Core.MeasurementSystemType.Metric);
                userType.AddEnumValue("Imperial", LanviTix.WinUI.Core.MeasurementSystemType.Imperial);
                xamlType = userType;
                break;

            case 60: // System.Enum
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.StaticInitializer = StaticInitializer_60_Enum;
                xamlType = userType;
                break;

            case 61:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_61_ForecastDashboard;
                userType.StaticInitializer = StaticInitializer_61_ForecastDashboard;
                userType.AddMemberName("ViewModel");
                userType.AddMemberName("IsNowIconDrawn");
                userType.AddMemberName("LowHour");
                userType.AddMemberName("HighHour");
                userType.AddMemberName("LockGlyph");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 62:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_62_Summary;
                userType.StaticInitializer = StaticInitializer_62_Summary;
                userType.AddMemberName("ViewModel");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 63:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_63_WeeklyForecastGraph;
                userType.StaticInitializer = StaticInitializer_63_WeeklyForecastGraph;
                userType.AddMemberName("ViewModel");
                userType.AddMemberName("StringResourceObtainer");
                userType.AddMemberName("ClientSettings");
                userType.AddMemberName("IsDrawn");
                userType.AddMemberName("TempLegend");
                userType.AddMemberName("PercipLegend");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 64:
                userType = new XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = StaticInitializer_64_IClientSettings;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 65:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_65_HourlyForecast;
                userType.StaticInitializer = StaticInitializer_65_HourlyForecast;
                userType.AddMemberName("ViewModel");
                userType.AddMemberName("IsDrawn");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 66:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_66_NowcastGraph;
                userType.StaticInitializer = StaticInitializer_66_NowcastGraph;
                userType.AddMemberName("ViewModel");
                userType.AddMemberName("IsDrawn");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 67:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_67_ForecastDisplay;
                userType.StaticInitializer = StaticInitializer_67_ForecastDisplay;
                userType.AddMemberName("HighTempValue");
                userType.AddMemberName("LowTempValue");
                userType.AddMemberName("LowHour");
                userType.AddMemberName("HighHour");
                userType.AddMemberName("LockGlyph");
                userType.AddMemberName("ForecastInitializer");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 68:
                userType = new XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = StaticInitializer_68_IForecastInitializer;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 69:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_69_WindIndicator;
                userType.StaticInitializer = StaticInitializer_69_WindIndicator;
                userType.AddMemberName("Diameter");
                userType.AddMemberName("WindDirectionFromAngle");
                userType.AddMemberName("WindSpeedLabel");
                userType.AddMemberName("LabelWidth");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 70:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.StaticInitializer = StaticInitializer_70_Effects;
                userType.AddMemberName("Shadow");
                xamlType = userType;
                break;

            case 71: // CommunityToolkit.WinUI.AttachedShadowBase
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                userType.StaticInitializer = StaticInitializer_71_AttachedShadowBase;
                userType.AddMemberName("BlurRadius");
                userType.AddMemberName("Opacity");
                userType.AddMemberName("Offset");
                userType.AddMemberName("Color");
                xamlType = userType;
                break;

            case 72:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 73:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("CommunityToolkit.WinUI.AttachedShadowBase"));
                userType.Activator = Activate_73_AttachedDropShadow;
                userType.StaticInitializer = StaticInitializer_73_AttachedDropShadow;
                userType.AddMemberName("CastTo");
                userType.AddMemberName("IsMasked");
                userType.AddMemberName("CornerRadius");
                xamlType = userType;
                break;

            case 74:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_74_SegmentedControl;
                userType.StaticInitializer = StaticInitializer_74_SegmentedControl;
                userType.AddMemberName("ItemsSource");
                userType.AddMemberName("DisplayMemberPath");
                userType.AddMemberName("SelectedItem");
                userType.AddMemberName("SelectedBackground");
                userType.AddMemberName("UnselectedBackground");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 75:
                userType = new XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = StaticInitializer_75_IEnumerable;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 76:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ToggleButton"));
                userType.Activator = Activate_76_LanviTixToggleButton;
                userType.StaticInitializer = StaticInitializer_76_LanviTixToggleButton;
                userType.AddMemberName("CheckedBackground");
                userType.AddMemberName("UncheckedBackground");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 77:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 78:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 79:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_79_TreeViewNode;
                userType.StaticInitializer = StaticInitializer_79_TreeViewNode;
                userType.AddMemberName("Children");
                userType.AddMemberName("Content");
                userType.AddMemberName("Depth");
                userType.AddMemberName("HasChildren");
                userType.AddMemberName("HasUnrealizedChildren");
                userType.AddMemberName("IsExpanded");
                userType.AddMemberName("Parent");
                userType.SetIsBindable();
                xamlType = userType;
                break;

            case 80:
                userType = new XamlUserType(this, typeName, type, null);
                userType.StaticInitializer = StaticInitializer_80_IList;
                userType.CollectionAdd = VectorAdd_80_IList;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            }
            return xamlType;
        }

        private System.Collections.Generic.List<Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get {
                if (_otherProviders == null)
                {
                    System.Collections.Generic.List<Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> newList = new System.Collections.Generic.List<Microsoft.UI.Xaml.Markup.IXamlMetadataProvider>();
                    Microsoft.UI.Xaml.Markup.IXamlMetadataProvider otherProvider;
                    otherProvider = new Microsoft.UI.Xaml.XamlTypeInfo.XamlControlsXamlMetaDataProvider();
                    newList.Add(otherProvider);
                    otherProvider = new global::CommunityToolkit.Labs.WinUI.ShimmerRns.CommunityToolkit_Labs_WinUI_Shimmer_XamlTypeInfo.XamlMetaDataProvider();
                    newList.Add(otherProvider);
                    otherProvider = new global::CommunityToolkit.WinUI.Controls.SettingsControlsRns.CommunityToolkit_WinUI_Controls_SettingsControls_XamlTypeInfo.XamlMetaDataProvider();
                    newList.Add(otherProvider);
                    otherProvider = new global::LanviTix.WinUI.Core.LanviTix_WinUI_Core_XamlTypeInfo.XamlMetaDataProvider();
                    newList.Add(otherProvider);
                    otherProvider = new global::LanviTix.WinUI.Resources.lanvitix_winui_resources_XamlTypeInfo.XamlMetaDataProvider();
                    newList.Add(otherProvider);
                    _otherProviders = newList;
                }
                return _otherProviders;
            }
        }

        private Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            Microsoft.UI.Xaml.Markup.IXamlType xt = null;
            Microsoft.UI.Xaml.Markup.IXamlType notliteralxt = null;
            foreach(Microsoft.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
            {
                xt = xmp.GetXamlType(typeName);
                if(xt != null)
                {
                    if(xt.IsConstructible)
                    {
                        return xt;
                    }
                    else
                    {
                        notliteralxt = xt;
                    }
                }
            }
            return notliteralxt;
        }

        private Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(System.Type type)
        {
            Microsoft.UI.Xaml.Markup.IXamlType xt = null;
            Microsoft.UI.Xaml.Markup.IXamlType notliteralxt = null;
            foreach(Microsoft.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
            {
                xt = xmp.GetXamlType(type);
                if(xt != null)
                {
                    if(xt.IsConstructible)
                    {
                        return xt;
                    }
                    else
                    {
                        notliteralxt = xt;
                    }
                }
            }
            return notliteralxt;
        }

        private object get_0_AutoHideContainer_ShowingTime(object instance)
        {
            LanviTix.Controls.AutoHideContainer that = (LanviTix.Controls.AutoHideContainer)instance;
            return that.ShowingTime;
        }
        private void set_0_AutoHideContainer_ShowingTime(object instance, object Value)
        {
            LanviTix.Controls.AutoHideContainer that = (LanviTix.Controls.AutoHideContainer)instance;
            that.ShowingTime = (int)Value;
        }

        private object get_1_AutoHideContainer_HiddenContent(object instance)
        {
            LanviTix.Controls.AutoHideContainer that = (LanviTix.Controls.AutoHideContainer)instance;
            return that.HiddenContent;
        }
        private void set_1_AutoHideContainer_HiddenContent(object instance, object Value)
        {
            LanviTix.Controls.AutoHideContainer that = (LanviTix.Controls.AutoHideContainer)instance;
            that.HiddenContent = (object)Value;
        }

        private object get_2_AutoHideContainer_IsAutoHiding(object instance)
        {
            LanviTix.Controls.AutoHideContainer that = (LanviTix.Controls.AutoHideContainer)instance;
            return that.IsAutoHiding;
        }
        private void set_2_AutoHideContainer_IsAutoHiding(object instance, object Value)
        {
            LanviTix.Controls.AutoHideContainer that = (LanviTix.Controls.AutoHideContainer)instance;
            that.IsAutoHiding = (bool)Value;
        }

    }
}
