using Windows.Foundation;
using LanviTix.WinUI.Core.Enums.Messaging.Models.V3;

namespace LanviTix.WinUI.Presentation.Interfaces.MessageBannerV3;

/// <summary>
/// Gives the rectangle for a focus type, or null, and signals when the focus may have moved.
/// </summary>
public interface IFocusLocalizer
{
	Rect? GetRectByAcmeFocusType(AcmeFocusType acmeFocusType);
	event EventHandler FocusMightHaveChanged;
}
