/*
 * Gives the webhook error page its title from string resources. "Webhook Error" is used when the
 * obtainer is missing or the lookup returns null. Its only other state is the frame container
 * handed to the base page.
 */
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook;

public class WebhookExceptionPageVM : BladePageVM
{
    public IStringResourceObtainer StringResourceObtainer { get; }

    public WebhookExceptionPageVM(IStringResourceObtainer stringResourceObtainer,
                                    IFrameContainer frameContainer)
                                  : base(frameContainer)
    {
        this.StringResourceObtainer = stringResourceObtainer;
    }

    public override string Title =>
        this.StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("WebhookExceptionPage", "WebhookError", "Webhook Error")
        ?? "Webhook Error";
}
