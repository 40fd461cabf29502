/*
 * Polls a server-generated chat snapshot for one room and presents it as a read-only chat room in
 * which every fetch replaces the whole message list instead of appending to it. StartByTokenAsync
 * fetches once and then arms mainTimer, whose interval follows the snapshot's RefreshSeconds; each
 * tick fetches again and raises ReplaceAllMessagesBy. LastResponse is the shared state: a 401, a
 * 429, a 5xx or a missing status leaves it unchanged, so the previous snapshot stays visible. A
 * second timer, staleTimer, sets IsStale once the kept snapshot is older than its
 * StaleAfterSeconds. StopAsync sets isStopped, which stops fetches still in flight from raising
 * events or restarting timers.
 */
using LanviTix.Chat.WinUI.Classes;
using LanviTix.Chat.WinUI.enums;
using LanviTix.Chat.WinUI.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.LiveVideoChat;
using System.Net;
using Acme.Core;
using Windows.Foundation;
using ITimer = LanviTix.WinUI.Core.Interfaces.Presentation.ITimer;

namespace LanviTix.WinUI.Presentation.Controls.Video
{
    /// <summary>
    /// Read-only stale-while-revalidate chat-room manager that exercises the server-generated snapshot endpoint.
    /// </summary>
    public class SnapshotChatRoomManager : IChatRoomManager
    {
        private readonly string roomMediaType;
        private readonly string roomId;
        private readonly ITimer mainTimer;
        private readonly ITimer staleTimer;
        /// <summary>
        /// Set by StopAsync and cleared by both start methods. It is checked after each await, so a
        /// fetch that completes after a stop neither raises ReplaceAllMessagesBy nor rearms a
        /// timer.
        /// </summary>
        private bool isStopped = false;
        private readonly IDeviceRegistrationService deviceRegistrationService;
        private readonly ILanviTixLogger logger;

        public SnapshotChatRoomManager(IExecuter executer, ILiveVideoChatService liveVideoChatService, IDeviceRegistrationService deviceRegistrationService, ILanviTixLogger logger, string clientID, string socialHandle, string roomMediaType, string roomId, int pageSize = 50)
        {
            mainTimer = executer.CreateTimer();
            staleTimer = executer.CreateTimer();
            // The stale handler is attached once for the object's lifetime. The main timer's
            // handler is attached in StartByTokenAsync and detached in StopAsync.
            staleTimer.Tick += StaleTimer_Tick;
            ClientID = clientID;
            SocialHandle = socialHandle;
            LiveVideoChatService = liveVideoChatService;
            this.roomMediaType = roomMediaType;
            this.roomId = roomId;
            PageSize = pageSize;
            this.deviceRegistrationService = deviceRegistrationService;
            this.logger = logger;
        }

        public ILiveVideoChatService LiveVideoChatService { get; }
        #region IChatRoomManager Members and Events
        /// <summary>
        /// Of the interface events, ReplaceAllMessagesBy is the only one this class raises.
        /// </summary>
        public event TypedEventHandler<IChatRoomManager, LVCMessage>? MessageReceived;
        public event TypedEventHandler<IChatRoomManager, LVCMessageReactionSummaryEvent>? ReactionReceived;
        public event TypedEventHandler<IChatRoomManager, ConnectionStatus>? ConnectionStatusReceived;
        public event TypedEventHandler<IChatRoomManager, RoomStatus>? RoomStatusReceived;
        /// <summary>
        /// WebSocket data-loss discontinuity signal; not used by snapshot polling.
        /// </summary>
        public event EventHandler? DiscontinuityReceived;
        public event EventHandler? ReadyReceived;
        public event EventHandler<LVCTypingMember[]>? TypingReceived;
        public event EventHandler<IChatRoomManager, LVCMessagePage>? ReplaceAllMessagesBy;
        public string ClientID { get; private set; }
        public string SocialHandle { get; }
        /// <summary>
        /// Room identifier a snapshot is expected to carry, formed as roomMediaType:roomId.
        /// </summary>
        public string RoomName => roomMediaType + ":" + roomId;
        public int PageSize { get; }

        /// <summary>
        /// Does nothing, and the token credential is not used.
        /// </summary>
        public async Task AuthorizeAsync(string tokenCredential)
        {
        }

        /// <summary>
        /// Fetches once. On a 401 it forces an edge ticket refresh and, if a ticket comes back,
        /// retries exactly once. A second 401 is returned to the caller unchanged.
        /// </summary>
        private async Task<HttpStatusCodeResponse<LVCStaticViewSnapshot>> GetStaticViewSnapshotAsync(string roomMediaType, string roomId)
        {
            var response = await this.LiveVideoChatService.GetStaticViewSnapshotAsync(roomMediaType, roomId);
            if (response.HttpStatusCode == HttpStatusCode.Unauthorized)
            {
                var refreshedEdgeTicketInfo = await this.deviceRegistrationService.GetEdgeTicketInfoAsync(forceRefresh: true);
                if (refreshedEdgeTicketInfo != null)
                {
                    response = await this.LiveVideoChatService.GetStaticViewSnapshotAsync(roomMediaType, roomId);
                }
            }

            return response;
        }

        public async Task<LVCMessagePage> GetOlderMessagePageAsync()
        {
            var response = await this.GetStaticViewSnapshotAsync(this.roomMediaType, this.roomId);
            // A successful response for a different room is logged and dropped, so LastResponse
            // keeps the last snapshot that matched.
            if (response.HttpStatusCode.IsSuccessCode() && !string.Equals(response.Model?.Room, RoomName, StringComparison.Ordinal))
            {
                this.logger.Log($"Chat snapshot room mismatch. Expected: '{RoomName}'; received: '{response.Model?.Room ?? "<missing>"}'. Keeping the previous snapshot.", Microsoft.Extensions.Logging.LogLevel.Error);
            }
            else if (response.HttpStatusCode.HasValue
                && response.HttpStatusCode != HttpStatusCode.Unauthorized
                && response.HttpStatusCode != HttpStatusCode.TooManyRequests
                && (response.HttpStatusCode.Value < HttpStatusCode.InternalServerError || response.HttpStatusCode.Value >= (HttpStatusCode)600))
            {
                // Reached only when the status is present and is not 401, 429 or 500–599. For
                // example, a 503 leaves the old snapshot in place, while a 404 replaces it and
                // later sets IsConversationMissing.
                this.LastResponse = response;
                // Rearms the stale timer against the newly kept snapshot's GeneratedAt.
                this.UpdateStaleTimer();
            }

            // The page is built from LastResponse, not from this fetch, so after a dropped
            // response the caller still gets the previous messages.
            if (this.LastResponse is not null && this.LastResponse.HttpStatusCode.IsSuccessCode())
            {
                var messages = this.LastResponse.Model!.Messages.ToList();
                // The snapshot is reversed and returned as the single last page with no next page,
                // because it is never paged further here.
                messages.Reverse();
                var result = new LVCMessagePage
                {
                    Items = messages,
                    HasNext = false,
                    IsLast = true
                };
                this.messageSerialHashset = new HashSet<string>(messages.Select(e => e.Serial));
                return result;
            }

            // With no kept successful response, the page is empty. IsConversationMissing is true
            // only when the kept response is a 404.
            this.messageSerialHashset = new HashSet<string>();
            return new LVCMessagePage
            {
                Items = new List<LVCMessage>(),
                IsConversationMissing = this.LastResponse?.HttpStatusCode == HttpStatusCode.NotFound,
                HasNext = false,
                IsLast = true
            };
        }

        public async Task ReactAsync(string serial, string name, bool remove)
        {
        }

        /// <summary>
        /// The room is read-only, so nothing is sent and null is returned.
        /// </summary>
        public async Task<LVCMessage?> SendMessageTextAsync(string text)
        {
            return null;
        }

        public async Task<LVCMessagePage?> StartAsync()
        {
            // Fetches once without starting the polling timer, unlike StartByTokenAsync.
            this.isStopped = false;
            return await this.GetOlderMessagePageAsync();
        }

        public async Task<LVCMessagePage?> StartByTokenAsync()
        {
            this.isStopped = false;

            // Stopping, detaching and then reattaching means repeated calls never leave two
            // Timer_Tick subscriptions.
            this.mainTimer.Stop();
            this.mainTimer.Tick -= Timer_Tick;
            this.mainTimer.Tick += Timer_Tick;

            LVCMessagePage? result = await this.GetOlderMessagePageAsync();
            // StopAsync may have run while the fetch was awaited, and starting the timer then
            // would resume polling after a stop.
            if (!this.isStopped)
            {
                this.mainTimer.Interval = TimeSpan.FromSeconds(this.GetRefreshSeconds());
                this.mainTimer.Start();
            }

            return result;
        }

        /// <summary>
        /// Exceptions are swallowed because an async void handler would otherwise let them escape
        /// the timer callback. The finally block still reschedules after a failed fetch.
        /// </summary>
        private async void Timer_Tick(ITimer sender, object args)
        {
            try
            {
                var result = await this.GetOlderMessagePageAsync();
                if (!this.isStopped)
                {
                    this.ReplaceAllMessagesBy?.Invoke(this, result);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                TimeSpan nextInterval = TimeSpan.FromSeconds(this.GetRefreshSeconds()); // the server may change cadence between ticks
                // The timer restarts only when the cadence changed. For example, a timer running
                // at 60 s followed by a snapshot with RefreshSeconds 30 restarts at 30 s, while an
                // unchanged interval lets the running timer keep ticking.
                if (!this.isStopped && this.mainTimer.Interval != nextInterval)
                {
                    this.mainTimer.Stop();
                    this.mainTimer.Tick -= Timer_Tick;
                    this.mainTimer.Tick += Timer_Tick;
                    this.mainTimer.Interval = nextInterval;
                    this.mainTimer.Start();
                }
            }
        }

        /// <summary>
        /// A kept 404 polls every 10 s. Otherwise the snapshot's RefreshSeconds is used, or 60 when
        /// there is no kept response or it has no model.
        /// </summary>
        private int GetRefreshSeconds()
            => this.LastResponse?.HttpStatusCode == HttpStatusCode.NotFound
                ? 10
                : this.LastResponse?.Model?.RefreshSeconds ?? 60;


        public async Task StartTypingAsync()
        {
        }

        /// <summary>
        /// LastResponse and IsStale are left as they are, and a later start fetches again.
        /// </summary>
        public async Task StopAsync()
        {
            this.isStopped = true;
            this.staleTimer.Stop();
            this.mainTimer.Stop();
            this.mainTimer.Tick -= Timer_Tick;
        }

        public async Task StopTypingAsync()
        {
        }
        #endregion

        #region Snapshot-specific presentation state
        public event EventHandler? IsStaleChanged;
        /// <summary>
        /// True after the most recently fetched snapshot's stale threshold has passed.
        /// </summary>
        public bool IsStale { get; private set; }

        /// <summary>
        /// Holds the last response kept by GetOlderMessagePageAsync, which can be a non-success
        /// such as 404. It is null until the first one is kept.
        /// </summary>
        private HttpStatusCodeResponse<LVCStaticViewSnapshot>? LastResponse;
        private HashSet<string> messageSerialHashset = new HashSet<string>();

        private void StaleTimer_Tick(ITimer sender, object args)
            => this.UpdateStaleTimer();

        /// <summary>
        /// Computes the time left until the kept snapshot goes stale. For example, with
        /// StaleAfterSeconds 120 and GeneratedAt 30 s ago, untilStale is 90 s and the timer fires
        /// at 90 s plus 1 ms. At that tick untilStale is just below zero, so IsStale becomes true
        /// and the timer is not restarted.
        /// </summary>
        private void UpdateStaleTimer()
        {
            this.staleTimer.Stop();
            // After a stop the timer stays off and IsStale is not changed.
            if (this.isStopped)
            {
                return;
            }

            // A kept non-success response or a missing model counts as not stale.
            bool nextIsStale = false;
            if (this.LastResponse is not null && this.LastResponse.HttpStatusCode.IsSuccessCode())
            {
                var snapshot = this.LastResponse.Model;
                if (snapshot is not null)
                {
                    var age = DateTimeOffset.UtcNow - snapshot.GeneratedAt;
                    var untilStale = TimeSpan.FromSeconds(snapshot.StaleAfterSeconds) - age;
                    nextIsStale = untilStale < TimeSpan.Zero;
                    if (!nextIsStale)
                    {
                        // The extra millisecond makes the tick land past the threshold, because at
                        // exactly zero the strict comparison would not count the snapshot as
                        // stale.
                        this.staleTimer.Interval = untilStale + TimeSpan.FromMilliseconds(1);
                        this.staleTimer.Start();
                    }
                }
            }

            // IsStaleChanged is raised only on an actual change, not on every recheck.
            if (this.IsStale != nextIsStale)
            {
                this.IsStale = nextIsStale;
                this.IsStaleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Generation time of the most recently kept snapshot.
        /// </summary>
        public DateTimeOffset? TotalMessagesGeneratedAt => this.LastResponse?.Model?.GeneratedAt;
        #endregion
    }
}
