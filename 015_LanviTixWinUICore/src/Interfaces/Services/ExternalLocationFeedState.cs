/*
 * Lists feed states; Disabled is the first member, so it is the default value.
 */
namespace LanviTix.WinUI.Core.Interfaces.Services;

public enum ExternalLocationFeedState
{
    Disabled,
    Connecting,
    Connected,
    Disconnected,
    Stale,
    ParseError
}
