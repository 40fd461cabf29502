/*
 * URL check outcomes: None, then one member for each requirement from NotEmpty through
 * URLMaxLength.
 */
namespace LanviTix.WinUI.Core.Enums.Webhook
{
    public enum URLUnsuccessRequiredResult
    {
        None,
        NotEmpty,
        WellFormedUri,
        UriSchemeHttps,
        NotLocalHost,
        NotLoopbackHost,
        URLMaxLength
    }
}
