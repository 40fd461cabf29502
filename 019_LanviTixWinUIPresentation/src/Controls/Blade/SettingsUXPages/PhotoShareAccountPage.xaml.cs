#nullable enable

using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    /// <summary>
    /// PhotoShareAccountPage.
    /// </summary>
    public sealed partial class PhotoShareAccountPage : BladePage
    {

        /// <summary>
        /// ViewModel
        /// </summary>
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.PhotoShareAccountPageVM ViewModel
        {
            get
            {
                return (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.PhotoShareAccountPageVM)PageViewModel;
            }
        }

        public PhotoShareAccountPage()
        {
            this.InitializeComponent();
        }
    }
}
