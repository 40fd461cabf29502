/*
 * Blade page that loads its XAML and exposes its page view model under a specific type.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook;

using ViewModels.Controls.Blade.SettingsUXPages.Webhook;

using WinRT;

public sealed partial class WebhookLoadingPage : BladePage
{
	/// <summary>
	/// A null PageViewModel comes back as null here, because the ! only silences nullability
	/// warnings.
	/// </summary>
	public new WebhookLoadingPageVM ViewModel => (WebhookLoadingPageVM)PageViewModel!;

	public WebhookLoadingPage() => InitializeComponent();
}
