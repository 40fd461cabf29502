/*
 * Lets a user pick a date, a time of day and a time zone, keeping the result in one DateTimeOffset
 * dependency property. The private PickerDate and PickerTimeSpan views are computed from that
 * value on every read, and their setters rebuild it. Changing the zone shifts the stored instant
 * to that zone's offset at that instant. Every path that changes the stored value announces
 * PickerDate and PickerTimeSpan, and SuppressChangeNotifications can mute these announcements for
 * a scope.
 */
using System;
using System.Collections.Generic;
using Microsoft;
using Microsoft.UI.Xaml;

namespace LanviTix.Controls
{
    public sealed partial class DateTimeAndZonePicker : Microsoft.UI.Xaml.Controls.UserControl, System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyPropertyChanging
    {
        /// <summary>
        /// Read by both Raise methods. It is a single bool, not a count, so disposing any handle
        /// from SuppressChangeNotifications ends muting even while another handle is live.
        /// </summary>
        private bool IsSuppressActive = false;

        /// <summary>
        /// The default is computed once, when the type's static fields are initialised, so an
        /// instance that never sets a value starts from that load-time minute, not its own creation
        /// time.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty DateTimeOffsetProperty = Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(DateTimeOffset),
            typeof(DateTimeOffset),
            typeof(DateTimeAndZonePicker),
            new Microsoft.UI.Xaml.PropertyMetadata(RoundedToMinutes(DateTimeOffset.Now)));

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty TimeZoneInfoProperty = Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(TimeZoneInfo),
            typeof(TimeZoneInfo),
            typeof(DateTimeAndZonePicker),
            new Microsoft.UI.Xaml.PropertyMetadata(TimeZoneInfo.Local));

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty MinuteIncrementProperty = Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(MinuteIncrement),
            typeof(int),
            typeof(DateTimeAndZonePicker),
            new Microsoft.UI.Xaml.PropertyMetadata(1));

        private static readonly global::Microsoft.UI.Xaml.DependencyProperty PickerDateProperty = Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(PickerDate),
            typeof(DateTimeOffset?),
            typeof(DateTimeAndZonePicker),
            new Microsoft.UI.Xaml.PropertyMetadata(DateTimeOffset.Now.Date));

        private static readonly global::Microsoft.UI.Xaml.DependencyProperty PickerTimeSpanProperty = Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(PickerTimeSpan),
            typeof(TimeSpan),
            typeof(DateTimeAndZonePicker),
            new Microsoft.UI.Xaml.PropertyMetadata(RoundedToMinutes(DateTimeOffset.Now)));

        public event global::System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

        public event global::System.ComponentModel.PropertyChangingEventHandler? PropertyChanging;

        /// <summary>
        /// Initializes an instance of the <see cref="DateTimeAndZonePicker"/> class.
        /// </summary>
        public DateTimeAndZonePicker()
        {
            this.InitializeComponent();
        }

        public DateTimeOffset DateTimeOffset
        {
            get
            {
                DateTimeOffset result = (DateTimeOffset)GetValue(DateTimeOffsetProperty);
                // Reads pass through the helper with a one-minute step, so the getter can differ
                // from the raw stored value the setter compares against.
                result = RoundedToMinutes(result);
                return result;
            }
            set
            {
                DateTimeOffset oldValue = (DateTimeOffset)GetValue(DateTimeOffsetProperty);

                // MinValue is ignored. DateTimeOffset equality compares instants, so 12:00 +00:00
                // and 14:00 +02:00 are equal, and a value that only changes the offset is not
                // stored.
                if (value != DateTimeOffset.MinValue && value != oldValue)
                {
                    // Both Changing events go before the write and both Changed events after it,
                    // because both views derive from this one value.
                    RaisePropertyChanging(new(nameof(PickerDate)));
                    RaisePropertyChanging(new(nameof(PickerTimeSpan)));

                    SetValue(DateTimeOffsetProperty, value);

                    RaisePropertyChanged(new(nameof(PickerTimeSpan)));
                    RaisePropertyChanged(new(nameof(PickerDate)));
                }
            }
        }

        private static DateTimeOffset RoundedToMinutes(DateTimeOffset input)
        {
            return LanviTix.WinUI.Common.Helpers.Utilities.RoundUp(input, TimeSpan.FromMinutes(1));
        }

        /// <summary>
        /// Truncates rather than rounds: 1.09:45:30.500 becomes 1.09:45:00.
        /// </summary>
        private static TimeSpan RoundedToMinutes(TimeSpan input)
        {
            return new TimeSpan(
                input.Days,
                input.Hours,
                input.Minutes,
                0,
                0);
        }

        public TimeZoneInfo TimeZoneInfo
        {
            get
            {
                return (TimeZoneInfo)GetValue(TimeZoneInfoProperty);
            }

            set
            {
                TimeZoneInfo oldValue = (TimeZoneInfo)GetValue(TimeZoneInfoProperty);

                if (value != oldValue)
                {
                    SetValue(TimeZoneInfoProperty, value);

                    // The zone's offset at the stored instant is used, so daylight saving is honoured.
                    // ToOffset keeps the instant and moves the wall clock: 12:00 +00:00 with a
                    // zone at +02:00 becomes 14:00 +02:00, so the picked date can change too.
                    TimeSpan zoneOffset = value.GetUtcOffset(this.DateTimeOffset);
                    // When the stored offset already matches, nothing is written and no events are
                    // raised.
                    if (this.DateTimeOffset.Offset != zoneOffset)
                    {
                        RaisePropertyChanging(new(nameof(PickerDate)));
                        RaisePropertyChanging(new(nameof(PickerTimeSpan)));

                        // SetValue is called directly because the DateTimeOffset setter would see
                        // the shifted value as the same instant and skip it.
                        this.SetValue(DateTimeOffsetProperty, this.DateTimeOffset.ToOffset(zoneOffset));

                        RaisePropertyChanged(new(nameof(PickerTimeSpan)));
                        RaisePropertyChanged(new(nameof(PickerDate)));
                    }
                }
            }
        }

        public int MinuteIncrement
        {
            get
            {
                return (int)GetValue(MinuteIncrementProperty);
            }
            set
            {
                this.SetValue(MinuteIncrementProperty, value);
            }
        }

        private DateTimeOffset? PickerDate
        {
            get
            {
                DateTimeOffset? result = this.DateTimeOffset;
                // The stored value is never null, so this always yields a value.
                result = result.HasValue ? RoundedToMinutes(result.Value) : null;
                return result;
            }
            set
            {
                // A null date is ignored, as is a date equal to the stored wall-clock date, so
                // re-picking the current day keeps the time.
                if (value.HasValue && value.Value.Date != this.DateTimeOffset.Date)
                {
                    // The picked day keeps its own offset and gains the current time of day: day B
                    // at midnight +01:00 with a stored 14:30 gives day B 14:30 +01:00. Unlike the
                    // time setter, the zone's offset is not looked up here.
                    this.DateTimeOffset = value!.Value.Add(this.PickerTimeSpan);
                }
            }
        }

        private TimeSpan PickerTimeSpan
        {
            get
            {
                return RoundedToMinutes(this.DateTimeOffset.TimeOfDay);
            }
            set
            {
                // Compared with the truncated stored time, so a value differing only in dropped
                // seconds is not written back.
                TimeSpan oldValue = RoundedToMinutes(DateTimeOffset.TimeOfDay);

                if (value != oldValue)
                {
                    DateTime wallTime = PickerDate!.Value.Date.Add(value);
                    // The zone's offset at that wall time is used, so a time across a
                    // daylight-saving change gets the offset in force then: 09:15 in a zone at
                    // +01:00 becomes 09:15 +01:00. Seconds of the old value are lost.
                    this.DateTimeOffset = new DateTimeOffset(wallTime, this.TimeZoneInfo.GetUtcOffset(wallTime));
                }
            }
        }

        public ICollection<TimeZoneInfo> TimeZones
        {
            get
            {
                System.Globalization.DateTimeFormatInfo formatInfo = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
                return TimeZoneInfo.GetSystemTimeZones();
            }
        }

        private void TimeZoneCombo_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public void RaisePropertyChanging(global::System.ComponentModel.PropertyChangingEventArgs args)
        {
            // Muting skips only the events; values are still written.
            if (this.IsSuppressActive)
            {
                return;
            }

            this.PropertyChanging?.Raise(this, args);
        }

        public void RaisePropertyChanged(global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            if (this.IsSuppressActive)
            {
                return;
            }

            this.PropertyChanged?.Raise(this, args);
        }

        public global::System.IDisposable SuppressChangeNotifications()
        {
            // Muting lasts until the returned handle is disposed.
            this.IsSuppressActive = true;

            return global::System.Reactive.Disposables.Disposable.Create(() => { this.IsSuppressActive = false; });
        }
    }
}
