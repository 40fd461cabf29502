/*
 * Creates chat room managers by splitting a colon-separated room name and passing its first two
 * parts to a new SnapshotChatRoomManager. The services and logger injected into the constructor
 * are stored once and shared by every manager this provider creates.
 */
using LanviTix.Chat.Tester.Services;
using LanviTix.Chat.WinUI.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Services;
using System;

namespace LanviTix.WinUI.Presentation.Controls.Video
{
    public class ChatStaticRoomManagerProvider : IChatRoomManagerProvider
    {
        private readonly IExecuter executer;
        private readonly ILanviTixLogger logger;

        public ChatStaticRoomManagerProvider(
            IExecuter executer,
            ILiveVideoChatService liveVideoChatService, 
            IDeviceRegistrationService deviceRegistrationService, 
            ILanviTixLogger logger)
        {
            this.executer = executer;
            this.logger = logger;
            this.LiveVideoChatService = liveVideoChatService;
            this.DeviceRegistrationService = deviceRegistrationService;
        }

        public IChatRoomManager CreateChatRoomManager(IChatBridge chatBridge, string apiKey, string clientID, string socialHandle, string roomName, int pageSize)
        {
            // For example, "lobby:42" yields "lobby" and "42". A name with no colon gives one
            // part, so RoomParts[1] throws. Parts after the second are ignored.
            var RoomParts = roomName.Split(':');
            var ret = new SnapshotChatRoomManager(executer, LiveVideoChatService, DeviceRegistrationService, logger, 
                clientID, socialHandle, RoomParts[0], RoomParts[1], pageSize);
            return ret;

        }

        /// <summary>
        /// The same instances are passed to every manager this provider creates.
        /// </summary>
        public ILiveVideoChatService LiveVideoChatService { get; }
        public IDeviceRegistrationService DeviceRegistrationService { get; }
    }
}
