/*
 * Declares sending the current position, and push alert tags together with a language string.
 */
using Acme.Core;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface INotificationTagService
{
    Task UpdateCurrentPositionAsync(IPoint position);
    Task UpdatePushAlertTagsAsync(List<string> tags, string language);
}
