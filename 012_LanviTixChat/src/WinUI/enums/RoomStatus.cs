namespace LanviTix.Chat.WinUI.enums;

/// <summary>
/// Connection states of a chat room; the existing comments name the matching state on the chat
/// client's side, so names should stay in step.
/// </summary>
public enum RoomStatus
{
    Initializing,   // RoomStatus.Initializing
    Initialized,    // RoomStatus.Initialized
    Attaching,      // RoomStatus.Attaching
    Attached,       // RoomStatus.Attached
    Detaching,      // RoomStatus.Detaching
    Detached,       // RoomStatus.Detached
    Suspended,      // RoomStatus.Suspended
    Failed,         // RoomStatus.Failed
    Releasing,      // RoomStatus.Releasing
    Released,       // RoomStatus.Released
}
