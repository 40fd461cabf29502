/*
 * Colours a day's temperature bar and marks its warmest and coldest hours. After the control
 * loads, each non-null Hours list paints the gradient stops with the hours' colours and records
 * the high and low positions. The markers and labels are then shifted to those positions. The
 * stored indexes let a resize reposition the markers without reading the list again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using ReactiveUI;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;
using Colors = Microsoft.UI.Colors;
using LanviTix.Controls.Forecast.ViewModels;

namespace LanviTix.Controls.Forecast
{
    public sealed partial class DayTemperatureGradient : UserControl
    {
        /// <summary>
        /// Reference width that sets 12 pixels per hour; also used when the control has not been
        /// measured yet.
        /// </summary>
        public const double StandardBarWidthPixels = 286;

        public static readonly DependencyProperty HoursProperty =
            DependencyProperty.Register(nameof(Hours), typeof(List<DayHourlyViewModel>), typeof(DayTemperatureGradient), new PropertyMetadata(null));

        private readonly CompositeDisposable _disposables = new();
        /// <summary>
        /// -1 means no hours have been applied yet, so PlaceMarkers does nothing until FillGradient
        /// runs.
        /// </summary>
        private int _highIndex = -1;
        private int _lowIndex = -1;

        public DayTemperatureGradient()
        {
            this.InitializeComponent();

            // WhenAnyValue emits the current value on subscription, so Hours set before Loaded is
            // still applied.
            this.Loaded += (sender, e) => HandleActivation(_disposables);
        }

        private void HandleActivation(CompositeDisposable disposables)
        {
            this.WhenAnyValue(vm => vm.Hours).WhereNotNull().Subscribe(hours => FillGradient(hours)).DisposeWith(disposables);
        }

        private void FillGradient(List<DayHourlyViewModel> hours)
        {
            // The list must contain an hour flagged IsHighTemp, since First throws otherwise.
            DayHourlyViewModel highHour = hours.First(h => h.IsHighTemp);
            DayHourlyViewModel lowHour = hours.Find(h => h.IsLowTemp);

            _highIndex = Hours.IndexOf(highHour);
            _lowIndex = Hours.IndexOf(lowHour);

            HighLabel.Text = highHour.HourLabel;
            LowLabel.Text = lowHour.HourLabel;

            PlaceMarkers();

            var collection = ((LinearGradientBrush)GradientBorder.Background).GradientStops;
            // Stop i takes hour i, so Hours needs at least as many entries as the brush has stops.
            for (var i = 0; i < collection.Count; i++)
                collection[i].Color = Hours[i].TempColor;
        }

        private void ControlRoot_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            PlaceMarkers();
        }

        private void PlaceMarkers()
        {
            if (_highIndex < 0 || _lowIndex < 0) return;

            var controlWidth = ControlRoot.ActualWidth > 0 ? ControlRoot.ActualWidth : StandardBarWidthPixels;
            // Width 572 gives 12 × 572 / 286 = 24 pixels per hour, so hour index 5 sits at x =
            // 120.
            var barPositionScale = (float)(12 * controlWidth / StandardBarWidthPixels);

            SetX(HighLabel, barPositionScale * _highIndex);
            SetX(HighMarker, barPositionScale * _highIndex);
            SetX(LowLabel, barPositionScale * _lowIndex);
            SetX(LowMarker, barPositionScale * _lowIndex);
        }

        private static void SetX(UIElement element, float x)
        {
            // Translation is a Vector3 struct, so it is copied, changed and assigned back.
            var t = element.Translation;
            t.X = x;
            element.Translation = t;
        }

        public List<DayHourlyViewModel> Hours
        {
            get { return (List<DayHourlyViewModel>)GetValue(HoursProperty); }
            set { SetValue(HoursProperty, value); }
        }
    }
}
