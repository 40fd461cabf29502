/*
 * Declares a factory contract that builds a chat room manager on top of a given chat bridge.
 */
using LanviTix.Chat.Tester.Services;

namespace LanviTix.Chat.WinUI.Services;

public interface IChatRoomManagerProvider
{
    IChatRoomManager CreateChatRoomManager(IChatBridge chatBridge, string apiKey, string clientID, string socialHandle, string roomName, int pageSize);
}
