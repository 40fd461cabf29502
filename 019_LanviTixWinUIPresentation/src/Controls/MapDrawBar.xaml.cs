/*
 * A WinUI drawing tool bar control that exposes an IsOpen dependency property, its view model cast
 * to MapToolsVM, the vertical slice toggle button, and a count of visible toggle tools.
 */
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Presentation.ViewModels.Controls;

namespace LanviTix.WinUI.Presentation.Controls
{
    public sealed partial class MapDrawBar : LanviTixUserControl
    {
        public static readonly DependencyProperty IsOpenProperty =
            DependencyProperty.Register("IsOpen", typeof(bool), typeof(MapDrawBar), new PropertyMetadata(true));

        public MapDrawBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An explicit cast, so a ControlViewModel of another type throws InvalidCastException.
        /// </summary>
        public MapToolsVM ViewModel => (MapToolsVM)ControlViewModel;

        public FrameworkElement VerticalSliceButton => VerticalSliceToggleButton;

        /// <summary>
        /// Recounted on each read, and only counts AppBarToggleButton primary commands that are
        /// visible.
        /// </summary>
        public int ToolCount =>
            ToolsCommandBar.PrimaryCommands
                .OfType<AppBarToggleButton>()
                .Count(tool => tool.Visibility == Visibility.Visible);

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }
    }
}
