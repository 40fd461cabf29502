/*
 * Two chat access scopes, with ChatRead as 0 and ChatWrite as 1.
 */
namespace LanviTix.WinUI.Core.Enums;
public enum LVCChatAccessScope {
    ChatRead,
    ChatWrite
}
