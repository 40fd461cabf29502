namespace LanviTix.WinUI.Core.Enums.Webhook;

/// <summary>
/// Each value names the provisioning field that failed.
/// </summary>
public enum WebhookProvisionDetailError {
    InvalidUrl,
    InvalidLabel,
    InvalidLatitude,
    InvalidLongitude,
    InvalidPlace,
    /// <summary>
    /// The webhook URL was changed too recently to be changed again yet.
    /// </summary>
    WebhookURLUpdatedTooRecently
}
