/*
 * Blade page code-behind that exposes its base view model under the webhook purchase view model
 * type.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook;

public sealed partial class WebhookPurchasePage : BladePage
{
    /// <summary>
    /// The cast throws if PageViewModel holds another type; null passes through as null.
    /// </summary>
    public WebhookPurchasePageVM ViewModel => (WebhookPurchasePageVM)PageViewModel;

    public WebhookPurchasePage()
    {
        InitializeComponent();
    }
}
