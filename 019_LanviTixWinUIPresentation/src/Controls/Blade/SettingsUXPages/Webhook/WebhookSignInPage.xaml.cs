/*
 * A WinUI blade page whose own code only builds its XAML and exposes the base page view model as a
 * typed property.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook
{
    /// <summary>
    /// WebhookSignInPage
    /// </summary>
    public sealed partial class WebhookSignInPage : global::LanviTix.WinUI.Presentation.Controls.Blade.BladePage
    {
        /// <summary>
        /// The cast fails if PageViewModel holds another type; a null PageViewModel yields null.
        /// </summary>
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook.WebhookSignInPageVM ViewModel { get => (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook.WebhookSignInPageVM)base.PageViewModel; }
        
        public WebhookSignInPage()
        {
            // Builds the XAML-declared controls; they are unset until this runs.
            this.InitializeComponent();
        }
    }
}
