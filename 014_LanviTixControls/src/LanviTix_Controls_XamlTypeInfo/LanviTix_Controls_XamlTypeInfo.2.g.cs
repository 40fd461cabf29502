namespace LanviTix.Controls.LanviTix_Controls_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::Microsoft.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            global::Microsoft.UI.Xaml.Markup.XamlMember xamlMember = null;
            global::Microsoft.UI.Xaml.Markup.XamlUserType xamlUserType;
            switch (longMemberName)
            {

                case "LanviTix.Controls.AutoHideContainer.ShowingTime":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.AutoHideContainer");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ShowingTime", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_0_AutoHideContainer_ShowingTime;
                    xamlMember.Setter = set_0_AutoHideContainer_ShowingTime;
                    break;

                case "LanviTix.Controls.AutoHideContainer.HiddenContent":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.AutoHideContainer");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HiddenContent", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_1_AutoHideContainer_HiddenContent;
                    xamlMember.Setter = set_1_AutoHideContainer_HiddenContent;
                    break;

                case "LanviTix.Controls.AutoHideContainer.IsAutoHiding":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.AutoHideContainer");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsAutoHiding", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_2_AutoHideContainer_IsAutoHiding;
                    xamlMember.Setter = set_2_AutoHideContainer_IsAutoHiding;
                    break;

                case "LanviTix.Controls.AutoHideContainer.Interval":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.AutoHideContainer");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Interval", "TimeSpan");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_3_AutoHideContainer_Interval;
                    xamlMember.Setter = set_3_AutoHideContainer_Interval;
                    break;

                case "Microsoft.UI.Xaml.Controls.ProgressRing.IsActive":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsActive", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_4_ProgressRing_IsActive;
                    xamlMember.Setter = set_4_ProgressRing_IsActive;
                    break;

                case "Microsoft.UI.Xaml.Controls.ProgressRing.IsIndeterminate":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsIndeterminate", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_5_ProgressRing_IsIndeterminate;
                    xamlMember.Setter = set_5_ProgressRing_IsIndeterminate;
                    break;

                case "Microsoft.UI.Xaml.Controls.ProgressRing.Maximum":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Maximum", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_6_ProgressRing_Maximum;
                    xamlMember.Setter = set_6_ProgressRing_Maximum;
                    break;

                case "Microsoft.UI.Xaml.Controls.ProgressRing.Minimum":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Minimum", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_7_ProgressRing_Minimum;
                    xamlMember.Setter = set_7_ProgressRing_Minimum;
                    break;

                case "Microsoft.UI.Xaml.Controls.ProgressRing.TemplateSettings":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings");
                    xamlMember.Getter = get_8_ProgressRing_TemplateSettings;
                    xamlMember.SetIsReadOnly();
                    break;

                case "Microsoft.UI.Xaml.Controls.ProgressRing.Value":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Value", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_9_ProgressRing_Value;
                    xamlMember.Setter = set_9_ProgressRing_Value;
                    break;

                case "LanviTix.WinUI.Presentation.Controls.Loading.ViewModel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.WinUI.Presentation.Controls.Loading");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ViewModel", "LanviTix.WinUI.Presentation.ViewModels.Controls.LoadingVM");
                    xamlMember.Getter = get_10_Loading_ViewModel;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.ReactionPicker.ViewModel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.ReactionPicker");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ViewModel", "LanviTix.Controls.ViewModels.Controls.ReactionPickerVM");
                    xamlMember.Getter = get_11_ReactionPicker_ViewModel;
                    xamlMember.Setter = set_11_ReactionPicker_ViewModel;
                    break;

                case "LanviTix.Controls.Controls.ShortReactionPicker.ViewModel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Controls.ShortReactionPicker");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ViewModel", "LanviTix.Controls.ViewModels.Controls.ShortReactionPickerVM");
                    xamlMember.Getter = get_12_ShortReactionPicker_ViewModel;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.DateTimeAndZonePicker.DateTimeOffset":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.DateTimeAndZonePicker");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DateTimeOffset", "System.DateTimeOffset");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_13_DateTimeAndZonePicker_DateTimeOffset;
                    xamlMember.Setter = set_13_DateTimeAndZonePicker_DateTimeOffset;
                    break;

                case "LanviTix.Controls.DateTimeAndZonePicker.TimeZoneInfo":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.DateTimeAndZonePicker");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TimeZoneInfo", "System.TimeZoneInfo");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_14_DateTimeAndZonePicker_TimeZoneInfo;
                    xamlMember.Setter = set_14_DateTimeAndZonePicker_TimeZoneInfo;
                    break;

                case "LanviTix.Controls.DateTimeAndZonePicker.MinuteIncrement":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.DateTimeAndZonePicker");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MinuteIncrement", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_15_DateTimeAndZonePicker_MinuteIncrement;
                    xamlMember.Setter = set_15_DateTimeAndZonePicker_MinuteIncrement;
                    break;

                case "LanviTix.Controls.DateTimeAndZonePicker.TimeZones":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.DateTimeAndZonePicker");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TimeZones", "System.Collections.Generic.ICollection`1<System.TimeZoneInfo>");
                    xamlMember.Getter = get_16_DateTimeAndZonePicker_TimeZones;
                    xamlMember.SetIsReadOnly();
                    break;

                case "System.TimeZoneInfo.BaseUtcOffset":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("System.TimeZoneInfo");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "BaseUtcOffset", "TimeSpan");
                    xamlMember.Getter = get_17_TimeZoneInfo_BaseUtcOffset;
                    xamlMember.SetIsReadOnly();
                    break;

                case "System.TimeZoneInfo.DaylightName":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("System.TimeZoneInfo");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DaylightName", "String");
                    xamlMember.Getter = get_18_TimeZoneInfo_DaylightName;
                    xamlMember.SetIsReadOnly();
                    break;

                case "System.TimeZoneInfo.DisplayName":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("System.TimeZoneInfo");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DisplayName", "String");
                    xamlMember.Getter = get_19_TimeZoneInfo_DisplayName;
                    xamlMember.SetIsReadOnly();
                    break;

                case "System.TimeZoneInfo.HasIanaId":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("System.TimeZoneInfo");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HasIanaId", "Boolean");
                    xamlMember.Getter = get_20_TimeZoneInfo_HasIanaId;
                    xamlMember.SetIsReadOnly();
                    break;

                case "System.TimeZoneInfo.Id":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("System.TimeZoneInfo");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Id", "String");
                    xamlMember.Getter = get_21_TimeZoneInfo_Id;
                    xamlMember.SetIsReadOnly();
                    break;

                case "System.TimeZoneInfo.StandardName":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("System.TimeZoneInfo");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "StandardName", "String");
                    xamlMember.Getter = get_22_TimeZoneInfo_StandardName;
                    xamlMember.SetIsReadOnly();
                    break;

                case "System.TimeZoneInfo.SupportsDaylightSavingTime":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("System.TimeZoneInfo");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SupportsDaylightSavingTime", "Boolean");
                    xamlMember.Getter = get_23_TimeZoneInfo_SupportsDaylightSavingTime;
                    xamlMember.SetIsReadOnly();
                    break;

                case "System.TimeZoneInfo.SystemTimeZones":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("System.TimeZoneInfo");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SystemTimeZones", "System.Collections.ObjectModel.ReadOnlyCollection`1<System.TimeZoneInfo>");
                    xamlMember.SetTargetTypeName("Boolean");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_24_TimeZoneInfo_SystemTimeZones;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.Forecast.AqiDisplayBar.AqiValue":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.AqiDisplayBar");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AqiValue", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_25_AqiDisplayBar_AqiValue;
                    xamlMember.Setter = set_25_AqiDisplayBar_AqiValue;
                    break;

                case "LanviTix.Controls.Forecast.AqiDisplayBar.AqiIndicatorOffset":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.AqiDisplayBar");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AqiIndicatorOffset", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_26_AqiDisplayBar_AqiIndicatorOffset;
                    xamlMember.Setter = set_26_AqiDisplayBar_AqiIndicatorOffset;
                    break;

                case "LanviTix.Controls.Forecast.AqiDisplayBar.AqiTextOffset":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.AqiDisplayBar");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AqiTextOffset", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_27_AqiDisplayBar_AqiTextOffset;
                    xamlMember.Setter = set_27_AqiDisplayBar_AqiTextOffset;
                    break;

                case "LanviTix.Controls.Forecast.AqiDisplayBar.AqiTextFill":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.AqiDisplayBar");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AqiTextFill", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_28_AqiDisplayBar_AqiTextFill;
                    xamlMember.Setter = set_28_AqiDisplayBar_AqiTextFill;
                    break;

                case "LanviTix.Controls.Forecast.AqiDisplayBar.AqiTextForeground":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.AqiDisplayBar");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AqiTextForeground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_29_AqiDisplayBar_AqiTextForeground;
                    xamlMember.Setter = set_29_AqiDisplayBar_AqiTextForeground;
                    break;

                case "LanviTix.Controls.Forecast.AqiDisplayBar.AqiTextualDisplay":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.AqiDisplayBar");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AqiTextualDisplay", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_30_AqiDisplayBar_AqiTextualDisplay;
                    xamlMember.Setter = set_30_AqiDisplayBar_AqiTextualDisplay;
                    break;

                case "LanviTix.Controls.Forecast.CloudCoverGradientView.Hours":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.CloudCoverGradientView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Hours", "System.Collections.Generic.List`1<LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_31_CloudCoverGradientView_Hours;
                    xamlMember.Setter = set_31_CloudCoverGradientView_Hours;
                    break;

                case "LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel.LocalTime":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LocalTime", "System.DateTimeOffset");
                    xamlMember.Getter = get_32_DayHourlyViewModel_LocalTime;
                    xamlMember.Setter = set_32_DayHourlyViewModel_LocalTime;
                    break;

                case "LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel.Temperature":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Temperature", "Double");
                    xamlMember.Getter = get_33_DayHourlyViewModel_Temperature;
                    xamlMember.Setter = set_33_DayHourlyViewModel_Temperature;
                    break;

                case "LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel.TempColor":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TempColor", "Windows.UI.Color");
                    xamlMember.Getter = get_34_DayHourlyViewModel_TempColor;
                    xamlMember.Setter = set_34_DayHourlyViewModel_TempColor;
                    break;

                case "LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel.PrecipitationPercent":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PrecipitationPercent", "Double");
                    xamlMember.Getter = get_35_DayHourlyViewModel_PrecipitationPercent;
                    xamlMember.Setter = set_35_DayHourlyViewModel_PrecipitationPercent;
                    break;

                case "LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel.CloudCover":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CloudCover", "Double");
                    xamlMember.Getter = get_36_DayHourlyViewModel_CloudCover;
                    xamlMember.Setter = set_36_DayHourlyViewModel_CloudCover;
                    break;

                case "LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel.CloudColor":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CloudColor", "Windows.UI.Color");
                    xamlMember.Getter = get_37_DayHourlyViewModel_CloudColor;
                    xamlMember.Setter = set_37_DayHourlyViewModel_CloudColor;
                    break;

                case "LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel.IsHighTemp":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsHighTemp", "Boolean");
                    xamlMember.Getter = get_38_DayHourlyViewModel_IsHighTemp;
                    xamlMember.Setter = set_38_DayHourlyViewModel_IsHighTemp;
                    break;

                case "LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel.IsLowTemp":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsLowTemp", "Boolean");
                    xamlMember.Getter = get_39_DayHourlyViewModel_IsLowTemp;
                    xamlMember.Setter = set_39_DayHourlyViewModel_IsLowTemp;
                    break;

                case "LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel.IsHighCloud":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsHighCloud", "Boolean");
                    xamlMember.Getter = get_40_DayHourlyViewModel_IsHighCloud;
                    xamlMember.Setter = set_40_DayHourlyViewModel_IsHighCloud;
                    break;

                case "LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel.IsLowCloud":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsLowCloud", "Boolean");
                    xamlMember.Getter = get_41_DayHourlyViewModel_IsLowCloud;
                    xamlMember.Setter = set_41_DayHourlyViewModel_IsLowCloud;
                    break;

                case "LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel.IsCloudHourMarkerVisible":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsCloudHourMarkerVisible", "Boolean");
                    xamlMember.Getter = get_42_DayHourlyViewModel_IsCloudHourMarkerVisible;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel.IsNoonMidnight":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsNoonMidnight", "Boolean");
                    xamlMember.Getter = get_43_DayHourlyViewModel_IsNoonMidnight;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel.HourLabel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HourLabel", "String");
                    xamlMember.Getter = get_44_DayHourlyViewModel_HourLabel;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel.IsTempHourMarkerVisible":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsTempHourMarkerVisible", "Boolean");
                    xamlMember.Getter = get_45_DayHourlyViewModel_IsTempHourMarkerVisible;
                    xamlMember.SetIsReadOnly();
                    break;

                case "ReactiveUI.Reactive.ReactiveObject.Changing":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("ReactiveUI.Reactive.ReactiveObject");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Changing", "System.IObservable`1<ReactiveUI.IReactivePropertyChangedEventArgs`1<ReactiveUI.IReactiveObject>>");
                    xamlMember.Getter = get_46_ReactiveObject_Changing;
                    xamlMember.SetIsReadOnly();
                    break;

                case "ReactiveUI.Reactive.ReactiveObject.Changed":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("ReactiveUI.Reactive.ReactiveObject");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Changed", "System.IObservable`1<ReactiveUI.IReactivePropertyChangedEventArgs`1<ReactiveUI.IReactiveObject>>");
                    xamlMember.Getter = get_47_ReactiveObject_Changed;
                    xamlMember.SetIsReadOnly();
                    break;

                case "ReactiveUI.Reactive.ReactiveObject.ThrownExceptions":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("ReactiveUI.Reactive.ReactiveObject");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ThrownExceptions", "System.IObservable`1<System.Exception>");
                    xamlMember.Getter = get_48_ReactiveObject_ThrownExceptions;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.Forecast.CloudCoverDetailsView.DayData":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.CloudCoverDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DayData", "LanviTix.Controls.Forecast.ViewModels.DayForecastViewModel");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_49_CloudCoverDetailsView_DayData;
                    xamlMember.Setter = set_49_CloudCoverDetailsView_DayData;
                    break;

                case "LanviTix.Controls.Forecast.CloudCoverDetailsView.HighBrush":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.CloudCoverDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HighBrush", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_50_CloudCoverDetailsView_HighBrush;
                    xamlMember.Setter = set_50_CloudCoverDetailsView_HighBrush;
                    break;

                case "LanviTix.Controls.Forecast.CloudCoverDetailsView.LowBrush":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.CloudCoverDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LowBrush", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_51_CloudCoverDetailsView_LowBrush;
                    xamlMember.Setter = set_51_CloudCoverDetailsView_LowBrush;
                    break;

                case "LanviTix.Controls.Forecast.CloudCoverDetailsView.HighLabel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.CloudCoverDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HighLabel", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_52_CloudCoverDetailsView_HighLabel;
                    xamlMember.Setter = set_52_CloudCoverDetailsView_HighLabel;
                    break;

                case "LanviTix.Controls.Forecast.CloudCoverDetailsView.LowLabel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.CloudCoverDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LowLabel", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_53_CloudCoverDetailsView_LowLabel;
                    xamlMember.Setter = set_53_CloudCoverDetailsView_LowLabel;
                    break;

                case "LanviTix.Controls.Forecast.CloudCoverDetailsView.Summary":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.CloudCoverDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Summary", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_54_CloudCoverDetailsView_Summary;
                    xamlMember.Setter = set_54_CloudCoverDetailsView_Summary;
                    break;

                case "LanviTix.Controls.Forecast.CloudCoverDetailsView.Hours":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.CloudCoverDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Hours", "System.Collections.Generic.List`1<LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_55_CloudCoverDetailsView_Hours;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.Forecast.DayTemperatureGradient.Hours":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.DayTemperatureGradient");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Hours", "System.Collections.Generic.List`1<LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_56_DayTemperatureGradient_Hours;
                    xamlMember.Setter = set_56_DayTemperatureGradient_Hours;
                    break;

                case "LanviTix.Controls.Forecast.TemperatureDetail.DayData":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.TemperatureDetail");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DayData", "LanviTix.Controls.Forecast.ViewModels.DayForecastViewModel");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_57_TemperatureDetail_DayData;
                    xamlMember.Setter = set_57_TemperatureDetail_DayData;
                    break;

                case "LanviTix.Controls.Forecast.TemperatureDetail.HighTempBrush":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.TemperatureDetail");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HighTempBrush", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_58_TemperatureDetail_HighTempBrush;
                    xamlMember.Setter = set_58_TemperatureDetail_HighTempBrush;
                    break;

                case "LanviTix.Controls.Forecast.TemperatureDetail.HighTempLabel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.TemperatureDetail");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HighTempLabel", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_59_TemperatureDetail_HighTempLabel;
                    xamlMember.Setter = set_59_TemperatureDetail_HighTempLabel;
                    break;

                case "LanviTix.Controls.Forecast.TemperatureDetail.LowTempBrush":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.TemperatureDetail");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LowTempBrush", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_60_TemperatureDetail_LowTempBrush;
                    xamlMember.Setter = set_60_TemperatureDetail_LowTempBrush;
                    break;

                case "LanviTix.Controls.Forecast.TemperatureDetail.LowTempLabel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.TemperatureDetail");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LowTempLabel", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_61_TemperatureDetail_LowTempLabel;
                    xamlMember.Setter = set_61_TemperatureDetail_LowTempLabel;
                    break;

                case "LanviTix.Controls.Forecast.TemperatureDetail.Hours":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.TemperatureDetail");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Hours", "System.Collections.Generic.List`1<LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_62_TemperatureDetail_Hours;
                    xamlMember.Setter = set_62_TemperatureDetail_Hours;
                    break;

                case "LanviTix.Controls.Forecast.PrecipDetailsView.DayData":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.PrecipDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DayData", "LanviTix.Controls.Forecast.ViewModels.DayForecastViewModel");
                    xamlMember.Setter = set_63_PrecipDetailsView_DayData;
                    break;

                case "LanviTix.Controls.Forecast.PrecipDetailsView.DayHourlies":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.PrecipDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DayHourlies", "System.Collections.Generic.List`1<LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_64_PrecipDetailsView_DayHourlies;
                    xamlMember.Setter = set_64_PrecipDetailsView_DayHourlies;
                    break;

                case "LanviTix.Controls.Forecast.PrecipDetailsView.Summary":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.PrecipDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Summary", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_65_PrecipDetailsView_Summary;
                    xamlMember.Setter = set_65_PrecipDetailsView_Summary;
                    break;

                case "LanviTix.Controls.Forecast.WindDetailsView.DayData":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WindDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DayData", "LanviTix.Controls.Forecast.ViewModels.DayForecastViewModel");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_66_WindDetailsView_DayData;
                    xamlMember.Setter = set_66_WindDetailsView_DayData;
                    break;

                case "LanviTix.Controls.Forecast.WindDetailsView.StringResourceObtainer":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WindDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "StringResourceObtainer", "LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_67_WindDetailsView_StringResourceObtainer;
                    xamlMember.Setter = set_67_WindDetailsView_StringResourceObtainer;
                    break;

                case "LanviTix.Controls.Forecast.WindDetailsView.TectonicSettings":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WindDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TectonicSettings", "LanviTix.WinUI.Core.Interfaces.ITectonicSettings");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_68_WindDetailsView_TectonicSettings;
                    xamlMember.Setter = set_68_WindDetailsView_TectonicSettings;
                    break;

                case "LanviTix.Controls.Forecast.WindDetailsView.SpeedLabel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WindDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SpeedLabel", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_69_WindDetailsView_SpeedLabel;
                    xamlMember.Setter = set_69_WindDetailsView_SpeedLabel;
                    break;

                case "LanviTix.Controls.Forecast.WindDetailsView.WindGustLabel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WindDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "WindGustLabel", "String");
                    xamlMember.Getter = get_70_WindDetailsView_WindGustLabel;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.Forecast.WindDetailsView.WindDirectionLabel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WindDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "WindDirectionLabel", "String");
                    xamlMember.Getter = get_71_WindDetailsView_WindDirectionLabel;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.Forecast.WindDetailsView.FromTheLabel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WindDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FromTheLabel", "String");
                    xamlMember.Getter = get_72_WindDetailsView_FromTheLabel;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.Forecast.WindDetailsView.AverageWindSpeed":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WindDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AverageWindSpeed", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_73_WindDetailsView_AverageWindSpeed;
                    xamlMember.Setter = set_73_WindDetailsView_AverageWindSpeed;
                    break;

                case "LanviTix.Controls.Forecast.WindDetailsView.MaxWindGusts":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WindDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MaxWindGusts", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_74_WindDetailsView_MaxWindGusts;
                    xamlMember.Setter = set_74_WindDetailsView_MaxWindGusts;
                    break;

                case "LanviTix.Controls.Forecast.WindDetailsView.WindDirectionAngle":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WindDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "WindDirectionAngle", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_75_WindDetailsView_WindDirectionAngle;
                    xamlMember.Setter = set_75_WindDetailsView_WindDirectionAngle;
                    break;

                case "LanviTix.Controls.Forecast.WindDetailsView.WindCompassRose":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WindDetailsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "WindCompassRose", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_76_WindDetailsView_WindCompassRose;
                    xamlMember.Setter = set_76_WindDetailsView_WindCompassRose;
                    break;

                case "LanviTix.Controls.Forecast.ForecastDailyViewer.DayData":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ForecastDailyViewer");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DayData", "LanviTix.Controls.Forecast.ViewModels.DayForecastViewModel");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_77_ForecastDailyViewer_DayData;
                    xamlMember.Setter = set_77_ForecastDailyViewer_DayData;
                    break;

                case "LanviTix.Controls.Forecast.ForecastDailyViewer.ViewModel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ForecastDailyViewer");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ViewModel", "LanviTix.Controls.Forecast.ViewModels.ForecastViewModel");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_78_ForecastDailyViewer_ViewModel;
                    xamlMember.Setter = set_78_ForecastDailyViewer_ViewModel;
                    break;

                case "SkiaSharp.Views.Windows.SKXamlCanvas.CanvasSize":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("SkiaSharp.Views.Windows.SKXamlCanvas");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CanvasSize", "SkiaSharp.SKSize");
                    xamlMember.Getter = get_79_SKXamlCanvas_CanvasSize;
                    xamlMember.SetIsReadOnly();
                    break;

                case "SkiaSharp.Views.Windows.SKXamlCanvas.IgnorePixelScaling":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("SkiaSharp.Views.Windows.SKXamlCanvas");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IgnorePixelScaling", "Boolean");
                    xamlMember.Getter = get_80_SKXamlCanvas_IgnorePixelScaling;
                    xamlMember.Setter = set_80_SKXamlCanvas_IgnorePixelScaling;
                    break;

                case "SkiaSharp.Views.Windows.SKXamlCanvas.Dpi":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("SkiaSharp.Views.Windows.SKXamlCanvas");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Dpi", "Double");
                    xamlMember.Getter = get_81_SKXamlCanvas_Dpi;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.Forecast.DayArcTemperatureGradient.ViewModel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.DayArcTemperatureGradient");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ViewModel", "LanviTix.Controls.Forecast.ViewModels.ForecastViewModel");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_82_DayArcTemperatureGradient_ViewModel;
                    xamlMember.Setter = set_82_DayArcTemperatureGradient_ViewModel;
                    break;

                case "LanviTix.Controls.Forecast.DayArcTemperatureGradient.ArcDegrees":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.DayArcTemperatureGradient");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ArcDegrees", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_83_DayArcTemperatureGradient_ArcDegrees;
                    xamlMember.Setter = set_83_DayArcTemperatureGradient_ArcDegrees;
                    break;

                case "LanviTix.Controls.Forecast.DayArcTemperatureGradient.ArcDiameterPercentage":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.DayArcTemperatureGradient");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ArcDiameterPercentage", "Double");
                    xamlMember.Getter = get_84_DayArcTemperatureGradient_ArcDiameterPercentage;
                    xamlMember.Setter = set_84_DayArcTemperatureGradient_ArcDiameterPercentage;
                    break;

                case "LanviTix.Controls.Forecast.DayArcTemperatureGradient.ArcStrokeWidth":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.DayArcTemperatureGradient");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ArcStrokeWidth", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_85_DayArcTemperatureGradient_ArcStrokeWidth;
                    xamlMember.Setter = set_85_DayArcTemperatureGradient_ArcStrokeWidth;
                    break;

                case "LanviTix.Controls.Forecast.DayArcTemperatureGradient.NowTemperature":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.DayArcTemperatureGradient");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "NowTemperature", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_86_DayArcTemperatureGradient_NowTemperature;
                    xamlMember.Setter = set_86_DayArcTemperatureGradient_NowTemperature;
                    break;

                case "LanviTix.Controls.Forecast.DayArcTemperatureGradient.MoonPhase":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.DayArcTemperatureGradient");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MoonPhase", "Single");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_87_DayArcTemperatureGradient_MoonPhase;
                    xamlMember.Setter = set_87_DayArcTemperatureGradient_MoonPhase;
                    break;

                case "LanviTix.Controls.Forecast.DayArcTemperatureGradient.IsDrawn":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.DayArcTemperatureGradient");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsDrawn", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_88_DayArcTemperatureGradient_IsDrawn;
                    xamlMember.SetIsReadOnly();
                    break;

                case "CommunityToolkit.Labs.WinUI.Shimmer.Duration":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.Labs.WinUI.Shimmer");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Duration", "TimeSpan");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_89_Shimmer_Duration;
                    xamlMember.Setter = set_89_Shimmer_Duration;
                    break;

                case "CommunityToolkit.Labs.WinUI.Shimmer.IsActive":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.Labs.WinUI.Shimmer");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsActive", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_90_Shimmer_IsActive;
                    xamlMember.Setter = set_90_Shimmer_IsActive;
                    break;

                case "Microsoft.UI.Xaml.Controls.ProgressBar.IsIndeterminate":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsIndeterminate", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_91_ProgressBar_IsIndeterminate;
                    xamlMember.Setter = set_91_ProgressBar_IsIndeterminate;
                    break;

                case "Microsoft.UI.Xaml.Controls.ProgressBar.ShowError":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ShowError", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_92_ProgressBar_ShowError;
                    xamlMember.Setter = set_92_ProgressBar_ShowError;
                    break;

                case "Microsoft.UI.Xaml.Controls.ProgressBar.ShowPaused":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ShowPaused", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_93_ProgressBar_ShowPaused;
                    xamlMember.Setter = set_93_ProgressBar_ShowPaused;
                    break;

                case "Microsoft.UI.Xaml.Controls.ProgressBar.TemplateSettings":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings");
                    xamlMember.Getter = get_94_ProgressBar_TemplateSettings;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.Forecast.TemperatureLabel.MeasurementSystemType":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.TemperatureLabel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MeasurementSystemType", "LanviTix.WinUI.Core.MeasurementSystemType");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_95_TemperatureLabel_MeasurementSystemType;
                    xamlMember.Setter = set_95_TemperatureLabel_MeasurementSystemType;
                    break;

                case "LanviTix.Controls.Forecast.TemperatureLabel.TemperatureString":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.TemperatureLabel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TemperatureString", "String");
                    xamlMember.Getter = get_96_TemperatureLabel_TemperatureString;
                    xamlMember.Setter = set_96_TemperatureLabel_TemperatureString;
                    break;

                case "LanviTix.Controls.Forecast.TemperatureLabel.Fill":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.TemperatureLabel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Fill", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_97_TemperatureLabel_Fill;
                    xamlMember.Setter = set_97_TemperatureLabel_Fill;
                    break;

                case "LanviTix.Controls.Forecast.TemperatureLabel.Contrast":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.TemperatureLabel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Contrast", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_98_TemperatureLabel_Contrast;
                    xamlMember.Setter = set_98_TemperatureLabel_Contrast;
                    break;

                case "LanviTix.Controls.Forecast.TemperatureLabel.Text":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.TemperatureLabel");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Text", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_99_TemperatureLabel_Text;
                    xamlMember.Setter = set_99_TemperatureLabel_Text;
                    break;

                case "LanviTix.Controls.Forecast.ForecastDashboard.ViewModel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ForecastDashboard");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ViewModel", "LanviTix.Controls.Forecast.ViewModels.ForecastViewModel");
                    xamlMember.Getter = get_100_ForecastDashboard_ViewModel;
                    xamlMember.Setter = set_100_ForecastDashboard_ViewModel;
                    break;

                case "LanviTix.Controls.Forecast.ForecastDashboard.IsNowIconDrawn":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ForecastDashboard");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsNowIconDrawn", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_101_ForecastDashboard_IsNowIconDrawn;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.Forecast.ForecastDashboard.LowHour":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ForecastDashboard");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LowHour", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_102_ForecastDashboard_LowHour;
                    xamlMember.Setter = set_102_ForecastDashboard_LowHour;
                    break;

                case "LanviTix.Controls.Forecast.ForecastDashboard.HighHour":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ForecastDashboard");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HighHour", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_103_ForecastDashboard_HighHour;
                    xamlMember.Setter = set_103_ForecastDashboard_HighHour;
                    break;

                case "LanviTix.Controls.Forecast.ForecastDashboard.LockGlyph":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ForecastDashboard");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LockGlyph", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_104_ForecastDashboard_LockGlyph;
                    xamlMember.Setter = set_104_ForecastDashboard_LockGlyph;
                    break;

                case "LanviTix.Controls.Forecast.Summary.ViewModel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.Summary");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ViewModel", "LanviTix.Controls.Forecast.ViewModels.ForecastViewModel");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_105_Summary_ViewModel;
                    xamlMember.Setter = set_105_Summary_ViewModel;
                    break;

                case "LanviTix.Controls.Forecast.WeeklyForecastGraph.ViewModel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WeeklyForecastGraph");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ViewModel", "LanviTix.Controls.Forecast.ViewModels.ForecastViewModel");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_106_WeeklyForecastGraph_ViewModel;
                    xamlMember.Setter = set_106_WeeklyForecastGraph_ViewModel;
                    break;

                case "LanviTix.Controls.Forecast.WeeklyForecastGraph.StringResourceObtainer":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WeeklyForecastGraph");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "StringResourceObtainer", "LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer");
                    xamlMember.Getter = get_107_WeeklyForecastGraph_StringResourceObtainer;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.Forecast.WeeklyForecastGraph.ClientSettings":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WeeklyForecastGraph");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ClientSettings", "LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings");
                    xamlMember.Getter = get_108_WeeklyForecastGraph_ClientSettings;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.Forecast.WeeklyForecastGraph.IsDrawn":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WeeklyForecastGraph");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsDrawn", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_109_WeeklyForecastGraph_IsDrawn;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.Forecast.WeeklyForecastGraph.TempLegend":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WeeklyForecastGraph");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TempLegend", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_110_WeeklyForecastGraph_TempLegend;
                    xamlMember.Setter = set_110_WeeklyForecastGraph_TempLegend;
                    break;

                case "LanviTix.Controls.Forecast.WeeklyForecastGraph.PercipLegend":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WeeklyForecastGraph");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PercipLegend", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_111_WeeklyForecastGraph_PercipLegend;
                    xamlMember.Setter = set_111_WeeklyForecastGraph_PercipLegend;
                    break;

                case "LanviTix.Controls.Forecast.HourlyForecast.ViewModel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.HourlyForecast");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ViewModel", "LanviTix.Controls.Forecast.ViewModels.ForecastViewModel");
                    xamlMember.Getter = get_112_HourlyForecast_ViewModel;
                    xamlMember.Setter = set_112_HourlyForecast_ViewModel;
                    break;

                case "LanviTix.Controls.Forecast.HourlyForecast.IsDrawn":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.HourlyForecast");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsDrawn", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_113_HourlyForecast_IsDrawn;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.Forecast.NowcastGraph.ViewModel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.NowcastGraph");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ViewModel", "LanviTix.Controls.Forecast.ViewModels.ForecastViewModel");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_114_NowcastGraph_ViewModel;
                    xamlMember.Setter = set_114_NowcastGraph_ViewModel;
                    break;

                case "LanviTix.Controls.Forecast.NowcastGraph.IsDrawn":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.NowcastGraph");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsDrawn", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_115_NowcastGraph_IsDrawn;
                    xamlMember.SetIsReadOnly();
                    break;

                case "LanviTix.Controls.Forecast.ForecastDisplay.HighTempValue":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ForecastDisplay");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HighTempValue", "Double");
                    xamlMember.Getter = get_116_ForecastDisplay_HighTempValue;
                    xamlMember.Setter = set_116_ForecastDisplay_HighTempValue;
                    break;

                case "LanviTix.Controls.Forecast.ForecastDisplay.LowTempValue":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ForecastDisplay");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LowTempValue", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_117_ForecastDisplay_LowTempValue;
                    xamlMember.Setter = set_117_ForecastDisplay_LowTempValue;
                    break;

                case "LanviTix.Controls.Forecast.ForecastDisplay.LowHour":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ForecastDisplay");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LowHour", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_118_ForecastDisplay_LowHour;
                    xamlMember.Setter = set_118_ForecastDisplay_LowHour;
                    break;

                case "LanviTix.Controls.Forecast.ForecastDisplay.HighHour":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ForecastDisplay");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HighHour", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_119_ForecastDisplay_HighHour;
                    xamlMember.Setter = set_119_ForecastDisplay_HighHour;
                    break;

                case "LanviTix.Controls.Forecast.ForecastDisplay.LockGlyph":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ForecastDisplay");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LockGlyph", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_120_ForecastDisplay_LockGlyph;
                    xamlMember.Setter = set_120_ForecastDisplay_LockGlyph;
                    break;

                case "LanviTix.Controls.Forecast.ForecastDisplay.ForecastInitializer":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.ForecastDisplay");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ForecastInitializer", "LanviTix.WinUI.Core.Interfaces.Forecast.IForecastInitializer");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_121_ForecastDisplay_ForecastInitializer;
                    xamlMember.Setter = set_121_ForecastDisplay_ForecastInitializer;
                    break;

                case "LanviTix.Controls.Forecast.WindIndicator.Diameter":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WindIndicator");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Diameter", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_122_WindIndicator_Diameter;
                    xamlMember.Setter = set_122_WindIndicator_Diameter;
                    break;

                case "LanviTix.Controls.Forecast.WindIndicator.WindDirectionFromAngle":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WindIndicator");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "WindDirectionFromAngle", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_123_WindIndicator_WindDirectionFromAngle;
                    xamlMember.Setter = set_123_WindIndicator_WindDirectionFromAngle;
                    break;

                case "LanviTix.Controls.Forecast.WindIndicator.WindSpeedLabel":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WindIndicator");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "WindSpeedLabel", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_124_WindIndicator_WindSpeedLabel;
                    xamlMember.Setter = set_124_WindIndicator_WindSpeedLabel;
                    break;

                case "LanviTix.Controls.Forecast.WindIndicator.LabelWidth":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.Forecast.WindIndicator");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LabelWidth", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_125_WindIndicator_LabelWidth;
                    xamlMember.Setter = set_125_WindIndicator_LabelWidth;
                    break;

                case "CommunityToolkit.WinUI.Effects.Shadow":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Effects");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Shadow", "CommunityToolkit.WinUI.AttachedShadowBase");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.FrameworkElement");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = get_126_Effects_Shadow;
                    xamlMember.Setter = set_126_Effects_Shadow;
                    break;

                case "CommunityToolkit.WinUI.AttachedShadowBase.BlurRadius":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.AttachedShadowBase");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "BlurRadius", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_127_AttachedShadowBase_BlurRadius;
                    xamlMember.Setter = set_127_AttachedShadowBase_BlurRadius;
                    break;

                case "CommunityToolkit.WinUI.AttachedDropShadow.CastTo":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.AttachedDropShadow");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CastTo", "Microsoft.UI.Xaml.FrameworkElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_128_AttachedDropShadow_CastTo;
                    xamlMember.Setter = set_128_AttachedDropShadow_CastTo;
                    break;

                case "CommunityToolkit.WinUI.AttachedDropShadow.IsMasked":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.AttachedDropShadow");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsMasked", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_129_AttachedDropShadow_IsMasked;
                    xamlMember.Setter = set_129_AttachedDropShadow_IsMasked;
                    break;

                case "CommunityToolkit.WinUI.AttachedShadowBase.Opacity":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.AttachedShadowBase");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Opacity", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_130_AttachedShadowBase_Opacity;
                    xamlMember.Setter = set_130_AttachedShadowBase_Opacity;
                    break;

                case "CommunityToolkit.WinUI.AttachedShadowBase.Offset":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.AttachedShadowBase");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Offset", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_131_AttachedShadowBase_Offset;
                    xamlMember.Setter = set_131_AttachedShadowBase_Offset;
                    break;

                case "CommunityToolkit.WinUI.AttachedShadowBase.Color":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.AttachedShadowBase");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Color", "Windows.UI.Color");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_132_AttachedShadowBase_Color;
                    xamlMember.Setter = set_132_AttachedShadowBase_Color;
                    break;

                case "CommunityToolkit.WinUI.AttachedDropShadow.CornerRadius":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.AttachedDropShadow");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CornerRadius", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_133_AttachedDropShadow_CornerRadius;
                    xamlMember.Setter = set_133_AttachedDropShadow_CornerRadius;
                    break;

                case "LanviTix.Controls.SegmentedControl.ItemsSource":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.SegmentedControl");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ItemsSource", "System.Collections.IEnumerable");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_134_SegmentedControl_ItemsSource;
                    xamlMember.Setter = set_134_SegmentedControl_ItemsSource;
                    break;

                case "LanviTix.Controls.SegmentedControl.DisplayMemberPath":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.SegmentedControl");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DisplayMemberPath", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_135_SegmentedControl_DisplayMemberPath;
                    xamlMember.Setter = set_135_SegmentedControl_DisplayMemberPath;
                    break;

                case "LanviTix.Controls.SegmentedControl.SelectedItem":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.SegmentedControl");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SelectedItem", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_136_SegmentedControl_SelectedItem;
                    xamlMember.Setter = set_136_SegmentedControl_SelectedItem;
                    break;

                case "LanviTix.Controls.SegmentedControl.SelectedBackground":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.SegmentedControl");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SelectedBackground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_137_SegmentedControl_SelectedBackground;
                    xamlMember.Setter = set_137_SegmentedControl_SelectedBackground;
                    break;

                case "LanviTix.Controls.SegmentedControl.UnselectedBackground":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.SegmentedControl");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "UnselectedBackground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_138_SegmentedControl_UnselectedBackground;
                    xamlMember.Setter = set_138_SegmentedControl_UnselectedBackground;
                    break;

                case "LanviTix.Controls.LanviTixToggleButton.CheckedBackground":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.LanviTixToggleButton");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CheckedBackground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_139_LanviTixToggleButton_CheckedBackground;
                    xamlMember.Setter = set_139_LanviTixToggleButton_CheckedBackground;
                    break;

                case "LanviTix.Controls.LanviTixToggleButton.UncheckedBackground":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("LanviTix.Controls.LanviTixToggleButton");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "UncheckedBackground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_140_LanviTixToggleButton_UncheckedBackground;
                    xamlMember.Setter = set_140_LanviTixToggleButton_UncheckedBackground;
                    break;

                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Children":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Children", "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>");
                    xamlMember.Getter = get_141_TreeViewNode_Children;
                    xamlMember.SetIsReadOnly();
                    break;

                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Content":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Content", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_142_TreeViewNode_Content;
                    xamlMember.Setter = set_142_TreeViewNode_Content;
                    break;

                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Depth":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Depth", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_143_TreeViewNode_Depth;
                    xamlMember.SetIsReadOnly();
                    break;

                case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasChildren":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HasChildren", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_144_TreeViewNode_HasChildren;
                    xamlMember.SetIsReadOnly();
                    break;

                case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasUnrealizedChildren":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HasUnrealizedChildren", "Boolean");
                    xamlMember.Getter = get_145_TreeViewNode_HasUnrealizedChildren;
                    xamlMember.Setter = set_145_TreeViewNode_HasUnrealizedChildren;
                    break;

                case "Microsoft.UI.Xaml.Controls.TreeViewNode.IsExpanded":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsExpanded", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_146_TreeViewNode_IsExpanded;
                    xamlMember.Setter = set_146_TreeViewNode_IsExpanded;
                    break;

                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Parent":
                    xamlUserType = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Parent", "Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember.Getter = get_147_TreeViewNode_Parent;
                    xamlMember.SetIsReadOnly();
                    break;
            }
            return xamlMember;
        }
    }
}
