#pragma warning disable CS1591

namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages
{
    /// <summary>
    /// MapObjectDetailDefaultPage.
    /// </summary>
    public sealed partial class MapObjectDetailDefaultPage :
        global::LanviTix.WinUI.Presentation.Controls.Blade.BladePage
    {
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.MapObjectDetailDefaultPageVM ViewModel
        {
            get
            {
                return (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.MapObjectDetailDefaultPageVM)PageViewModel;
            }
        }

        public MapObjectDetailDefaultPage()
        {
            InitializeComponent();
        }

        //------------------------------------------------------
        //
        // Dependency Properties
        //
        //------------------------------------------------------

        #region Dependency Properties

        /// <summary>
        /// Identifies the MapObjectsProperty dependency property.
        /// </summary> 
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty MapObjectsProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
                    "MapObjects",
                    typeof(global::System.Collections.Generic.IEnumerable<global::LanviTix.WinUI.Core.Interfaces.IMapObject>),
                    typeof(global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.MapObjectDetailDefaultPage),
                    new global::Microsoft.UI.Xaml.PropertyMetadata(null) );

        /// <summary>
        /// Gets or sets the MapObjects property. This dependency property 
        /// indicates the map objects.
        /// </summary>
        [global::LanviTix.WinUI.Common.Settings.Attributes.BindingProp(global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public global::System.Collections.Generic.IEnumerable<global::LanviTix.WinUI.Core.Interfaces.IMapObject> MapObjects
        {
            get
            {
                return (global::System.Collections.Generic.IEnumerable<global::LanviTix.WinUI.Core.Interfaces.IMapObject>)GetValue(MapObjectsProperty);
            }
            set
            {
                SetValue(MapObjectsProperty, value);
            }
        }

        /// <summary>
        /// Identifies the SinglePhotoViewerProperty dependency property.
        /// </summary> 
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SinglePhotoViewerProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
                    "SinglePhotoViewer",
                    typeof(global::LanviTix.WinUI.Core.Interfaces.ISinglePhotoViewer),
                    typeof(global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.MapObjectDetailDefaultPage),
                    new global::Microsoft.UI.Xaml.PropertyMetadata(null) );

        /// <summary>
        /// Gets or sets the SinglePhotoViewer property. This dependency property 
        /// indicates the single photo view.
        /// </summary>
        [global::LanviTix.WinUI.Common.Settings.Attributes.BindingProp(global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public global::LanviTix.WinUI.Core.Interfaces.ISinglePhotoViewer SinglePhotoViewer
        {
            get
            {
                return (global::LanviTix.WinUI.Core.Interfaces.ISinglePhotoViewer)GetValue(SinglePhotoViewerProperty);
            }
            set
            {
                SetValue(SinglePhotoViewerProperty, value);
            }
        }

        #endregion
    }
}

#pragma warning restore CS1591
