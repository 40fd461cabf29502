using System;
using System.Reactive.Disposables.Fluent;
using ReactiveUI;

namespace LanviTix.Controls.Forecast
{
    public sealed partial class CloudCoverDetailsView : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        private void GradientHost_SizeChanged(object sender, global::Microsoft.UI.Xaml.SizeChangedEventArgs e)
        {
            CloudCoverGradiantDisplay.Width = 286 * e.NewSize.Width / 285.0;
        }

        private readonly global::System.Reactive.Disposables.CompositeDisposable _disposables = new();

        public CloudCoverDetailsView()
        {
            this.InitializeComponent();
            this.Loaded += (sender, e) => HandleActivation(_disposables);
        }

        private void HandleActivation(global::System.Reactive.Disposables.CompositeDisposable disposables)
        {
            this.WhenAnyValue(v => v.DayData)
                .Subscribe((global::LanviTix.Controls.Forecast.ViewModels.DayForecastViewModel dd) => 
                {
                    if (dd == null)
                        return;

                    LowBrush = dd.LowCloudBrush;
                    HighBrush = dd.HighCloudBrush;
                    LowLabel = dd.LowCloudLabel;
                    HighLabel = dd.HighCloudLabel;
                    Summary = dd.CloudCoverSummary;
                    CloudCoverGradiantDisplay.Hours = dd.Hours;
                }
            ).DisposeWith(disposables);
        }

        public global::LanviTix.Controls.Forecast.ViewModels.DayForecastViewModel DayData
        {
            get=> (global::LanviTix.Controls.Forecast.ViewModels.DayForecastViewModel)GetValue(DayDataProperty);
            set=> SetValue(DayDataProperty, value);
        }

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty DayDataProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("DayData", typeof(global::LanviTix.Controls.Forecast.ViewModels.DayForecastViewModel), typeof(global::LanviTix.Controls.Forecast.CloudCoverDetailsView), new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        public global::Microsoft.UI.Xaml.Media.Brush HighBrush
        {
            get=> (global::Microsoft.UI.Xaml.Media.Brush)GetValue(HighBrushProperty);
            set=> SetValue(HighBrushProperty, value);
        }

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty HighBrushProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("HighBrush", typeof(global::Microsoft.UI.Xaml.Media.Brush), typeof(global::LanviTix.Controls.Forecast.CloudCoverDetailsView), new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        public global::Microsoft.UI.Xaml.Media.Brush LowBrush
        {
            get=> (global::Microsoft.UI.Xaml.Media.Brush)GetValue(LowBrushProperty);
            set=> SetValue(LowBrushProperty, value);
        }

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty LowBrushProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("LowBrush", typeof(global::Microsoft.UI.Xaml.Media.Brush), typeof(global::LanviTix.Controls.Forecast.CloudCoverDetailsView), new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        public string HighLabel
        {
            get=> (string)GetValue(HighLabelProperty);
            set=> SetValue(HighLabelProperty, value);
        }

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty HighLabelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("HighLabel", typeof(string), typeof(global::LanviTix.Controls.Forecast.CloudCoverDetailsView), new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        public string LowLabel
        {
            get=> (string)GetValue(LowLabelProperty);
            set=> SetValue(LowLabelProperty, value);
        }

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty LowLabelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("LowLabel", typeof(string), typeof(global::LanviTix.Controls.Forecast.CloudCoverDetailsView), new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        public string Summary
        {
            get=> (string)GetValue(SummaryProperty);
            set=> SetValue(SummaryProperty, value);
        }

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SummaryProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("Summary", typeof(string), typeof(global::LanviTix.Controls.Forecast.CloudCoverDetailsView), new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        public global::System.Collections.Generic.List<global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel> Hours
        {
            get=> (global::System.Collections.Generic.List<global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel>)GetValue(HoursProperty);
            internal set=> SetValue(HoursProperty, value);
        }

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty HoursProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("Hours", typeof(global::System.Collections.Generic.List<global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel>), typeof(global::LanviTix.Controls.Forecast.CloudCoverDetailsView), new global::Microsoft.UI.Xaml.PropertyMetadata(new System.Collections.Generic.List<global::LanviTix.Controls.Forecast.ViewModels.DayHourlyViewModel>()));
    }
}
