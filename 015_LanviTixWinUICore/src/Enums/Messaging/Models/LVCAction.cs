namespace LanviTix.WinUI.Core.Enums.Messaging.Models;

/// <summary>
/// Kinds of chat events.
/// </summary>
public enum LVCAction {
    Unknown, 
    MessageCreate, 
    MessageUpdate, 
    MessageDelete, 
    MessageSummary
}
