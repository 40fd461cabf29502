using Newtonsoft.Json;

namespace LanviTix.WinUI.Presentation.Models.Secrets;

/// <summary>
/// Secrets for the Azure App Registration <seealso href="https://learn.microsoft.com/en-us/graph/zero-trust-graph-sdks#step-2-register-azure-apps"/>
/// </summary>
public class AzureAppRegistrationSecrets
{
    /// <summary>
    /// Null until set; a null value here means the registration's object id was never supplied.
    /// </summary>
    [JsonProperty]
    // value retrieved from https://entra.microsoft.com/#view/Microsoft_AAD_IAM/ManagedAppMenuBlade/~/Overview/objectId/
    public string? AzureObjectId { get; set; } = null;
}
