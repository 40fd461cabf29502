/*
 * Builds a ChatRoomManager from a bridge and the room settings and returns it typed as
 * IChatRoomManager, so callers do not depend on the concrete class.
 */
using LanviTix.Chat.Tester.Services;
using LanviTix.Chat.WinUI.Classes;
using LanviTix.Chat.WinUI.enums;
using Windows.Foundation;

namespace LanviTix.Chat.WinUI.Services
{
    public class ChatRoomManagerProvider : IChatRoomManagerProvider
    {

        public IChatRoomManager CreateChatRoomManager(IChatBridge chatBridge, 
            string apiKey, string clientID, string socialHandle, string roomName, int pageSize)
        {
            var chatRoomManager = new ChatRoomManager(chatBridge, apiKey, clientID, socialHandle, roomName, pageSize);
            return chatRoomManager;
        }
    }
}
