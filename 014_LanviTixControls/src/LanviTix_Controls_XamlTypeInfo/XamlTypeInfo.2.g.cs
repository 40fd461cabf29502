#pragma warning disable 436     // Disable warning CS0436: The type '<TypeName>' in Source file '<SourceFilename>' conflicts with the imported type '<TypeName>' in '<File or Assembly name>'

namespace LanviTix.Controls.LanviTix_Controls_XamlTypeInfo
{
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::Windows.Storage;
    using global::Microsoft.UI.Xaml;
    using global::Microsoft.UI.Xaml.Controls;
    using global::Microsoft.UI.Xaml.Data;
    using global::Microsoft.UI.Xaml.Interop;
    using global::Microsoft.UI.Xaml.Markup;

    internal partial class XamlTypeInfoProvider
    {
        private void StaticInitializer_50_SKSize()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::SkiaSharp.SKSize).TypeHandle);
        }

        private void StaticInitializer_51_MoonPhaseIconTranslator()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.Forecast.MoonPhaseIconTranslator).TypeHandle);
        }

        private void StaticInitializer_52_DayArcTemperatureGradient()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.DayArcTemperatureGradient).TypeHandle);
        }

        private void StaticInitializer_54_Shimmer()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.Labs.WinUI.Shimmer).TypeHandle);
        }

        private void StaticInitializer_55_ProgressBar()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressBar).TypeHandle);
        }

        private void StaticInitializer_57_ProgressBarTemplateSettings()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings).TypeHandle);
        }

        private void StaticInitializer_58_TemperatureLabel()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.TemperatureLabel).TypeHandle);
        }

        private void StaticInitializer_59_MeasurementSystemType()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.MeasurementSystemType).TypeHandle);
        }

        private void StaticInitializer_60_Enum()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::System.Enum).TypeHandle);
        }

        private void StaticInitializer_61_ForecastDashboard()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.ForecastDashboard).TypeHandle);
        }

        private void StaticInitializer_62_Summary()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.Summary).TypeHandle);
        }

        private void StaticInitializer_63_WeeklyForecastGraph()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.WeeklyForecastGraph).TypeHandle);
        }

        private void StaticInitializer_64_IClientSettings()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings).TypeHandle);
        }

        private void StaticInitializer_65_HourlyForecast()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.HourlyForecast).TypeHandle);
        }

        private void StaticInitializer_66_NowcastGraph()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.NowcastGraph).TypeHandle);
        }

        private void StaticInitializer_67_ForecastDisplay()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.ForecastDisplay).TypeHandle);
        }

        private void StaticInitializer_68_IForecastInitializer()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Interfaces.Forecast.IForecastInitializer).TypeHandle);
        }

        private void StaticInitializer_69_WindIndicator()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.Forecast.WindIndicator).TypeHandle);
        }

        private void StaticInitializer_70_Effects()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.Effects).TypeHandle);
        }

        private void StaticInitializer_71_AttachedShadowBase()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.AttachedShadowBase).TypeHandle);
        }

        private void StaticInitializer_73_AttachedDropShadow()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.AttachedDropShadow).TypeHandle);
        }

        private void StaticInitializer_74_SegmentedControl()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SegmentedControl).TypeHandle);
        }

        private void StaticInitializer_75_IEnumerable()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.IEnumerable).TypeHandle);
        }

        private void StaticInitializer_76_LanviTixToggleButton()
        {
            RuntimeHelpers.RunClassConstructor(typeof(LanviTixToggleButton).TypeHandle);
        }

        private void StaticInitializer_79_TreeViewNode()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode).TypeHandle);
        }

        private void StaticInitializer_80_IList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.TreeViewNode>).TypeHandle);
        }

        private void VectorAdd_23_ICollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.TimeZoneInfo> collection = (global::System.Collections.Generic.ICollection<global::System.TimeZoneInfo>)instance;
            global::System.TimeZoneInfo newitem = (global::System.TimeZoneInfo)item;
            collection.Add(newitem);
        }

        private void VectorAdd_25_ReadOnlyCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.TimeZoneInfo> collection = (global::System.Collections.Generic.ICollection<global::System.TimeZoneInfo>)instance;
            global::System.TimeZoneInfo newitem = (global::System.TimeZoneInfo)item;
            collection.Add(newitem);
        }

        private void VectorAdd_29_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel> collection = (global::System.Collections.Generic.ICollection<global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel>)instance;
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel newitem = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)item;
            collection.Add(newitem);
        }

        private void VectorAdd_80_IList(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode> collection = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode>)instance;
            global::Microsoft.UI.Xaml.Controls.TreeViewNode newitem = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)item;
            collection.Add(newitem);
        }
    }
}
