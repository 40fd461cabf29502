/*
 * Defines the contract for one chat-room session. It has async operations to authorize, start with
 * a first page of messages, page back to older messages, send, react, signal typing and stop. It
 * also has events for updates pushed by the room and read-only room settings. Only
 * TotalMessagesGeneratedAt carries a default body.
 */
using LanviTix.Chat.WinUI.Classes;
using LanviTix.Chat.WinUI.enums;
using System;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Windows.Foundation;

namespace LanviTix.Chat.WinUI.Services
{
    public interface IChatRoomManager
    {
        Task AuthorizeAsync(string tokenCredential);
        Task<LVCMessagePage> StartAsync();
        Task<LVCMessagePage> StartByTokenAsync();

        Task StartTypingAsync();
        Task StopTypingAsync();
        Task StopAsync();
        Task<LVCMessage?> SendMessageTextAsync(string text);
        Task ReactAsync(string serial, string name, bool remove);
        Task<LVCMessagePage> GetOlderMessagePageAsync();


        event TypedEventHandler<IChatRoomManager, LVCMessage>? MessageReceived;
        event TypedEventHandler<IChatRoomManager, LVCMessageReactionSummaryEvent>? ReactionReceived;
        event TypedEventHandler<IChatRoomManager, ConnectionStatus>? ConnectionStatusReceived;
        event TypedEventHandler<IChatRoomManager, RoomStatus>? RoomStatusReceived;
        event EventHandler? DiscontinuityReceived;
        event EventHandler? ReadyReceived;
        event EventHandler<LVCTypingMember[]>? TypingReceived;
        event EventHandler<IChatRoomManager, LVCMessagePage>? ReplaceAllMessagesBy;
        event EventHandler? IsStaleChanged;
        
        string ClientID { get; }
        string SocialHandle { get; }
        string RoomName { get; }
        int PageSize { get; }
        bool IsStale { get; }

        /// <summary>
        /// The default implementation returns null, so implementers that have no such timestamp
        /// need not declare it.
        /// </summary>
        DateTimeOffset? TotalMessagesGeneratedAt => null;
    }

}
