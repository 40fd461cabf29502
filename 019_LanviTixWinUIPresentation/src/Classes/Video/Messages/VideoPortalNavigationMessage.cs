/*
 * Declares an empty message class whose instances carry no data beyond their type.
 */
namespace LanviTix.WinUI.Presentation.Classes.Video.Messages
{
    public class VideoPortalNavigationMessage { }
}
