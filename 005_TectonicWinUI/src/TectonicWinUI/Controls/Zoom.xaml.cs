/*
 * A zoom control that exposes four float dependency properties: Level, Minimum, Maximum and
 * SmallChange. Each getter and setter goes through the dependency-property store. The constructor
 * loads the XAML, creates the control's own ZoomVM, and passes the control and that view model to
 * BindHelper.BindProperties. The four properties carry BindingProp(TwoWay) attributes.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings.Attributes;
using TectonicWinUI.ViewModels.Controls;

#pragma warning disable CS9113
#pragma warning disable IDE1006

namespace TectonicWinUI.Controls
{
    public sealed partial class Zoom : UserControl
    {
        public Zoom()
        {
            InitializeComponent();

            // ViewModel is get-only, so it is set here, before BindProperties is handed the
            // instance.
            ViewModel = new();
            BindHelper.BindProperties(this, ViewModel, true);
        }

        [BindingProp(BindingMode.TwoWay)]
        public float Level
        {
            get => (float)GetValue(LevelProperty);
            set => SetValue(LevelProperty, value);
        }

        [BindingProp(BindingMode.TwoWay)]
        public float Maximum
        {
            get => (float)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }

        [BindingProp(BindingMode.TwoWay)]
        public float Minimum
        {
            get => (float)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        [BindingProp(BindingMode.TwoWay)]
        public float SmallChange
        {
            get => (float)GetValue(SmallChangeProperty);
            set => SetValue(SmallChangeProperty, value);
        }

        public ZoomVM ViewModel { get; }

        /// <summary>
        /// The defaults use float literals because the getters unbox with a float cast, and a boxed
        /// double would not unbox to float. Level starts at 8.75, inside the default range of 2.5
        /// to 15. These registrations do not clamp it to that range.
        /// </summary>
        public static readonly DependencyProperty LevelProperty = DependencyProperty.Register("Level", typeof(float), typeof(Zoom), new PropertyMetadata(8.75f));
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(float), typeof(Zoom), new PropertyMetadata(15.0f));
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(float), typeof(Zoom), new PropertyMetadata(2.5f));
        public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register("SmallChange", typeof(float), typeof(Zoom), new PropertyMetadata(1.0f));
    }
}
