#pragma warning disable CS0105
#pragma warning disable CS0618
#pragma warning disable CS0169 // The field '...' is never used->
#pragma warning disable CS0649 // Field '...' is never assigned to->
#pragma warning disable CS8019 // Unnecessary using directive.
#pragma warning disable CS8524 // The switch expression does not handle some values of its input type (it is not exhaustive).
#pragma warning disable CS8305 // Type is for evaluation purposes only and is subject to change or removal in future updates.
#pragma warning disable CA2252 // Opt into preview features for this file.

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.XamlTypeInfo;

namespace LanviTix.WinUI.Presentation.LanviTix_WinUI_Presentation_XamlTypeInfo
{
    /// <summary>
    /// XamlTypeInfoProvider.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    class XamlTypeInfoProvider
    {
        private System.Collections.Generic.List<Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;

        private System.Collections.Generic.List<Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get
            {
                if(_otherProviders is null)
                {
                    List<Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> otherProviders = new System.Collections.Generic.List<Microsoft.UI.Xaml.Markup.IXamlMetadataProvider>();
                    Microsoft.UI.Xaml.Markup.IXamlMetadataProvider xamlMetaDataProvider;
                    xamlMetaDataProvider = new Microsoft.UI.Xaml.XamlTypeInfo.XamlControlsXamlMetaDataProvider();
                    otherProviders.Add(xamlMetaDataProvider);
                    xamlMetaDataProvider = new CommunityToolkit.Labs.WinUI.ShimmerRns.CommunityToolkit_Labs_WinUI_Shimmer_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(xamlMetaDataProvider);
                    xamlMetaDataProvider = new CommunityToolkit.WinUI.Controls.SettingsControlsRns.CommunityToolkit_WinUI_Controls_SettingsControls_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(xamlMetaDataProvider);
                    xamlMetaDataProvider = new LanviTix.Chat.WinUI.LanviTix_Chat_WinUI_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(xamlMetaDataProvider);
                    xamlMetaDataProvider = new LanviTix.Controls.LanviTix_Controls_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(xamlMetaDataProvider);
                    xamlMetaDataProvider = new LanviTix.WinUI.Core.LanviTix_WinUI_Core_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(xamlMetaDataProvider);
                    xamlMetaDataProvider = new LanviTix.WinUI.Resources.lanvitix_winui_resources_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(xamlMetaDataProvider);
                    xamlMetaDataProvider = new LanviTix.WinUI.Services.LanviTix_WinUI_Services_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(xamlMetaDataProvider);
                    xamlMetaDataProvider = new TectonicWinRT.XamlMetaDataProvider();
                    otherProviders.Add(xamlMetaDataProvider);
                    xamlMetaDataProvider = new TectonicWinUI.TectonicWinUI_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(xamlMetaDataProvider);
                    xamlMetaDataProvider = new WinUIEx.WinUIEx_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(xamlMetaDataProvider);
                    _otherProviders = otherProviders;
                }
                return _otherProviders;
            }
        }

        private Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            Microsoft.UI.Xaml.Markup.IXamlType xamlTypeToReturn = null;

            foreach(Microsoft.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
            {
                xamlType = xmp.GetXamlType(typeName);
                if(xamlType is not null)
                {
                    if(xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    xamlTypeToReturn = xamlType;
                }
            }
            return xamlTypeToReturn;
        }  

        private Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(System.Type type)
        {
            Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            Microsoft.UI.Xaml.Markup.IXamlType xamlTypeToReturn = null;

            foreach(Microsoft.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
            {
                xamlType = xmp.GetXamlType(type);
                if(xamlType is not null)
                {
                    if(xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    xamlTypeToReturn = xamlType;
                }
            }

            return xamlTypeToReturn;
        }

        object get_0_SettingsToggleButton_CheckedBackgroundColor(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton)instance;
            return that.CheckedBackgroundColor;
        }
        void set_0_SettingsToggleButton_CheckedBackgroundColor(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton)instance;
            that.CheckedBackgroundColor = (Microsoft.UI.Xaml.Media.Brush)Value;
        }
        object get_1_SettingsToggleButton_PointerOverCheckedShadeAmount(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton)instance;
            return that.PointerOverCheckedShadeAmount;
        }
        void set_1_SettingsToggleButton_PointerOverCheckedShadeAmount(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton)instance;
            that.PointerOverCheckedShadeAmount = (double)Value;
        }
        object get_2_SettingsToggleButton_PointerOverUncheckedShadeAmount(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton)instance;
            return that.PointerOverUncheckedShadeAmount;
        }
        void set_2_SettingsToggleButton_PointerOverUncheckedShadeAmount(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton)instance;
            that.PointerOverUncheckedShadeAmount = (double)Value;
        }
        object get_3_SettingsToggleButton_UncheckedBackgroundColor(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton)instance;
            return that.UncheckedBackgroundColor;
        }
        void set_3_SettingsToggleButton_UncheckedBackgroundColor(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton)instance;
            that.UncheckedBackgroundColor = (Microsoft.UI.Xaml.Media.Brush)Value;
        }
        object get_4_SettingsToggleButton_ContentHorizontalMode(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton)instance;
            return that.ContentHorizontalMode;
        }
        void set_4_SettingsToggleButton_ContentHorizontalMode(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton)instance;
            that.ContentHorizontalMode = (Microsoft.UI.Xaml.HorizontalAlignment)Value;
        }
        object get_5_SettingsToggleButton_BackgroundFadeDuration(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton)instance;
            return that.BackgroundFadeDuration;
        }
        void set_5_SettingsToggleButton_BackgroundFadeDuration(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton)instance;
            that.BackgroundFadeDuration = (Microsoft.UI.Xaml.Duration)Value;
        }
        object get_6_PerStationIcon_ErrorColor(object instance)
        {
            LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon that = (LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon)instance;
            return that.ErrorColor;
        }
        void set_6_PerStationIcon_ErrorColor(object instance, object Value)
        {
            LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon that = (LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon)instance;
            that.ErrorColor = (Windows.UI.Color)Value;
        }
        object get_7_PerStationIcon_IsErrored(object instance)
        {
            LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon that = (LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon)instance;
            return that.IsErrored;
        }
        void set_7_PerStationIcon_IsErrored(object instance, object Value)
        {
            LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon that = (LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon)instance;
            that.IsErrored = (bool)Value;
        }
        object get_8_PerStationIcon_IsSelected(object instance)
        {
            LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon that = (LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon)instance;
            return that.IsSelected;
        }
        void set_8_PerStationIcon_IsSelected(object instance, object Value)
        {
            LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon that = (LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon)instance;
            that.IsSelected = (bool)Value;
        }
        object get_9_PerStationIcon_SelectedColor(object instance)
        {
            LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon that = (LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon)instance;
            return that.SelectedColor;
        }
        void set_9_PerStationIcon_SelectedColor(object instance, object Value)
        {
            LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon that = (LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon)instance;
            that.SelectedColor = (Windows.UI.Color)Value;
        }
        object get_10_PerStationIcon_UnSelectedColor(object instance)
        {
            LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon that = (LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon)instance;
            return that.UnSelectedColor;
        }
        void set_10_PerStationIcon_UnSelectedColor(object instance, object Value)
        {
            LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon that = (LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon)instance;
            that.UnSelectedColor = (Windows.UI.Color)Value;
        }
        object get_11_PerStationIcon_IconBackgroundColor(object instance)
        {
            LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon that = (LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon)instance;
            return that.IconBackgroundColor;
        }
        void set_11_PerStationIcon_IconBackgroundColor(object instance, object Value)
        {
            LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon that = (LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon)instance;
            that.IconBackgroundColor = (Windows.UI.Color)Value;
        }
        object get_12_PerStationIcon_IconBackground(object instance)
        {
            LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon that = (LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon)instance;
            return that.IconBackground;
        }
        void set_12_PerStationIcon_IconBackground(object instance, object Value)
        {
            LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon that = (LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon)instance;
            that.IconBackground = (Microsoft.UI.Xaml.Media.Brush)Value;
        }
        object get_13_PerStationIcon_ActiveIndicatorCircleBrush(object instance)
        {
            LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon that = (LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon)instance;
            return that.ActiveIndicatorCircleBrush;
        }
        void set_13_PerStationIcon_ActiveIndicatorCircleBrush(object instance, object Value)
        {
            LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon that = (LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon)instance;
            that.ActiveIndicatorCircleBrush = (Microsoft.UI.Xaml.Media.Brush)Value;
        }
        object get_14_PerStationIcon_RadarGlyphBrush(object instance)
        {
            LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon that = (LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon)instance;
            return that.RadarGlyphBrush;
        }
        void set_14_PerStationIcon_RadarGlyphBrush(object instance, object Value)
        {
            LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon that = (LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon)instance;
            that.RadarGlyphBrush = (Microsoft.UI.Xaml.Media.Brush)Value;
        }
        object get_15_LanviTixToggleButton_CheckedBackground(object instance)
        {
            LanviTix.Controls.LanviTixToggleButton that = (LanviTix.Controls.LanviTixToggleButton)instance;
            return that.CheckedBackground;
        }
        void set_15_LanviTixToggleButton_CheckedBackground(object instance, object Value)
        {
            LanviTix.Controls.LanviTixToggleButton that = (LanviTix.Controls.LanviTixToggleButton)instance;
            that.CheckedBackground = (Microsoft.UI.Xaml.Media.Brush)Value;
        }
        object get_16_LanviTixToggleButton_UncheckedBackground(object instance)
        {
            LanviTix.Controls.LanviTixToggleButton that = (LanviTix.Controls.LanviTixToggleButton)instance;
            return that.UncheckedBackground;
        }
        void set_16_LanviTixToggleButton_UncheckedBackground(object instance, object Value)
        {
            LanviTix.Controls.LanviTixToggleButton that = (LanviTix.Controls.LanviTixToggleButton)instance;
            that.UncheckedBackground = (Microsoft.UI.Xaml.Media.Brush)Value;
        }
        void set_17_CategorySelection_TectonicSettings(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            that.TectonicSettings = (LanviTix.WinUI.Core.Interfaces.ITectonicSettings)Value;
        }
        object get_18_CategorySelection_ViewModel(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            return that.ViewModel;
        }
        void set_18_CategorySelection_ViewModel(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            that.ViewModel = (LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct.CategorySelectionViewModel)Value;
        }
        object get_19_CategorySelection_CloseAction(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            return that.CloseAction;
        }
        void set_19_CategorySelection_CloseAction(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            that.CloseAction = (System.Action)Value;
        }
        object get_20_CategorySelection_IsPinned(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            return that.IsPinned;
        }
        void set_20_CategorySelection_IsPinned(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            that.IsPinned = (bool)Value;
        }
        object get_21_CategorySelection_PinSymbol(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            return that.PinSymbol;
        }
        void set_21_CategorySelection_PinSymbol(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            that.PinSymbol = (Microsoft.UI.Xaml.Controls.Symbol)Value;
        }
        object get_22_CategorySelection_RadarTabText(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            return that.RadarTabText;
        }
        void set_22_CategorySelection_RadarTabText(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            that.RadarTabText = (string)Value;
        }
        object get_23_CategorySelection_SelectedRadarName(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            return that.SelectedRadarName;
        }
        void set_23_CategorySelection_SelectedRadarName(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            that.SelectedRadarName = (string)Value;
        }
        object get_24_CategorySelection_SelectedRadarLocation(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            return that.SelectedRadarLocation;
        }
        void set_24_CategorySelection_SelectedRadarLocation(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            that.SelectedRadarLocation = (string)Value;
        }
        object get_25_CategorySelection_TransitionDuration(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            return that.TransitionDuration;
        }
        void set_25_CategorySelection_TransitionDuration(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            that.TransitionDuration = (System.TimeSpan)Value;
        }
        object get_26_CategorySelection_ProductSettingsGridRowHeight(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            return that.ProductSettingsGridRowHeight;
        }
        void set_26_CategorySelection_ProductSettingsGridRowHeight(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            that.ProductSettingsGridRowHeight = (Microsoft.UI.Xaml.GridLength)Value;
        }
        object get_27_CategorySelection_ShowSettingsRowHeight(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            return that.ShowSettingsRowHeight;
        }
        void set_27_CategorySelection_ShowSettingsRowHeight(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            that.ShowSettingsRowHeight = (Microsoft.UI.Xaml.GridLength)Value;
        }
        object get_28_CategorySelection_ProductSettingsHeight(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            return that.ProductSettingsHeight;
        }
        void set_28_CategorySelection_ProductSettingsHeight(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            that.ProductSettingsHeight = (double)Value;
        }
        object get_29_CategorySelection_ShowingProductsIconBackgroundBrush(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            return that.ShowingProductsIconBackgroundBrush;
        }
        void set_29_CategorySelection_ShowingProductsIconBackgroundBrush(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            that.ShowingProductsIconBackgroundBrush = (Microsoft.UI.Xaml.Media.Brush)Value;
        }
        object get_30_CategorySelection_ShowingSettingsIconBackgroundBrush(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            return that.ShowingSettingsIconBackgroundBrush;
        }
        void set_30_CategorySelection_ShowingSettingsIconBackgroundBrush(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection that = (LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection)instance;
            that.ShowingSettingsIconBackgroundBrush = (Microsoft.UI.Xaml.Media.Brush)Value;
        }
        object get_31_FloatingSurface_ShadowBlurRadius(object instance)
        {
            LanviTix.WinUI.Resources.Controls.FloatingSurface that = (LanviTix.WinUI.Resources.Controls.FloatingSurface)instance;
            return that.ShadowBlurRadius;
        }
        void set_31_FloatingSurface_ShadowBlurRadius(object instance, object Value)
        {
            LanviTix.WinUI.Resources.Controls.FloatingSurface that = (LanviTix.WinUI.Resources.Controls.FloatingSurface)instance;
            that.ShadowBlurRadius = (double)Value;
        }
        object get_32_FloatingSurface_ShadowOffsetY(object instance)
        {
            LanviTix.WinUI.Resources.Controls.FloatingSurface that = (LanviTix.WinUI.Resources.Controls.FloatingSurface)instance;
            return that.ShadowOffsetY;
        }
        void set_32_FloatingSurface_ShadowOffsetY(object instance, object Value)
        {
            LanviTix.WinUI.Resources.Controls.FloatingSurface that = (LanviTix.WinUI.Resources.Controls.FloatingSurface)instance;
            that.ShadowOffsetY = (double)Value;
        }
        object get_33_FloatingSurface_ShadowOpacity(object instance)
        {
            LanviTix.WinUI.Resources.Controls.FloatingSurface that = (LanviTix.WinUI.Resources.Controls.FloatingSurface)instance;
            return that.ShadowOpacity;
        }
        void set_33_FloatingSurface_ShadowOpacity(object instance, object Value)
        {
            LanviTix.WinUI.Resources.Controls.FloatingSurface that = (LanviTix.WinUI.Resources.Controls.FloatingSurface)instance;
            that.ShadowOpacity = (double)Value;
        }
        object get_34_ProgressBar_IsIndeterminate(object instance)
        {
            Microsoft.UI.Xaml.Controls.ProgressBar that = (Microsoft.UI.Xaml.Controls.ProgressBar)instance;
            return that.IsIndeterminate;
        }
        void set_34_ProgressBar_IsIndeterminate(object instance, object Value)
        {
            Microsoft.UI.Xaml.Controls.ProgressBar that = (Microsoft.UI.Xaml.Controls.ProgressBar)instance;
            that.IsIndeterminate = (bool)Value;
        }
        object get_35_ProgressBar_ShowError(object instance)
        {
            Microsoft.UI.Xaml.Controls.ProgressBar that = (Microsoft.UI.Xaml.Controls.ProgressBar)instance;
            return that.ShowError;
        }
        void set_35_ProgressBar_ShowError(object instance, object Value)
        {
            Microsoft.UI.Xaml.Controls.ProgressBar that = (Microsoft.UI.Xaml.Controls.ProgressBar)instance;
            that.ShowError = (bool)Value;
        }
        object get_36_ProgressBar_ShowPaused(object instance)
        {
            Microsoft.UI.Xaml.Controls.ProgressBar that = (Microsoft.UI.Xaml.Controls.ProgressBar)instance;
            return that.ShowPaused;
        }
        void set_36_ProgressBar_ShowPaused(object instance, object Value)
        {
            Microsoft.UI.Xaml.Controls.ProgressBar that = (Microsoft.UI.Xaml.Controls.ProgressBar)instance;
            that.ShowPaused = (bool)Value;
        }
        object get_37_ProgressBar_TemplateSettings(object instance)
        {
            Microsoft.UI.Xaml.Controls.ProgressBar that = (Microsoft.UI.Xaml.Controls.ProgressBar)instance;
            return that.TemplateSettings;
        }
        object get_38_LegendV2_LegendScale(object instance)
        {
            LanviTix.WinUI.Presentation.AnimationProduct.LegendV2 that = (LanviTix.WinUI.Presentation.AnimationProduct.LegendV2)instance;
            return that.LegendScale;
        }
        object get_39_LegendV2_ViewModel(object instance)
        {
            LanviTix.WinUI.Presentation.AnimationProduct.LegendV2 that = (LanviTix.WinUI.Presentation.AnimationProduct.LegendV2)instance;
            return that.ViewModel;
        }
        void set_39_LegendV2_ViewModel(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.AnimationProduct.LegendV2 that = (LanviTix.WinUI.Presentation.AnimationProduct.LegendV2)instance;
            that.ViewModel = (LanviTix.WinUI.Presentation.AnimationProduct.LegendV2ViewModel)Value;
        }
        object get_40_LegendV2_TectonicSettings(object instance)
        {
            LanviTix.WinUI.Presentation.AnimationProduct.LegendV2 that = (LanviTix.WinUI.Presentation.AnimationProduct.LegendV2)instance;
            return that.TectonicSettings;
        }
        object get_41_LegendV2_TectonicLoadingObservable(object instance)
        {
            LanviTix.WinUI.Presentation.AnimationProduct.LegendV2 that = (LanviTix.WinUI.Presentation.AnimationProduct.LegendV2)instance;
            return that.TectonicLoadingObservable;
        }
        void set_41_LegendV2_TectonicLoadingObservable(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.AnimationProduct.LegendV2 that = (LanviTix.WinUI.Presentation.AnimationProduct.LegendV2)instance;
            that.TectonicLoadingObservable = (System.IObservable<bool>)Value;
        }
        object get_42_LegendV2_RainGradientWidth(object instance)
        {
            LanviTix.WinUI.Presentation.AnimationProduct.LegendV2 that = (LanviTix.WinUI.Presentation.AnimationProduct.LegendV2)instance;
            return that.RainGradientWidth;
        }
        void set_42_LegendV2_RainGradientWidth(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.AnimationProduct.LegendV2 that = (LanviTix.WinUI.Presentation.AnimationProduct.LegendV2)instance;
            that.RainGradientWidth = (Microsoft.UI.Xaml.GridLength)Value;
        }
        object get_43_LegendV2_MixedGradientWidth(object instance)
        {
            LanviTix.WinUI.Presentation.AnimationProduct.LegendV2 that = (LanviTix.WinUI.Presentation.AnimationProduct.LegendV2)instance;
            return that.MixedGradientWidth;
        }
        void set_43_LegendV2_MixedGradientWidth(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.AnimationProduct.LegendV2 that = (LanviTix.WinUI.Presentation.AnimationProduct.LegendV2)instance;
            that.MixedGradientWidth = (Microsoft.UI.Xaml.GridLength)Value;
        }
        object get_44_LegendV2_SnowGradientWidth(object instance)
        {
            LanviTix.WinUI.Presentation.AnimationProduct.LegendV2 that = (LanviTix.WinUI.Presentation.AnimationProduct.LegendV2)instance;
            return that.SnowGradientWidth;
        }
        void set_44_LegendV2_SnowGradientWidth(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.AnimationProduct.LegendV2 that = (LanviTix.WinUI.Presentation.AnimationProduct.LegendV2)instance;
            that.SnowGradientWidth = (Microsoft.UI.Xaml.GridLength)Value;
        }
        object get_45_LegendV2_IsSecondary(object instance)
        {
            LanviTix.WinUI.Presentation.AnimationProduct.LegendV2 that = (LanviTix.WinUI.Presentation.AnimationProduct.LegendV2)instance;
            return that.IsSecondary;
        }
        void set_45_LegendV2_IsSecondary(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.AnimationProduct.LegendV2 that = (LanviTix.WinUI.Presentation.AnimationProduct.LegendV2)instance;
            that.IsSecondary = (bool)Value;
        }
        object get_46_LegendV2_IsAnimationScrubberVisible(object instance)
        {
            LanviTix.WinUI.Presentation.AnimationProduct.LegendV2 that = (LanviTix.WinUI.Presentation.AnimationProduct.LegendV2)instance;
            return that.IsAnimationScrubberVisible;
        }
        void set_46_LegendV2_IsAnimationScrubberVisible(object instance, object Value)
        {
            LanviTix.WinUI.Presentation.AnimationProduct.LegendV2 that = (LanviTix.WinUI.Presentation.AnimationProduct.LegendV2)instance;
            that.IsAnimationScrubberVisible = (bool)Value;
        }
        object get_47_LanviTixToggleButton_IsOn(object instance)
        {
            LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton that = (LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)instance;
            return that.IsOn;
        }
    }
}
#pragma warning restore CS0169
#pragma warning restore CS0649
#pragma warning restore CS8019
#pragma warning restore CS0105
#pragma warning restore CS0618
#pragma warning restore CS8524
#pragma warning restore CS8305
#pragma warning restore CA2252
