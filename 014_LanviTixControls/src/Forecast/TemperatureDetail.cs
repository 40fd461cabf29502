/*
 * Copies the parts of a day forecast view model onto the control's own dependency properties, so
 * its markup binds to plain brushes, labels and an hour list instead of reaching into DayData.
 * Once the control is loaded, five observations of DayData each pick out one member and write it
 * to the matching property. All of those subscriptions share one CompositeDisposable, which
 * Dispose releases. A size-change handler keeps the gradient display's width in a fixed ratio to
 * its host.
 */
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using LanviTix.Controls.Forecast.ViewModels;
using Microsoft.UI.Xaml.Controls;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace LanviTix.Controls.Forecast
{
    public sealed partial class TemperatureDetail : UserControl, IDisposable
    {
        /// <summary>
        /// DayData is the single input; HandleActivation derives the brush, label and hour
        /// properties below from it rather than leaving them for callers to set.
        /// </summary>
        public static readonly DependencyProperty DayDataProperty =
                    DependencyProperty.Register(
                        nameof(DayData),
                        typeof(DayForecastViewModel),
                        typeof(TemperatureDetail),
                        new PropertyMetadata(null));

        public static readonly DependencyProperty HighTempBrushProperty =
            DependencyProperty.Register(
                nameof(HighTempBrush),
                typeof(Brush),
                typeof(TemperatureDetail),
                new PropertyMetadata(null));

        /// <summary>
        /// The empty-string default matches what HandleActivation writes when DayData is null, so a
        /// label reads "" both before any forecast arrives and after one is cleared.
        /// </summary>
        public static readonly DependencyProperty HighTempLabelProperty =
            DependencyProperty.Register(
                nameof(HighTempLabel),
                typeof(string),
                typeof(TemperatureDetail),
                new PropertyMetadata(""));

        public static readonly DependencyProperty LowTempBrushProperty =
            DependencyProperty.Register(
                nameof(LowTempBrush),
                typeof(Brush),
                typeof(TemperatureDetail),
                new PropertyMetadata(null));

        public static readonly DependencyProperty LowTempLabelProperty =
            DependencyProperty.Register(
                nameof(LowTempLabel),
                typeof(string),
                typeof(TemperatureDetail),
                new PropertyMetadata(""));

        public static readonly DependencyProperty HoursProperty =
            DependencyProperty.Register(
                "DayHourlies",
                typeof(List<DayHourlyViewModel>),
                typeof(TemperatureDetail),
                new PropertyMetadata(null));

        /// <summary>
        /// Owns every subscription created in HandleActivation; they stay live until Dispose is
        /// called.
        /// </summary>
        private readonly CompositeDisposable _disposables = new();

        public TemperatureDetail()
        {
            this.InitializeComponent();

            // Subscriptions are set up on Loaded rather than in the constructor, but a DayData
            // assigned before loading is still applied, because WhenAnyValue emits the current
            // value as soon as it is subscribed.
            this.Loaded += (_, _) => HandleActivation(_disposables);
        }

        private void HandleActivation(CompositeDisposable disposables)
        {
            // Each pipeline fires once with the present DayData and again on every later change; a
            // null DayData becomes null brushes, null hours and empty labels.
            this.WhenAnyValue(v => v.DayData)
                .Select(dd => dd?.HighTempBrush)
                .Subscribe(x => HighTempBrush = x)
                .DisposeWith(disposables);
            this.WhenAnyValue(v => v.DayData)
                .Select(dd => dd?.HighTempLabel ?? "")
                .Subscribe(x => HighTempLabel = x)
                .DisposeWith(disposables);
            this.WhenAnyValue(v => v.DayData)
                .Select(dd => dd?.LowTempBrush)
                .Subscribe(ltb => LowTempBrush = ltb)
                .DisposeWith(disposables);
            this.WhenAnyValue(v => v.DayData)
                .Select(dd => dd?.LowTempLabel ?? "")
                .Subscribe(ltl => LowTempLabel = ltl)
                .DisposeWith(disposables);
            this.WhenAnyValue(v => v.DayData)
                .Select(dd => dd?.Hours)
                .Subscribe((hours) => Hours = hours)
                .DisposeWith(disposables);

        }

        /// <summary>
        /// Stops all DayData tracking; the derived properties keep whatever values they last
        /// received.
        /// </summary>
        public void Dispose()
        {
            _disposables.Dispose();
        }
        public DayForecastViewModel DayData
        {
            get => (DayForecastViewModel)GetValue(DayDataProperty);
            set => SetValue(DayDataProperty, value);
        }
        public Brush HighTempBrush
        {
            get => (Brush)GetValue(HighTempBrushProperty);
            set => SetValue(HighTempBrushProperty, value);
        }
        public string HighTempLabel
        {
            get => (string)GetValue(HighTempLabelProperty);
            set => SetValue(HighTempLabelProperty, value);
        }
        public Brush LowTempBrush
        {
            get => (Brush)GetValue(LowTempBrushProperty);
            set => SetValue(LowTempBrushProperty, value);
        }
        public string LowTempLabel
        {
            get => (string)GetValue(LowTempLabelProperty);
            set => SetValue(LowTempLabelProperty, value);
        }
        public List<DayHourlyViewModel> Hours
        {
            get => (List<DayHourlyViewModel>)GetValue(HoursProperty);
            set => SetValue(HoursProperty, value);
        }
        private void GradientHost_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The display is kept 286/285 of the host's width, so a host 285 wide gives 286 and a
            // host 570 wide gives 572.
            TemperatureGradiantDisplay.Width = (286d * e.NewSize.Width) / 285d;
        }
    }
}
