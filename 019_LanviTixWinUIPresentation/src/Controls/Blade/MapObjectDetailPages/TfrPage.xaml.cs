#pragma warning disable 1591

namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages
{
    /// <summary>
    /// TfrPage
    /// </summary>
    public sealed partial class TfrPage : 
        global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.MapObjectDetailPage
    {
        /// <summary>
        /// The ViewModel from the PageViewModel
        /// </summary>
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.TfrPageVM ViewModel => (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.TfrPageVM)PageViewModel;

        /// <summary>
        /// TfrPage
        /// </summary>
        public TfrPage()
        {
            InitializeComponent();
        }
    }
}
#pragma warning restore 1591
