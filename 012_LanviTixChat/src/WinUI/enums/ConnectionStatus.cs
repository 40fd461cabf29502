namespace LanviTix.Chat.WinUI.enums;

/// <summary>
/// Connection states of the chat client's realtime connection, as sent by the page in its
/// "ConnectionStatus" event (by name, matched case-insensitively); names stay in step with the
/// chat client's ConnectionStatus.
/// </summary>
public enum ConnectionStatus
{
    Initialized,    // ConnectionStatus.Initialized
    Connecting,     // ConnectionStatus.Connecting
    Connected,      // ConnectionStatus.Connected
    Disconnected,   // ConnectionStatus.Disconnected
    Suspended,      // ConnectionStatus.Suspended
    Closing,        // ConnectionStatus.Closing
    Closed,         // ConnectionStatus.Closed
    Failed,         // ConnectionStatus.Failed
}
