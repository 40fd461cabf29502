using LanviTix.WinUI.Core.Interfaces.Services;

namespace LanviTix.WinUI.Services.Classes
{
    public partial class DeepLinkService
    {
        /// <summary>
        /// True when the resolved target is one of the general messages (a failure report, not a
        /// page): an invalid parameter, content that is unavailable, or an update that is required.
        /// </summary>
        private bool IsGeneralMessageDeepLinkTargetType() =>
            DeepLinkTarget is DeepLinkTargetType.InvalidUrlParameter
                           or DeepLinkTargetType.ContentUnavailable
                           or DeepLinkTargetType.UpdateRequired;
    }
}
