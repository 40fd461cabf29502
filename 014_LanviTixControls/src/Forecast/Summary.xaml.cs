/*
 * A WinUI user control that loads its XAML layout and holds a forecast view model in a dependency
 * property, so bindings in XAML can supply and observe it.
 */
#pragma warning disable CS1591, CS0612, CS0618, CS1573, CA1822, CS8981, IDE0044, IDE0051

namespace LanviTix.Controls.Forecast
{
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;

    /// <summary>
    /// Summary
    /// </summary>
    public sealed partial class Summary : UserControl
    {
        /// <summary>
        /// Backing dependency property for ViewModel.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ViewModelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("ViewModel", typeof(global::LanviTix.Controls.Forecast.ViewModels.ForecastViewModel), typeof(global::LanviTix.Controls.Forecast.Summary), new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        public Summary()
        {
            // Loads the XAML markup and creates its named elements, so it must run before any of
            // them are used.
            this.InitializeComponent();
        }
        
        /// <summary>
        /// ViewModel Dependency Property
        /// </summary>
        public global::LanviTix.Controls.Forecast.ViewModels.ForecastViewModel ViewModel
        {
            get
            {
                // Returns null until a value is set, because the property is registered with a
                // null default.
                return (global::LanviTix.Controls.Forecast.ViewModels.ForecastViewModel)this.GetValue(ViewModelProperty);
            }
            set
            {
                // Bindings set the value through the dependency property directly and bypass this
                // setter, so extra logic placed here would not run for them.
                this.SetValue(ViewModelProperty, value);
            }
        }
    }
}
