/*
 * Provides a XAML detail page whose ViewModel property exposes the base page's view model as a
 * HurricaneLitePageVM.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages
{
    public sealed partial class HurricaneLitePage : global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.MapObjectDetailPage
    {
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.HurricaneLitePageVM ViewModel
        {
            get
            {
                // A direct cast, so a null PageViewModel yields null, while a view model of
                // another type throws InvalidCastException.
                return (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.HurricaneLitePageVM)this.PageViewModel;
            }
        }

        public HurricaneLitePage()
        {
            // Builds the XAML-declared content, which must exist before any named element is used.
            this.InitializeComponent();
        }
    }
}
