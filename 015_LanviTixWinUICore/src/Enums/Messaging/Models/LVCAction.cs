namespace LanviTix.WinUI.Core.Enums.Messaging.Models;

/// <summary>
/// Kinds of chat events.
/// </summary>
public enum LVCAction {
    Unknown, 
    MessageCreate, 
    MessageUpdate, 
    MessageDelete, 
    MessageSummary,
    /// <summary>
    /// An edit reported as an action of its own; the chat feed itself sends edits as
    /// message.update.
    /// </summary>
    Edited
}
