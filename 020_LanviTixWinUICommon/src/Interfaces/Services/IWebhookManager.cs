/*
 * Manages the main webhook: profile check, provisioning, fetch, update, upload, removal and
 * refresh. It raises property change notifications and exposes the list of invalid URLs.
 */
using LanviTix.WinUI.Common.Classes.Webhook;
using LanviTix.WinUI.Core.Models.Webhook;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Common.Interfaces.Services;

public interface IWebhookManager : INotifyPropertyChanged
{
    bool IsMainWebhookModified { get; }
    Task<bool> HasProfileEnabledAsync();
    Task<WebhookProvisionRequest> GetWebhookProvisionRequestAsync();

    Task<WebhookHttpStatusCodeResponse<WebhookProfileResponse>> ExecuteProvisionAsync(
        WebhookProvisionRequest webhookProvisionRequest);

    Task<WebhookResponse?> GetMainWebhookAsync();
    /// <summary>
    /// A single update can carry both an enable-state change result and a modification result.
    /// </summary>
    Task<WebhookUpdateResponse?> UpdateMainWebhookAsync();
    bool IsMainWebhookUploaded { get; }
    Task<WebhookHttpStatusCodeResponse<WebhookResponse>> UploadMainWebhookAsync();

    Task RemoveMainWebhookAsync();
    
    void TryReleaseMainWebhook();
    Task<WebhookResponse?> RefreshMainWebhookAsync();

    IReadOnlyCollection<string> InvalidURLList { get; }
    bool IsWelcomePageShowed { get; set; }
}
