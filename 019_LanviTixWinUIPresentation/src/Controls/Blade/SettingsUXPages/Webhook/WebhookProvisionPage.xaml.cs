using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook;

/// <summary>First webhook: the provision request's URL and location; valid fields create it.</summary>
public sealed partial class WebhookProvisionPage : BladePage
{
    public WebhookProvisionPageVM ViewModel => (WebhookProvisionPageVM)PageViewModel!;

    public WebhookProvisionPage() => InitializeComponent();
}
