/*
 * Code-behind for a settings blade page that exposes its view model as the webhook URL type and
 * colours the URL host message green or bright red.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook;

using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook;

public sealed partial class WebhookURLPage
    : BladePage

{
    public WebhookURLPageVM ViewModel => (WebhookURLPageVM) PageViewModel!;

    public WebhookURLPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Builds a new solid brush on every call from the "Green_Color" or "BrightRed_Color" resource
    /// looked up from this page.
    /// </summary>
    public Microsoft.UI.Xaml.Media.Brush UrlHostMessageBrush( bool isUrlHostCorrect )
    {
        return new Microsoft.UI.Xaml.Media.SolidColorBrush(
            ResourceHelper.GetResource<Windows.UI.Color>( this, isUrlHostCorrect ? "Green_Color" : "BrightRed_Color" )
        );
    }
}
