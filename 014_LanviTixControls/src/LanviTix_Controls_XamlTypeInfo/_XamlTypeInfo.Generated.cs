/*
 * Reads and writes properties of controls, forecast view models, the WinUI ProgressRing,
 * TimeZoneInfo and ReactiveObject through methods that take and return plain objects, so a caller
 * holding only object references can still get or set strongly typed members. Apart from the
 * SystemTimeZones getter, each getter casts instance to the member's declaring type and returns
 * the property, boxing value types such as double or bool. Each setter casts instance the same
 * way, casts Value to the property's exact type and assigns it. The methods keep no state and do
 * not call each other, so any call order works; the number in each name ties a getter to the
 * setter for the same member.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace LanviTix.Controls.LanviTix_Controls_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        /// <summary>
        /// Casting instance to AutoHideContainer throws InvalidCastException if another type is
        /// passed; a null instance passes the cast and then fails with NullReferenceException on
        /// the property read. The TimeSpan result is returned boxed, in a new box on each call.
        /// </summary>
        private global::System.Object get_3_AutoHideContainer_Interval(global::System.Object instance)
        {
            global::LanviTix.Controls.AutoHideContainer that = (global::LanviTix.Controls.AutoHideContainer)instance;
            return that.Interval;
        }
        /// <summary>
        /// The cast of Value to TimeSpan is an unboxing, not a conversion: it succeeds only for a
        /// boxed TimeSpan, so a string or a boxed long of ticks throws InvalidCastException, and a
        /// null Value throws NullReferenceException.
        /// </summary>
        private void set_3_AutoHideContainer_Interval(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.AutoHideContainer that = (global::LanviTix.Controls.AutoHideContainer)instance;
            that.Interval = (global::System.TimeSpan)Value;
        }
        /// <summary>
        /// The ProgressRing accessors below use the same cast-then-read pattern against the WinUI
        /// library control, so what happens after an assignment, such as how the ring redraws,
        /// belongs to that control.
        /// </summary>
        private global::System.Object get_4_ProgressRing_IsActive(global::System.Object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = (global::Microsoft.UI.Xaml.Controls.ProgressRing)instance;
            return that.IsActive;
        }
        /// <summary>
        /// Value must be a boxed bool; an int such as 1 is not taken as true and throws
        /// InvalidCastException during unboxing.
        /// </summary>
        private void set_4_ProgressRing_IsActive(global::System.Object instance, global::System.Object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = (global::Microsoft.UI.Xaml.Controls.ProgressRing)instance;
            that.IsActive = (global::System.Boolean)Value;
        }
        private global::System.Object get_5_ProgressRing_IsIndeterminate(global::System.Object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = (global::Microsoft.UI.Xaml.Controls.ProgressRing)instance;
            return that.IsIndeterminate;
        }
        private void set_5_ProgressRing_IsIndeterminate(global::System.Object instance, global::System.Object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = (global::Microsoft.UI.Xaml.Controls.ProgressRing)instance;
            that.IsIndeterminate = (global::System.Boolean)Value;
        }
        /// <summary>
        /// Maximum comes back as a boxed double, so a caller must unbox it to double; casting the
        /// result straight to int throws InvalidCastException.
        /// </summary>
        private global::System.Object get_6_ProgressRing_Maximum(global::System.Object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = (global::Microsoft.UI.Xaml.Controls.ProgressRing)instance;
            return that.Maximum;
        }
        /// <summary>
        /// Unboxing needs the exact type: passing (object)100 throws InvalidCastException, while
        /// (object)100.0 assigns 100.0.
        /// </summary>
        private void set_6_ProgressRing_Maximum(global::System.Object instance, global::System.Object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = (global::Microsoft.UI.Xaml.Controls.ProgressRing)instance;
            that.Maximum = (global::System.Double)Value;
        }
        private global::System.Object get_7_ProgressRing_Minimum(global::System.Object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = (global::Microsoft.UI.Xaml.Controls.ProgressRing)instance;
            return that.Minimum;
        }
        /// <summary>
        /// Minimum and Maximum are set by separate calls with no check between them here, so the
        /// caller's order decides which intermediate pair the control sees; raising both from 0..10
        /// to 20..30 with Minimum set first briefly gives Minimum 20 with Maximum 10.
        /// </summary>
        private void set_7_ProgressRing_Minimum(global::System.Object instance, global::System.Object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = (global::Microsoft.UI.Xaml.Controls.ProgressRing)instance;
            that.Minimum = (global::System.Double)Value;
        }
        /// <summary>
        /// TemplateSettings has a getter and no setter here, so through these accessors it can be
        /// read but not assigned.
        /// </summary>
        private global::System.Object get_8_ProgressRing_TemplateSettings(global::System.Object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = (global::Microsoft.UI.Xaml.Controls.ProgressRing)instance;
            return that.TemplateSettings;
        }
        /// <summary>
        /// Value, Minimum and Maximum are all doubles, so the same exact-type unboxing rule applies
        /// to each of their setters.
        /// </summary>
        private global::System.Object get_9_ProgressRing_Value(global::System.Object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = (global::Microsoft.UI.Xaml.Controls.ProgressRing)instance;
            return that.Value;
        }
        /// <summary>
        /// The double is assigned as given; this method does not clamp it to the Minimum..Maximum
        /// range, so 150 with Maximum 100 reaches the control unchanged.
        /// </summary>
        private void set_9_ProgressRing_Value(global::System.Object instance, global::System.Object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = (global::Microsoft.UI.Xaml.Controls.ProgressRing)instance;
            that.Value = (global::System.Double)Value;
        }
        /// <summary>
        /// Loading sits in a different namespace from the other controls, and only its ViewModel
        /// getter appears, so the view model is read through this path but not set by any method
        /// here.
        /// </summary>
        private global::System.Object get_10_Loading_ViewModel(global::System.Object instance)
        {
            global::LanviTix.WinUI.Presentation.Controls.Loading that = (global::LanviTix.WinUI.Presentation.Controls.Loading)instance;
            return that.ViewModel;
        }
        /// <summary>
        /// ReactionPicker's view model can be both read and written here, unlike
        /// ShortReactionPicker's further down.
        /// </summary>
        private global::System.Object get_11_ReactionPicker_ViewModel(global::System.Object instance)
        {
            global::LanviTix.Controls.ReactionPicker that = (global::LanviTix.Controls.ReactionPicker)instance;
            return that.ViewModel;
        }
        /// <summary>
        /// The reference cast accepts a ReactionPickerVM or any subclass of it, and also accepts
        /// null, which is then assigned to ViewModel; any other type throws InvalidCastException
        /// before the property is touched.
        /// </summary>
        private void set_11_ReactionPicker_ViewModel(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.ReactionPicker that = (global::LanviTix.Controls.ReactionPicker)instance;
            that.ViewModel = (global::LanviTix.Controls.ViewModels.Controls.ReactionPickerVM)Value;
        }
        /// <summary>
        /// ShortReactionPicker is declared in LanviTix.Controls.Controls rather than
        /// LanviTix.Controls, so the cast names that full path; its ViewModel is exposed for
        /// reading only.
        /// </summary>
        private global::System.Object get_12_ShortReactionPicker_ViewModel(global::System.Object instance)
        {
            global::LanviTix.Controls.Controls.ShortReactionPicker that = (global::LanviTix.Controls.Controls.ShortReactionPicker)instance;
            return that.ViewModel;
        }
        /// <summary>
        /// The DateTimeOffset is returned boxed, carrying both the clock time and its offset from
        /// UTC.
        /// </summary>
        private global::System.Object get_13_DateTimeAndZonePicker_DateTimeOffset(global::System.Object instance)
        {
            global::LanviTix.Controls.DateTimeAndZonePicker that = (global::LanviTix.Controls.DateTimeAndZonePicker)instance;
            return that.DateTimeOffset;
        }
        /// <summary>
        /// A boxed DateTime is not a boxed DateTimeOffset: passing (object)DateTime.Now throws
        /// InvalidCastException even though C# has an implicit conversion between the two, because
        /// unboxing ignores user-defined conversions.
        /// </summary>
        private void set_13_DateTimeAndZonePicker_DateTimeOffset(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.DateTimeAndZonePicker that = (global::LanviTix.Controls.DateTimeAndZonePicker)instance;
            that.DateTimeOffset = (global::System.DateTimeOffset)Value;
        }
        /// <summary>
        /// TimeZoneInfo is a reference type, so the getter returns whatever the picker holds,
        /// including null, without boxing.
        /// </summary>
        private global::System.Object get_14_DateTimeAndZonePicker_TimeZoneInfo(global::System.Object instance)
        {
            global::LanviTix.Controls.DateTimeAndZonePicker that = (global::LanviTix.Controls.DateTimeAndZonePicker)instance;
            return that.TimeZoneInfo;
        }
        /// <summary>
        /// A null Value passes the cast and is assigned as null; a zone ID string is not looked up
        /// or converted and throws InvalidCastException.
        /// </summary>
        private void set_14_DateTimeAndZonePicker_TimeZoneInfo(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.DateTimeAndZonePicker that = (global::LanviTix.Controls.DateTimeAndZonePicker)instance;
            that.TimeZoneInfo = (global::System.TimeZoneInfo)Value;
        }
        /// <summary>
        /// MinuteIncrement is an int; reading it gives a boxed int, so callers must unbox to int,
        /// not double.
        /// </summary>
        private global::System.Object get_15_DateTimeAndZonePicker_MinuteIncrement(global::System.Object instance)
        {
            global::LanviTix.Controls.DateTimeAndZonePicker that = (global::LanviTix.Controls.DateTimeAndZonePicker)instance;
            return that.MinuteIncrement;
        }
        /// <summary>
        /// Passing (object)15.0 throws InvalidCastException, while (object)15 assigns 15; this
        /// method does not check that the increment is positive or divides the hour.
        /// </summary>
        private void set_15_DateTimeAndZonePicker_MinuteIncrement(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.DateTimeAndZonePicker that = (global::LanviTix.Controls.DateTimeAndZonePicker)instance;
            that.MinuteIncrement = (global::System.Int32)Value;
        }
        /// <summary>
        /// TimeZones is offered for reading only, and the returned object is handed back as is,
        /// with no cast on the way out.
        /// </summary>
        private global::System.Object get_16_DateTimeAndZonePicker_TimeZones(global::System.Object instance)
        {
            global::LanviTix.Controls.DateTimeAndZonePicker that = (global::LanviTix.Controls.DateTimeAndZonePicker)instance;
            return that.TimeZones;
        }
        /// <summary>
        /// The TimeZoneInfo accessors read members of the .NET library type and have no setters,
        /// since these properties are read-only on TimeZoneInfo itself. BaseUtcOffset comes back as
        /// a boxed TimeSpan; for a zone five and a half hours ahead of UTC it is 05:30:00, with no
        /// daylight adjustment applied.
        /// </summary>
        private global::System.Object get_17_TimeZoneInfo_BaseUtcOffset(global::System.Object instance)
        {
            global::System.TimeZoneInfo that = (global::System.TimeZoneInfo)instance;
            return that.BaseUtcOffset;
        }
        /// <summary>
        /// DaylightName is a string reference returned without boxing; a null instance passes the
        /// cast and then throws NullReferenceException on the read.
        /// </summary>
        private global::System.Object get_18_TimeZoneInfo_DaylightName(global::System.Object instance)
        {
            global::System.TimeZoneInfo that = (global::System.TimeZoneInfo)instance;
            return that.DaylightName;
        }
        /// <summary>
        /// DisplayName is the human-readable label of the zone, distinct from Id, which is the key
        /// used to look the zone up.
        /// </summary>
        private global::System.Object get_19_TimeZoneInfo_DisplayName(global::System.Object instance)
        {
            global::System.TimeZoneInfo that = (global::System.TimeZoneInfo)instance;
            return that.DisplayName;
        }
        /// <summary>
        /// HasIanaId reports whether Id is an IANA name rather than a Windows one, returned as a
        /// boxed bool.
        /// </summary>
        private global::System.Object get_20_TimeZoneInfo_HasIanaId(global::System.Object instance)
        {
            global::System.TimeZoneInfo that = (global::System.TimeZoneInfo)instance;
            return that.HasIanaId;
        }
        /// <summary>
        /// Id is the string that TimeZoneInfo.FindSystemTimeZoneById accepts to obtain the same
        /// zone again.
        /// </summary>
        private global::System.Object get_21_TimeZoneInfo_Id(global::System.Object instance)
        {
            global::System.TimeZoneInfo that = (global::System.TimeZoneInfo)instance;
            return that.Id;
        }
        private global::System.Object get_22_TimeZoneInfo_StandardName(global::System.Object instance)
        {
            global::System.TimeZoneInfo that = (global::System.TimeZoneInfo)instance;
            return that.StandardName;
        }
        /// <summary>
        /// SupportsDaylightSavingTime is returned boxed, so a caller must unbox it to bool.
        /// </summary>
        private global::System.Object get_23_TimeZoneInfo_SupportsDaylightSavingTime(global::System.Object instance)
        {
            global::System.TimeZoneInfo that = (global::System.TimeZoneInfo)instance;
            return that.SupportsDaylightSavingTime;
        }
        /// <summary>
        /// Unlike the other getters, this one does not treat instance as an object to read from. It
        /// ignores instance, which is null for this static member, and returns the result of the
        /// static TimeZoneInfo.GetSystemTimeZones.
        /// </summary>
        private global::System.Object get_24_TimeZoneInfo_SystemTimeZones(global::System.Object instance)
        {
            // The items of the returned read-only collection are TimeZoneInfo objects, so each one
            // can be passed as instance to the getters numbered 17 to 23.
            return global::System.TimeZoneInfo.GetSystemTimeZones();
        }
        /// <summary>
        /// The AqiDisplayBar accessors cover its numeric value, two layout offsets, two brushes and
        /// a text string; AqiValue is an int and is returned boxed.
        /// </summary>
        private global::System.Object get_25_AqiDisplayBar_AqiValue(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.AqiDisplayBar that = (global::LanviTix.Controls.Forecast.AqiDisplayBar)instance;
            return that.AqiValue;
        }
        /// <summary>
        /// A fractional reading must be rounded before this call: (object)42.7 throws
        /// InvalidCastException because only a boxed int unboxes to int.
        /// </summary>
        private void set_25_AqiDisplayBar_AqiValue(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.AqiDisplayBar that = (global::LanviTix.Controls.Forecast.AqiDisplayBar)instance;
            that.AqiValue = (global::System.Int32)Value;
        }
        /// <summary>
        /// AqiIndicatorOffset and AqiTextOffset are doubles, unlike AqiValue, so copying AqiValue
        /// into an offset needs a real conversion, not a recast of the box.
        /// </summary>
        private global::System.Object get_26_AqiDisplayBar_AqiIndicatorOffset(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.AqiDisplayBar that = (global::LanviTix.Controls.Forecast.AqiDisplayBar)instance;
            return that.AqiIndicatorOffset;
        }
        /// <summary>
        /// The offset is assigned exactly as passed; this method computes nothing from AqiValue.
        /// </summary>
        private void set_26_AqiDisplayBar_AqiIndicatorOffset(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.AqiDisplayBar that = (global::LanviTix.Controls.Forecast.AqiDisplayBar)instance;
            that.AqiIndicatorOffset = (global::System.Double)Value;
        }
        private global::System.Object get_27_AqiDisplayBar_AqiTextOffset(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.AqiDisplayBar that = (global::LanviTix.Controls.Forecast.AqiDisplayBar)instance;
            return that.AqiTextOffset;
        }
        /// <summary>
        /// Same rule as the indicator offset: (object)12 throws InvalidCastException, while
        /// (object)12.0 assigns 12.0.
        /// </summary>
        private void set_27_AqiDisplayBar_AqiTextOffset(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.AqiDisplayBar that = (global::LanviTix.Controls.Forecast.AqiDisplayBar)instance;
            that.AqiTextOffset = (global::System.Double)Value;
        }
        /// <summary>
        /// AqiTextFill and AqiTextForeground are Brush references returned without boxing.
        /// </summary>
        private global::System.Object get_28_AqiDisplayBar_AqiTextFill(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.AqiDisplayBar that = (global::LanviTix.Controls.Forecast.AqiDisplayBar)instance;
            return that.AqiTextFill;
        }
        /// <summary>
        /// The cast to Brush accepts any Brush subclass, such as SolidColorBrush or a gradient
        /// brush, and accepts null; a Windows.UI.Color value is not a Brush and throws
        /// InvalidCastException.
        /// </summary>
        private void set_28_AqiDisplayBar_AqiTextFill(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.AqiDisplayBar that = (global::LanviTix.Controls.Forecast.AqiDisplayBar)instance;
            that.AqiTextFill = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        private global::System.Object get_29_AqiDisplayBar_AqiTextForeground(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.AqiDisplayBar that = (global::LanviTix.Controls.Forecast.AqiDisplayBar)instance;
            return that.AqiTextForeground;
        }
        /// <summary>
        /// Same Brush rule as AqiTextFill; the two brushes are set by separate calls, so setting
        /// one does not change the other here.
        /// </summary>
        private void set_29_AqiDisplayBar_AqiTextForeground(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.AqiDisplayBar that = (global::LanviTix.Controls.Forecast.AqiDisplayBar)instance;
            that.AqiTextForeground = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        private global::System.Object get_30_AqiDisplayBar_AqiTextualDisplay(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.AqiDisplayBar that = (global::LanviTix.Controls.Forecast.AqiDisplayBar)instance;
            return that.AqiTextualDisplay;
        }
        /// <summary>
        /// Only a real string passes the cast; a boxed number is not turned into text through
        /// ToString, so (object)42 throws InvalidCastException.
        /// </summary>
        private void set_30_AqiDisplayBar_AqiTextualDisplay(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.AqiDisplayBar that = (global::LanviTix.Controls.Forecast.AqiDisplayBar)instance;
            that.AqiTextualDisplay = (global::System.String)Value;
        }
        /// <summary>
        /// The Hours accessors of CloudCoverGradientView, DayTemperatureGradient and
        /// TemperatureDetail all use List&lt;DayHourlyViewModel&gt;, so one list object can be
        /// handed to each of them.
        /// </summary>
        private global::System.Object get_31_CloudCoverGradientView_Hours(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.CloudCoverGradientView that = (global::LanviTix.Controls.Forecast.CloudCoverGradientView)instance;
            return that.Hours;
        }
        /// <summary>
        /// The reference cast does not copy the list and requires a List&lt;DayHourlyViewModel&gt;
        /// or a subclass; an array or other IEnumerable of the same items throws
        /// InvalidCastException, and null is assigned as is.
        /// </summary>
        private void set_31_CloudCoverGradientView_Hours(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.CloudCoverGradientView that = (global::LanviTix.Controls.Forecast.CloudCoverGradientView)instance;
            that.Hours = (global::System.Collections.Generic.List<global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel>)Value;
        }
        /// <summary>
        /// The DayHourlyViewModel accessors read and write one hour of forecast data; they take the
        /// view model objects held in the Hours lists, not the views.
        /// </summary>
        private global::System.Object get_32_DayHourlyViewModel_LocalTime(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            return that.LocalTime;
        }
        /// <summary>
        /// LocalTime needs a boxed DateTimeOffset; a boxed DateTime fails the unboxing even though
        /// a language conversion exists.
        /// </summary>
        private void set_32_DayHourlyViewModel_LocalTime(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            that.LocalTime = (global::System.DateTimeOffset)Value;
        }
        private global::System.Object get_33_DayHourlyViewModel_Temperature(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            return that.Temperature;
        }
        /// <summary>
        /// Temperature is a double; a whole-degree reading held in an int must be converted before
        /// boxing, as (object)21 throws while (object)21.0 assigns.
        /// </summary>
        private void set_33_DayHourlyViewModel_Temperature(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            that.Temperature = (global::System.Double)Value;
        }
        /// <summary>
        /// TempColor is a Windows.UI.Color struct, returned boxed; it is a colour value, not a
        /// Brush, so it cannot be handed to the Brush setters of the views.
        /// </summary>
        private global::System.Object get_34_DayHourlyViewModel_TempColor(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            return that.TempColor;
        }
        /// <summary>
        /// Unboxing accepts only a boxed Windows.UI.Color; a SolidColorBrush holding that colour
        /// throws InvalidCastException, and a null Value throws NullReferenceException.
        /// </summary>
        private void set_34_DayHourlyViewModel_TempColor(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            that.TempColor = (global::Windows.UI.Color)Value;
        }
        private global::System.Object get_35_DayHourlyViewModel_PrecipitationPercent(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            return that.PrecipitationPercent;
        }
        /// <summary>
        /// PrecipitationPercent is stored as given; this method does not clamp it to 0 to 100 or
        /// any other range.
        /// </summary>
        private void set_35_DayHourlyViewModel_PrecipitationPercent(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            that.PrecipitationPercent = (global::System.Double)Value;
        }
        private global::System.Object get_36_DayHourlyViewModel_CloudCover(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            return that.CloudCover;
        }
        /// <summary>
        /// CloudCover, like PrecipitationPercent, is a double assigned directly with no range check
        /// in this method.
        /// </summary>
        private void set_36_DayHourlyViewModel_CloudCover(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            that.CloudCover = (global::System.Double)Value;
        }
        private global::System.Object get_37_DayHourlyViewModel_CloudColor(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            return that.CloudColor;
        }
        /// <summary>
        /// CloudColor follows the TempColor rule: only a boxed Windows.UI.Color is accepted.
        /// </summary>
        private void set_37_DayHourlyViewModel_CloudColor(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            that.CloudColor = (global::Windows.UI.Color)Value;
        }
        /// <summary>
        /// IsHighTemp, IsLowTemp, IsHighCloud and IsLowCloud are separate bools with separate
        /// setters; nothing here keeps a High flag and its Low flag from both being true for one
        /// hour.
        /// </summary>
        private global::System.Object get_38_DayHourlyViewModel_IsHighTemp(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            return that.IsHighTemp;
        }
        private void set_38_DayHourlyViewModel_IsHighTemp(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            that.IsHighTemp = (global::System.Boolean)Value;
        }
        private global::System.Object get_39_DayHourlyViewModel_IsLowTemp(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            return that.IsLowTemp;
        }
        /// <summary>
        /// Each flag setter unboxes to bool, so a null Value throws NullReferenceException rather
        /// than clearing the flag.
        /// </summary>
        private void set_39_DayHourlyViewModel_IsLowTemp(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            that.IsLowTemp = (global::System.Boolean)Value;
        }
        private global::System.Object get_40_DayHourlyViewModel_IsHighCloud(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            return that.IsHighCloud;
        }
        private void set_40_DayHourlyViewModel_IsHighCloud(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            that.IsHighCloud = (global::System.Boolean)Value;
        }
        private global::System.Object get_41_DayHourlyViewModel_IsLowCloud(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            return that.IsLowCloud;
        }
        private void set_41_DayHourlyViewModel_IsLowCloud(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            that.IsLowCloud = (global::System.Boolean)Value;
        }
        /// <summary>
        /// IsCloudHourMarkerVisible, IsNoonMidnight, HourLabel and IsTempHourMarkerVisible have
        /// getters only, so these four are read through this path but not assigned by any method
        /// here.
        /// </summary>
        private global::System.Object get_42_DayHourlyViewModel_IsCloudHourMarkerVisible(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            return that.IsCloudHourMarkerVisible;
        }
        private global::System.Object get_43_DayHourlyViewModel_IsNoonMidnight(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            return that.IsNoonMidnight;
        }
        /// <summary>
        /// HourLabel is returned as whatever object the property holds, with no cast on the result.
        /// </summary>
        private global::System.Object get_44_DayHourlyViewModel_HourLabel(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            return that.HourLabel;
        }
        private global::System.Object get_45_DayHourlyViewModel_IsTempHourMarkerVisible(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel that = (global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel)instance;
            return that.IsTempHourMarkerVisible;
        }
        /// <summary>
        /// The three ReactiveObject getters cast to that base class, so they accept an instance of
        /// any type derived from ReactiveObject, and they only return the property's object.
        /// </summary>
        private global::System.Object get_46_ReactiveObject_Changing(global::System.Object instance)
        {
            global::ReactiveUI.Reactive.ReactiveObject that = (global::ReactiveUI.Reactive.ReactiveObject)instance;
            return that.Changing;
        }
        private global::System.Object get_47_ReactiveObject_Changed(global::System.Object instance)
        {
            global::ReactiveUI.Reactive.ReactiveObject that = (global::ReactiveUI.Reactive.ReactiveObject)instance;
            return that.Changed;
        }
        private global::System.Object get_48_ReactiveObject_ThrownExceptions(global::System.Object instance)
        {
            global::ReactiveUI.Reactive.ReactiveObject that = (global::ReactiveUI.Reactive.ReactiveObject)instance;
            return that.ThrownExceptions;
        }
        /// <summary>
        /// CloudCoverDetailsView takes a whole DayForecastViewModel through DayData, alongside two
        /// brushes, two labels and a summary.
        /// </summary>
        private global::System.Object get_49_CloudCoverDetailsView_DayData(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.CloudCoverDetailsView that = (global::LanviTix.Controls.Forecast.CloudCoverDetailsView)instance;
            return that.DayData;
        }
        /// <summary>
        /// Any DayForecastViewModel, a subclass of it, or null passes the cast and is assigned; a
        /// DayHourlyViewModel does not match and throws InvalidCastException.
        /// </summary>
        private void set_49_CloudCoverDetailsView_DayData(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.CloudCoverDetailsView that = (global::LanviTix.Controls.Forecast.CloudCoverDetailsView)instance;
            that.DayData = (global::LanviTix.Controls.Forecast.ViewModels.DayForecastViewModel)Value;
        }
        private global::System.Object get_50_CloudCoverDetailsView_HighBrush(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.CloudCoverDetailsView that = (global::LanviTix.Controls.Forecast.CloudCoverDetailsView)instance;
            return that.HighBrush;
        }
        /// <summary>
        /// HighBrush and LowBrush are set independently; passing the same Brush object to both
        /// assigns that one object to each property, as the cast itself makes no copy.
        /// </summary>
        private void set_50_CloudCoverDetailsView_HighBrush(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.CloudCoverDetailsView that = (global::LanviTix.Controls.Forecast.CloudCoverDetailsView)instance;
            that.HighBrush = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        private global::System.Object get_51_CloudCoverDetailsView_LowBrush(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.CloudCoverDetailsView that = (global::LanviTix.Controls.Forecast.CloudCoverDetailsView)instance;
            return that.LowBrush;
        }
        private void set_51_CloudCoverDetailsView_LowBrush(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.CloudCoverDetailsView that = (global::LanviTix.Controls.Forecast.CloudCoverDetailsView)instance;
            that.LowBrush = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        private global::System.Object get_52_CloudCoverDetailsView_HighLabel(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.CloudCoverDetailsView that = (global::LanviTix.Controls.Forecast.CloudCoverDetailsView)instance;
            return that.HighLabel;
        }
        /// <summary>
        /// The labels and Summary accept only string references; null passes and is assigned, while
        /// any non-string object throws InvalidCastException.
        /// </summary>
        private void set_52_CloudCoverDetailsView_HighLabel(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.CloudCoverDetailsView that = (global::LanviTix.Controls.Forecast.CloudCoverDetailsView)instance;
            that.HighLabel = (global::System.String)Value;
        }
        private global::System.Object get_53_CloudCoverDetailsView_LowLabel(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.CloudCoverDetailsView that = (global::LanviTix.Controls.Forecast.CloudCoverDetailsView)instance;
            return that.LowLabel;
        }
        private void set_53_CloudCoverDetailsView_LowLabel(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.CloudCoverDetailsView that = (global::LanviTix.Controls.Forecast.CloudCoverDetailsView)instance;
            that.LowLabel = (global::System.String)Value;
        }
        private global::System.Object get_54_CloudCoverDetailsView_Summary(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.CloudCoverDetailsView that = (global::LanviTix.Controls.Forecast.CloudCoverDetailsView)instance;
            return that.Summary;
        }
        private void set_54_CloudCoverDetailsView_Summary(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.CloudCoverDetailsView that = (global::LanviTix.Controls.Forecast.CloudCoverDetailsView)instance;
            that.Summary = (global::System.String)Value;
        }
        /// <summary>
        /// Unlike the gradient views, CloudCoverDetailsView offers Hours for reading only, so its
        /// hourly data is not assigned by any method here.
        /// </summary>
        private global::System.Object get_55_CloudCoverDetailsView_Hours(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.CloudCoverDetailsView that = (global::LanviTix.Controls.Forecast.CloudCoverDetailsView)instance;
            return that.Hours;
        }
        /// <summary>
        /// DayTemperatureGradient's Hours has both a getter and a setter, using the same list type
        /// as CloudCoverGradientView.
        /// </summary>
        private global::System.Object get_56_DayTemperatureGradient_Hours(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.DayTemperatureGradient that = (global::LanviTix.Controls.Forecast.DayTemperatureGradient)instance;
            return that.Hours;
        }
        private void set_56_DayTemperatureGradient_Hours(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.DayTemperatureGradient that = (global::LanviTix.Controls.Forecast.DayTemperatureGradient)instance;
            that.Hours = (global::System.Collections.Generic.List<global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel>)Value;
        }
        /// <summary>
        /// TemperatureDetail combines DayData, high and low brushes with their labels, and its own
        /// Hours list; each is set by its own call and none is derived from another here.
        /// </summary>
        private global::System.Object get_57_TemperatureDetail_DayData(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.TemperatureDetail that = (global::LanviTix.Controls.Forecast.TemperatureDetail)instance;
            return that.DayData;
        }
        private void set_57_TemperatureDetail_DayData(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.TemperatureDetail that = (global::LanviTix.Controls.Forecast.TemperatureDetail)instance;
            that.DayData = (global::LanviTix.Controls.Forecast.ViewModels.DayForecastViewModel)Value;
        }
        private global::System.Object get_58_TemperatureDetail_HighTempBrush(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.TemperatureDetail that = (global::LanviTix.Controls.Forecast.TemperatureDetail)instance;
            return that.HighTempBrush;
        }
        /// <summary>
        /// The high and low temperature brushes follow the Brush cast rule: any Brush subclass or
        /// null passes, other objects throw InvalidCastException.
        /// </summary>
        private void set_58_TemperatureDetail_HighTempBrush(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.TemperatureDetail that = (global::LanviTix.Controls.Forecast.TemperatureDetail)instance;
            that.HighTempBrush = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        private global::System.Object get_59_TemperatureDetail_HighTempLabel(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.TemperatureDetail that = (global::LanviTix.Controls.Forecast.TemperatureDetail)instance;
            return that.HighTempLabel;
        }
        private void set_59_TemperatureDetail_HighTempLabel(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.TemperatureDetail that = (global::LanviTix.Controls.Forecast.TemperatureDetail)instance;
            that.HighTempLabel = (global::System.String)Value;
        }
        private global::System.Object get_60_TemperatureDetail_LowTempBrush(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.TemperatureDetail that = (global::LanviTix.Controls.Forecast.TemperatureDetail)instance;
            return that.LowTempBrush;
        }
        private void set_60_TemperatureDetail_LowTempBrush(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.TemperatureDetail that = (global::LanviTix.Controls.Forecast.TemperatureDetail)instance;
            that.LowTempBrush = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        private global::System.Object get_61_TemperatureDetail_LowTempLabel(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.TemperatureDetail that = (global::LanviTix.Controls.Forecast.TemperatureDetail)instance;
            return that.LowTempLabel;
        }
        private void set_61_TemperatureDetail_LowTempLabel(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.TemperatureDetail that = (global::LanviTix.Controls.Forecast.TemperatureDetail)instance;
            that.LowTempLabel = (global::System.String)Value;
        }
        private global::System.Object get_62_TemperatureDetail_Hours(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.TemperatureDetail that = (global::LanviTix.Controls.Forecast.TemperatureDetail)instance;
            return that.Hours;
        }
        /// <summary>
        /// Hours is assigned by reference after the list cast, so a caller must pass a
        /// List&lt;DayHourlyViewModel&gt;, not an array of the same items.
        /// </summary>
        private void set_62_TemperatureDetail_Hours(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.TemperatureDetail that = (global::LanviTix.Controls.Forecast.TemperatureDetail)instance;
            that.Hours = (global::System.Collections.Generic.List<global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel>)Value;
        }
        /// <summary>
        /// Index 63 appears on this setter alone, so PrecipDetailsView's DayData can be assigned
        /// through this path but is read by no method here.
        /// </summary>
        private void set_63_PrecipDetailsView_DayData(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.PrecipDetailsView that = (global::LanviTix.Controls.Forecast.PrecipDetailsView)instance;
            that.DayData = (global::LanviTix.Controls.Forecast.ViewModels.DayForecastViewModel)Value;
        }
        /// <summary>
        /// DayHourlies is PrecipDetailsView's hourly list, with the same
        /// List&lt;DayHourlyViewModel&gt; cast rule as the Hours properties of the other views.
        /// </summary>
        private global::System.Object get_64_PrecipDetailsView_DayHourlies(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.PrecipDetailsView that = (global::LanviTix.Controls.Forecast.PrecipDetailsView)instance;
            return that.DayHourlies;
        }
        private void set_64_PrecipDetailsView_DayHourlies(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.PrecipDetailsView that = (global::LanviTix.Controls.Forecast.PrecipDetailsView)instance;
            that.DayHourlies = (global::System.Collections.Generic.List<global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel>)Value;
        }
        /// <summary>
        /// Summary here is a string with both a getter and a setter, like CloudCoverDetailsView's
        /// Summary.
        /// </summary>
        private global::System.Object get_65_PrecipDetailsView_Summary(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.PrecipDetailsView that = (global::LanviTix.Controls.Forecast.PrecipDetailsView)instance;
            return that.Summary;
        }
        private void set_65_PrecipDetailsView_Summary(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.PrecipDetailsView that = (global::LanviTix.Controls.Forecast.PrecipDetailsView)instance;
            that.Summary = (global::System.String)Value;
        }
        /// <summary>
        /// WindDetailsView takes its day through DayData, plus two service objects typed by
        /// interfaces, labels and wind figures.
        /// </summary>
        private global::System.Object get_66_WindDetailsView_DayData(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.WindDetailsView that = (global::LanviTix.Controls.Forecast.WindDetailsView)instance;
            return that.DayData;
        }
        private void set_66_WindDetailsView_DayData(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.WindDetailsView that = (global::LanviTix.Controls.Forecast.WindDetailsView)instance;
            that.DayData = (global::LanviTix.Controls.Forecast.ViewModels.DayForecastViewModel)Value;
        }
        private global::System.Object get_67_WindDetailsView_StringResourceObtainer(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.WindDetailsView that = (global::LanviTix.Controls.Forecast.WindDetailsView)instance;
            return that.StringResourceObtainer;
        }
        /// <summary>
        /// The cast is to the IStringResourceObtainer interface, so any class implementing it
        /// passes whatever its concrete type; null also passes and is assigned.
        /// </summary>
        private void set_67_WindDetailsView_StringResourceObtainer(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.WindDetailsView that = (global::LanviTix.Controls.Forecast.WindDetailsView)instance;
            that.StringResourceObtainer = (global::LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer)Value;
        }
        private global::System.Object get_68_WindDetailsView_TectonicSettings(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.WindDetailsView that = (global::LanviTix.Controls.Forecast.WindDetailsView)instance;
            return that.TectonicSettings;
        }
        /// <summary>
        /// Same interface rule for ITectonicSettings: the object's class does not matter as long as
        /// it implements the interface.
        /// </summary>
        private void set_68_WindDetailsView_TectonicSettings(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.WindDetailsView that = (global::LanviTix.Controls.Forecast.WindDetailsView)instance;
            that.TectonicSettings = (global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings)Value;
        }
        private global::System.Object get_69_WindDetailsView_SpeedLabel(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.WindDetailsView that = (global::LanviTix.Controls.Forecast.WindDetailsView)instance;
            return that.SpeedLabel;
        }
        /// <summary>
        /// SpeedLabel can be set, while WindGustLabel, WindDirectionLabel and FromTheLabel, which
        /// follow, have getters only.
        /// </summary>
        private void set_69_WindDetailsView_SpeedLabel(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.WindDetailsView that = (global::LanviTix.Controls.Forecast.WindDetailsView)instance;
            that.SpeedLabel = (global::System.String)Value;
        }
        private global::System.Object get_70_WindDetailsView_WindGustLabel(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.WindDetailsView that = (global::LanviTix.Controls.Forecast.WindDetailsView)instance;
            return that.WindGustLabel;
        }
        private global::System.Object get_71_WindDetailsView_WindDirectionLabel(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.WindDetailsView that = (global::LanviTix.Controls.Forecast.WindDetailsView)instance;
            return that.WindDirectionLabel;
        }
        private global::System.Object get_72_WindDetailsView_FromTheLabel(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.WindDetailsView that = (global::LanviTix.Controls.Forecast.WindDetailsView)instance;
            return that.FromTheLabel;
        }
        /// <summary>
        /// AverageWindSpeed and MaxWindGusts are ints; a measured speed such as 12.5 must be
        /// rounded or truncated by the caller first, since (object)12.5 throws InvalidCastException
        /// on unboxing.
        /// </summary>
        private global::System.Object get_73_WindDetailsView_AverageWindSpeed(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.WindDetailsView that = (global::LanviTix.Controls.Forecast.WindDetailsView)instance;
            return that.AverageWindSpeed;
        }
        private void set_73_WindDetailsView_AverageWindSpeed(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.WindDetailsView that = (global::LanviTix.Controls.Forecast.WindDetailsView)instance;
            that.AverageWindSpeed = (global::System.Int32)Value;
        }
        private global::System.Object get_74_WindDetailsView_MaxWindGusts(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.WindDetailsView that = (global::LanviTix.Controls.Forecast.WindDetailsView)instance;
            return that.MaxWindGusts;
        }
        /// <summary>
        /// MaxWindGusts is assigned independently of AverageWindSpeed; nothing here requires gusts
        /// to be at least the average.
        /// </summary>
        private void set_74_WindDetailsView_MaxWindGusts(global::System.Object instance, global::System.Object Value)
        {
            global::LanviTix.Controls.Forecast.WindDetailsView that = (global::LanviTix.Controls.Forecast.WindDetailsView)instance;
            that.MaxWindGusts = (global::System.Int32)Value;
        }
        /// <summary>
        /// WindDirectionAngle is read-only here and returned as an object; its numeric type is set
        /// by the property, so a caller must unbox to that exact type.
        /// </summary>
        private global::System.Object get_75_WindDetailsView_WindDirectionAngle(global::System.Object instance)
        {
            global::LanviTix.Controls.Forecast.WindDetailsView that = (global::LanviTix.Controls.Forecast.WindDetailsView)instance;
            return that.WindDirectionAngle;
        }
    }
}
