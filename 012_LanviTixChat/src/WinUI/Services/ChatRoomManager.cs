/*
 * Connects one chat room to a chat bridge. Outgoing operations become named bridge calls that
 * carry the stored key, client ID, room name and page size, and incoming bridge events are turned
 * into typed .NET events. The constructor subscribes to the bridge's event stream, and stopping
 * removes that subscription, sends "stop" and disposes the bridge. Replies arrive as
 * System.Text.Json elements and are re-read with Newtonsoft.Json into the LVC model types.
 * AuthorizeAsync can replace the key that later start calls send.
 */
using LanviTix.Chat.Tester.Services;
using LanviTix.Chat.WinUI.Classes;
using LanviTix.Chat.WinUI.enums;
using Newtonsoft.Json;
using System;
using System.Text.Json;
using System.Threading.Tasks;
using Windows.Foundation;
namespace LanviTix.Chat.WinUI.Services
{
    public class ChatRoomManager : IChatRoomManager
    {
        private IChatBridge chatBridge;
        private string apiKey;
        /// <summary>
        /// Holds the first stop operation, so repeated StopAsync calls share one task instead of
        /// sending "stop" or disposing the bridge again.
        /// </summary>
        private Task? stopTask;

        public ChatRoomManager(IChatBridge chatBridge, string apiKey, string clientID, string socialHandle, string roomName, int pageSize = 50)
        {
            this.chatBridge = chatBridge;
            this.apiKey = apiKey;

            this.ClientID = clientID;
            this.SocialHandle = socialHandle;

            RoomName = roomName;
            PageSize = pageSize;

            // This subscription stays in place until StopCoreAsync removes it.
            this.chatBridge.EventReceived += ChatBridge_EventReceived;
        }
        /// <summary>
        /// The key is replaced only after the bridge call completes, so a failed authorize keeps
        /// the previous key for later start calls.
        /// </summary>
        public async Task AuthorizeAsync(string tokenCredential)
        {
            await chatBridge.CallAsync("authorize", tokenCredential);
            apiKey = tokenCredential;
        }

        public event TypedEventHandler<IChatRoomManager, LVCMessage>? MessageReceived;
        public event TypedEventHandler<IChatRoomManager, LVCMessageReactionSummaryEvent>? ReactionReceived;
        public event TypedEventHandler<IChatRoomManager, ConnectionStatus>? ConnectionStatusReceived;
        public event TypedEventHandler<IChatRoomManager, RoomStatus>? RoomStatusReceived;
        public event EventHandler? DiscontinuityReceived;
        public event EventHandler? ReadyReceived;

        public event EventHandler<LVCTypingMember[]>? TypingReceived;
        public event EventHandler<IChatRoomManager, LVCMessagePage>? ReplaceAllMessagesBy;

        public event EventHandler? IsStaleChanged;

        #region Event
        /// <summary>
        /// Event names are matched exactly and case-sensitively, and any name not listed here is
        /// ignored. A payload that deserializes to null raises no event.
        /// </summary>
        private void ChatBridge_EventReceived(string eventName, JsonElement data)
        {
            if (eventName == "message")
            {
                var message = Newtonsoft.Json.JsonConvert.DeserializeObject<LVCMessage>(data.GetRawText());
                if (message is not null)
                {
                    MessageReceived?.Invoke(this, message);
                }
                return;
            }
            if (eventName == "reactions")
            {
                var message = Newtonsoft.Json.JsonConvert.DeserializeObject<LVCMessageReactionSummaryEvent>(data.GetRawText());
                if (message is not null)
                {
                    ReactionReceived?.Invoke(this, message);

                }
                return;
            }
            // The two status events use capitalized names while the others are lowercase; a
            // payload that is not a recognised enum string is dropped.
            if(eventName == "ConnectionStatus")
            {
                if (TryGetEnumValue<ConnectionStatus>(data, out var message))
                {
                    ConnectionStatusReceived?.Invoke(this, message);

                }
                return;
            }
            if (eventName == "RoomStatus")
            {
                if (TryGetEnumValue<RoomStatus>(data, out var message))
                {
                    RoomStatusReceived?.Invoke(this, message);

                }
                return;
            }
            if (eventName == "discontinuity")
            {
                DiscontinuityReceived?.Invoke(this, EventArgs.Empty);
                return;
            }
            if (eventName == "ready")
            {
                ReadyReceived?.Invoke(this, EventArgs.Empty);
                return;
            }
            if (eventName == "typing")
            {
                var message = Newtonsoft.Json.JsonConvert.DeserializeObject<LVCMessageTypingInfo>(data.GetRawText());
                // Handlers always get an array: a null payload or null CurrentTypers becomes an
                // empty array.
                TypingReceived?.Invoke(this, message?.CurrentTypers ?? []);
                return;
            }

        }

        #endregion
        public async Task<LVCMessagePage> StartAsync()
        {
                var json =  await chatBridge.CallAsync("start", apiKey, ClientID, RoomName, PageSize);
                var page = Newtonsoft.Json.JsonConvert.DeserializeObject<LVCMessagePage>(json.GetRawText());
                // A null result becomes an empty page, so callers need no null check.
                return page ?? new LVCMessagePage();
           
        }

        /// <summary>
        /// When the bridge has an auto-callback credential provider, null is sent in place of the
        /// key and the flag tells the bridge to obtain credentials itself.
        /// </summary>
        public async Task<LVCMessagePage> StartByTokenAsync()
        {
            var hasAutocallbackCredentialProvider = chatBridge.HasAutocallbackCredentialProvider;
            var json = await chatBridge.CallAsync("startbytoken",
                hasAutocallbackCredentialProvider  ? null : apiKey, 
                hasAutocallbackCredentialProvider, 
                ClientID, RoomName, PageSize);
            var page = Newtonsoft.Json.JsonConvert.DeserializeObject<LVCMessagePage>(json.GetRawText());
            return page ?? new LVCMessagePage();
        }

        /// <summary>
        /// The first call starts the stop, and every later call returns that same task, even after
        /// it has finished or failed.
        /// </summary>
        public Task StopAsync()
        {
            return stopTask ??= StopCoreAsync();
        }

        private async Task StopCoreAsync()
        {
            // Unsubscribing before the call means no events are raised while or after the room
            // stops. The finally block disposes the bridge even when "stop" throws.
            chatBridge.EventReceived -= ChatBridge_EventReceived;
            try
            {
                await chatBridge.CallAsync("stop");
            }
            finally
            {
                chatBridge.Dispose();
            }
        }

        /// <summary>
        /// Any failure is swallowed, so a typing indicator that cannot be sent never reaches the
        /// caller.
        /// </summary>
        public async Task StartTypingAsync()
        {
            try
            {
                await chatBridge.CallAsync("startTyping");
            }
            catch (Exception)
            { }
        }

        public async Task StopTypingAsync()
        {
            try
            {
                await chatBridge.CallAsync("stopTyping");
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Unlike the page methods, this may return null when the reply deserializes to null.
        /// </summary>
        public async Task<LVCMessage?> SendMessageTextAsync(string text)
        {
            var json = await chatBridge.CallAsync("send", text, SocialHandle);
            return Newtonsoft.Json.JsonConvert.DeserializeObject<LVCMessage>(json.GetRawText());
        }

        public async Task ReactAsync(string serial, string name, bool remove)
        {
            await chatBridge.CallAsync("reaction", serial, name, remove);
        }
        public async Task<LVCMessagePage> GetOlderMessagePageAsync()
        {
            var json = await chatBridge.CallAsync("older");
            var page = Newtonsoft.Json.JsonConvert.DeserializeObject<LVCMessagePage>(json.GetRawText());
            return page?? new LVCMessagePage() ;
        }

        /// <summary>
        /// Returns false for non-string or blank JSON. Otherwise the name is parsed
        /// case-insensitively, and Enum.TryParse also accepts numeric text.
        /// </summary>
        private static bool TryGetEnumValue<TEnum>(JsonElement data, out TEnum value) where TEnum : struct, Enum
        {
            value = default;
            if (data.ValueKind != JsonValueKind.String)
            {
                return false;
            }

            var text = data.GetString();
            return !string.IsNullOrWhiteSpace(text) && Enum.TryParse(text, true, out value);
        }

        public string ClientID { get; }
        public string SocialHandle { get; }
        public string RoomName { get; }
        public int PageSize { get; }
        public bool IsStale { get; private set; }
    }
}
