using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook;

/// <summary>The main webhook: status, enabled switch, URL/location config, create/update, test event, delete.</summary>
public sealed partial class WebhookPage : BladePage
{
    public WebhookPageVM ViewModel => (WebhookPageVM)PageViewModel!;

    public WebhookPage() => InitializeComponent();
}
