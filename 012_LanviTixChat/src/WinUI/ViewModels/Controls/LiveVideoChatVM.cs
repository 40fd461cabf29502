/*
 * Backs a live chat panel: it turns events from an IChatRoomManager into an observable,
 * timestamp-ordered collection of MessageViewModel items and bindable status, typing and
 * visibility properties. The constructor subscribes to the manager and the optional timer, and
 * StopAsync removes those handlers. StartAsync loads the first page and then shows either the
 * message list or the error grid. After that, manager events insert, update, re-react or fully
 * replace messages, while GetOlderMessagePageAsync prepends history. Connection state, room state
 * and staleness all pass through UpdateStatusText, which picks one status line by priority.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text.Json;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI;
using LanviTix.WinUI.Core.Enums.Messaging.Models;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using Microsoft.UI.Xaml;
using LanviTix.Chat.WinUI.Classes;
using LanviTix.Chat.WinUI.enums;
using LanviTix.Chat.WinUI.Services;
using LanviTix.Languages;
using static Acme.Core.LoggingExtensions;
using ITimer = LanviTix.WinUI.Core.Interfaces.Presentation.ITimer;

namespace LanviTix.Chat.WinUI.ViewModels.Controls
{
    /// <summary>
    /// Defines view model for a video chat window.
    /// </summary>
    public partial class LiveVideoChatVM : ObservableObject
    {
        /// <summary>
        /// Starts as the connecting text, so the status line is visible before any status event
        /// arrives; an empty value hides it through StatusVisibility.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(StatusVisibility))]
        public partial string StatusText { get; set; } = Localized.Chat.Livevideochat.StatusConnecting;

        public Visibility StatusVisibility => string.IsNullOrEmpty(StatusText)
            ? Visibility.Collapsed
            : Visibility.Visible;

        /// <summary>
        /// Last connection state reported by the manager or set by StartAsync; it holds the enum's
        /// default value until one of them writes it, and UpdateStatusText treats that value as
        /// still connecting.
        /// </summary>
        private ConnectionStatus connectionStatus;
        /// <summary>
        /// Last room state; UpdateStatusText reads it together with connectionStatus, so it must be
        /// written before that method is called.
        /// </summary>
        private RoomStatus roomStatus = RoomStatus.Initialized;
        /// <summary>
        /// Allows one full-page replacement at a time, because ReplaceAllMessagesByAsync awaits
        /// partway through its edits and a second call could otherwise reorder the same collection
        /// concurrently.
        /// </summary>
        private readonly SemaphoreSlim messagesReplacementLock = new(1, 1);
        /// <summary>
        /// Optional write-permission check; a null delegate counts as allowed everywhere it is
        /// used, and only an explicit false blocks sending, typing notices and reactions.
        /// </summary>
        private readonly Func<bool>? canWriteToChat;

        public LiveVideoChatVM(
            IChatRoomManager chatroomManager,
            ILanviTixLogger? logger,
            string clientID,
            ITimer? timer = null,
            Func<bool>? canWriteToChat = null)
        {
            // Handlers are attached here rather than in StartAsync, so messages can arrive before
            // the first page loads; InsertMessage then creates the collection on demand, and
            // StartAsync places those early items after the loaded page.
            this.ChatroomManager = chatroomManager;
            this.canWriteToChat = canWriteToChat;
            this.Logger = logger;
            chatroomManager.MessageReceived += this.ChatroomManager_MessageReceived;
            chatroomManager.ReactionReceived += this.ChatroomManager_ReactionReceived;
            chatroomManager.TypingReceived += this.ChatroomManager_TypingReceived;
            chatroomManager.ConnectionStatusReceived += this.ChatroomManager_ConnectionStatusReceived;
            chatroomManager.RoomStatusReceived += this.ChatroomManager_RoomStatusReceived;
            chatroomManager.ReplaceAllMessagesBy += this.ChatroomManager_ReplaceAllMessagesBy;
            chatroomManager.IsStaleChanged += this.ChatroomManager_IsStaleChanged;
            this.ClientID = clientID;
            this.Timer = timer;
            // Tick only refreshes the status while the room is stale, so the relative "last
            // updated" age keeps advancing without new events.
            if (timer is not null) timer.Tick += this.StaleStatusTimer_Tick;
        }

        private void ChatroomManager_ConnectionStatusReceived(IChatRoomManager sender, ConnectionStatus status)
        {
            // Only the connection half of the state changes here; the room state keeps its last
            // value and both feed the next UpdateStatusText call.
            this.connectionStatus = status;
            this.UpdateStatusText();
        }

        private void ChatroomManager_RoomStatusReceived(IChatRoomManager sender, RoomStatus status)
        {
            this.roomStatus = status;
            this.UpdateStatusText();
        }

        private void ChatroomManager_IsStaleChanged(object? sender, EventArgs e)
        {
            // No state is stored here; UpdateStatusText reads IsStale straight from the manager.
            this.UpdateStatusText();
        }

        private void StaleStatusTimer_Tick(ITimer sender, object args)
        {
            // Outside the stale state the text depends only on the stored statuses, which have
            // their own events, so a tick has nothing new to show.
            if (this.ChatroomManager.IsStale)
            {
                this.UpdateStatusText();
            }
        }

        private string GetStaleStatusText()
        {
            // A missing timestamp and a default one are treated the same: the code shows a plain
            // out-of-date text because it cannot compute an age.
            if (this.ChatroomManager.TotalMessagesGeneratedAt is not { } generatedAt || generatedAt == default)
            {
                return Localized.Chat.Livevideochat.StatusOutOfDate;
            }

            var age = DateTimeOffset.UtcNow - generatedAt;
            var resources = Localized.Chat.Livevideochat;
            // Buckets the age by total minutes. For example, 45.7 minutes gives the minutes format
            // with 45, 90 minutes gives the single-hour text, 300 minutes gives the hours format
            // with 5, and 3000 minutes gives the days format with 2. A negative age, as when the
            // timestamp is ahead of the local clock, falls under the first bucket.
            var relativeAge = age.TotalMinutes switch
            {
                < 1 => resources.TimeNow,
                < 2 => resources.RelativeAgeMinute,
                < 60 => resources.RelativeAgeMinutesFormat(((int)age.TotalMinutes).ToString(CultureInfo.CurrentCulture)),
                < 120 => resources.RelativeAgeHour,
                < 1440 => resources.RelativeAgeHoursFormat(((int)age.TotalHours).ToString(CultureInfo.CurrentCulture)),
                < 2880 => resources.RelativeAgeDay,
                _ => resources.RelativeAgeDaysFormat(((int)age.TotalDays).ToString(CultureInfo.CurrentCulture))
            };

            return resources.LastUpdatedFormat(relativeAge);
        }

        /// <summary>
        /// Picks exactly one status line in priority order: closing or closed clears it, suspension
        /// or failure of either connection or room shows unavailable, staleness shows the
        /// last-updated age, any not-yet-ready state shows connecting, and a fully ready state
        /// clears it.
        /// </summary>
        private void UpdateStatusText()
        {
            // Checked first so that a panel being shut down shows nothing, even if the room also
            // reports failure or staleness.
            if (this.connectionStatus is ConnectionStatus.Closing or ConnectionStatus.Closed)
            {
                this.StatusText = string.Empty;
                return;
            }

            if (this.connectionStatus is ConnectionStatus.Suspended or ConnectionStatus.Failed ||
                this.roomStatus is RoomStatus.Suspended or RoomStatus.Failed)
            {
                this.StatusText = Localized.Chat.Livevideochat.StatusUnavailable;
                return;
            }

            // Staleness outranks the connecting states but not failure, so a stale cache during
            // reconnect shows its age rather than "connecting".
            if (this.ChatroomManager.IsStale)
            {
                this.StatusText = this.GetStaleStatusText();
                return;
            }

            // The default enum values cover fields that no event or StartAsync has set yet;
            // Disconnected is grouped with connecting because it is not one of the failure states
            // handled above.
            if (this.connectionStatus is default(ConnectionStatus) or ConnectionStatus.Connecting
                or ConnectionStatus.Disconnected ||
                this.roomStatus is default(RoomStatus) or RoomStatus.Initialized
                or RoomStatus.Attaching)
            {
                this.StatusText = Localized.Chat.Livevideochat.StatusConnecting;
                return;
            }

            // Reached only for a connection and room state outside every case above, such as
            // Connected with Attached after StartAsync, and then no status line is shown.
            this.StatusText = string.Empty;
        }

        /// <summary>
        /// Assign/Update token credential for authentication and authorization.
        /// </summary>
        /// <param name="tokenCredential">Token credential</param>
        public Task AuthorizeAsync(string tokenCredential) =>
            this.ChatroomManager.AuthorizeAsync(tokenCredential);

        /// <summary>
        /// Called when typing members received. 
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="typingMembers">The typing members.</param>
        private void ChatroomManager_TypingReceived(object? sender, LVCTypingMember[] typingMembers)
        {
            // Do not show current user as typing, only other members
            var typingMembersToBeProcessed = typingMembers
                .Where(member => member.ClientId != ChatroomManager.ClientID)
                .ToArray();

            // With exactly one other member typing, the text names them by the handle from their
            // claim and falls back to their client id; two or more give a generic text, and none
            // clears the message, which also collapses TypingMessageVisibility.
            if (typingMembersToBeProcessed.Length == 1)
            {
                var member = typingMembersToBeProcessed[0];
                TypingMessage = Localized.Chat.Livevideochat.TypingSingleFormat(
                    ReadTypingHandle(member.UserClaim) ??
                    member.ClientId);
            }
            else if (typingMembersToBeProcessed.Length > 1) TypingMessage = Localized.Chat.Livevideochat.TypingMultiple;
            else TypingMessage = string.Empty;
        }

        /// <summary>
        /// Pulls a display handle out of a JSON claim string; returns null for blank input,
        /// malformed JSON, a non-object root, or an object with none of the keys holding a
        /// non-blank string.
        /// </summary>
        private static string? ReadTypingHandle(string? userClaim)
        {
            if (string.IsNullOrWhiteSpace(userClaim)) return null;

            try
            {
                // The using declaration disposes the parsed document when the method exits,
                // including the early returns inside the loop.
                using var document = JsonDocument.Parse(userClaim);
                var root = document.RootElement;
                if (root.ValueKind is not JsonValueKind.Object) return null;

                // Keys are tried in this fixed priority order and the first non-blank string wins,
                // trimmed. For example {"handle":" x1 ","display_name":"Y"} yields "x1" because
                // social_handle is absent and handle comes before display_name.
                foreach (var propertyName in new[] { "social_handle", "handle", "display_name" })
                {
                    if (root.TryGetProperty(propertyName, out var property) &&
                        property.ValueKind is JsonValueKind.String)
                    {
                        var value = property.GetString();
                        if (!string.IsNullOrWhiteSpace(value)) return value.Trim();
                    }
                }
            }
            catch (JsonException)
            {
                // Malformed claim text is not an error for the typing line; the caller then shows
                // the client id instead.
                return null;
            }

            return null;
        }

        /// <summary>
        /// A property containing the typing message.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(
            nameof(TypingMessageVisibility))]
        public partial string? TypingMessage { get; set; }

        /// <summary>
        /// The typing message visibility (Visible when text is filled in otherwise Collapsed).
        /// </summary>
        public Visibility TypingMessageVisibility =>
            string.IsNullOrEmpty(TypingMessage) ? Visibility.Collapsed : Visibility.Visible;

        /// <summary>
        /// Called when a message reaction summary is received.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="messageReactionSummaryEvent">The message reaction summary received.</param>
        private void ChatroomManager_ReactionReceived(
            IChatRoomManager sender,
            LVCMessageReactionSummaryEvent messageReactionSummaryEvent)
        {
            // Event handlers cannot be awaited, so the async work is handed to FireAndForget.
            this.ChatroomManager_ReactionReceivedAsync(sender, messageReactionSummaryEvent).FireAndForget();
        }

        private async Task ChatroomManager_ReactionReceivedAsync(
            IChatRoomManager sender,
            LVCMessageReactionSummaryEvent messageReactionSummaryEvent)
        {
            // Matches the summary to a rendered message by serial; a summary for a message not in
            // the collection, or a collection not yet created, is dropped.
            var messageViewModel = this.Messages
                .FirstOrDefault(m => m.Message.Serial == messageReactionSummaryEvent.Serial);
            if (messageViewModel is not null)
                await messageViewModel.UpdateReactionsAsync(messageReactionSummaryEvent.Reactions);
        }

        /// <summary>
        /// Called when a message is received.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="message">The message received.</param>
        private void ChatroomManager_MessageReceived(IChatRoomManager sender, LVCMessage message)
        {
            // The manager only delivers the message here; ordering, deduplication and scrolling
            // are all decided by InsertMessage.
            this.InsertMessage(message);
        }

        /// <summary>
        /// sentLocally marks a message returned from this view model's own send, which always
        /// requests a scroll even when the serial is already present from an earlier echo.
        /// </summary>
        private void InsertMessage(LVCMessage message, bool sentLocally = false)
        {
            // Events can arrive before StartAsync builds the collection, so one is created lazily
            // and hooked for TitleVisibility updates.
            if (this.Messages is null)
            {
                this.Messages = new ObservableCollection<MessageViewModel>();
                this.SubscribeToMessages();
            }

            // Serial is the identity key, so a repeated delivery never adds a second item.
            var existingMessage = this.Messages.FirstOrDefault(m => m.Message.Serial == message.Serial);
            if (existingMessage is not null)
            {
                // Only update and delete actions replace the stored message; any other action for
                // a known serial is ignored, so a plain re-delivery does not overwrite edits.
                if (message.Action is LVCAction.MessageUpdate)
                    existingMessage.Message = message;
                else if (message.Action is LVCAction.MessageDelete)
                    existingMessage.Message = message;

                if (sentLocally)
                    this.ScrollToLatestRequested?.Invoke(this, EventArgs.Empty);

                return;
            }

            // A delete for a message that was never shown has nothing to mark, so nothing is
            // added.
            if (message.Action is LVCAction.MessageDelete)
                return;

            // Walks back from the newest item while existing timestamps are strictly later. With
            // timestamps [1,3,5] and an incoming 4, index 2 moves the slot to 2, index 1 stops the
            // loop, and the result is [1,3,4,5]. An equal timestamp stops the walk, so ties go
            // after existing items.
            var insertionIndex = this.Messages.Count;
            for (var index = this.Messages.Count - 1; index >= 0; index--)
            {
                var existing = this.Messages[index];
                if (!(existing.Message.Timestamp > message.Timestamp)) break;
                insertionIndex = index;
            }

            // Only true appends can raise MessageAppending, and only for other users' messages; it
            // fires before Add, so handlers run while the collection still lacks the new item.
            if (insertionIndex == this.Messages.Count)
            {
                if (!sentLocally && message.ClientId != this.ChatroomManager.ClientID)
                    this.MessageAppending?.Invoke(this, EventArgs.Empty);
                this.Messages.Add(this.CreateMessageViewModel(message));
            }
            else
            {
                this.Messages.Insert(insertionIndex, this.CreateMessageViewModel(message));
            }

            // Keeps the empty-state and list sections in step after an insert; CollectionChanged
            // separately refreshes TitleVisibility.
            this.NoMessageVisibility = this.Messages?.Count > 0 ? Visibility.Collapsed : Visibility.Visible;
            this.MessagesVisibility = this.Messages?.Count > 0 ? Visibility.Visible : Visibility.Collapsed;

            // Both local sends and server echoes carrying this user's client id request a scroll
            // to the newest message.
            if (sentLocally || message.ClientId == this.ChatroomManager.ClientID)
                this.ScrollToLatestRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised just before a message from another user is appended at the end of the list.
        /// </summary>
        public event EventHandler? MessageAppending;

        /// <summary>
        /// Raised when the user's own message is added or re-sent, asking the view to show the
        /// latest item.
        /// </summary>
        public event EventHandler? ScrollToLatestRequested;

        /// <summary>
        /// Raised once before a batch of older messages is inserted at the top, and not when the
        /// fetched page adds nothing new.
        /// </summary>
        public event EventHandler? OlderMessagesPrepending;

        /// <summary>
        /// Set from the page's HasNext with == true, so a null HasNext counts as no more history
        /// and stops GetOlderMessagePageAsync.
        /// </summary>
        public bool HasOlderMessages { get; private set; }

        /// <summary>
        /// Gets or sets the visibility of loading ring animation.
        /// Shown when messaging thread has loaded.
        /// </summary>
        [ObservableProperty]
        public partial Visibility LoadingVisibility { get; set; } = Visibility.Visible;

        /// <summary>
        /// Gets or sets the visibility of no messages section.
        /// This is visible when there are no messages in the tread and when threads is loaded.
        /// </summary>
        [ObservableProperty]
        public partial Visibility NoMessageVisibility { get; set; } = Visibility.Visible;

        /// <summary>
        /// Copied from each loaded or replaced page; it switches EmptyChatText between the
        /// no-conversation and no-messages texts.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(EmptyChatText))]
        public partial bool IsConversationMissing { get; set; }

        public string EmptyChatText => this.IsConversationMissing
            ? Localized.Chat.Livevideochat.NoConversationYet
            : Localized.Chat.Livevideochat.NoMessagesYet;

        /// <summary>
        /// Gets or sets the visibility of messages section.
        /// This is visible when there are more than 0 messages in the thread.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(TitleVisibility))]
        public partial Visibility MessagesVisibility { get; set; }

        /// <summary>
        /// Start the video chat.
        /// </summary>
        public async Task StartAsync()
        {
            // Resets both states to Initialized so the status shows connecting while the first
            // page loads, unless the manager already reports staleness.
            this.connectionStatus = ConnectionStatus.Initialized;
            this.roomStatus = RoomStatus.Initialized;
            this.UpdateStatusText();

#pragma warning disable CS0168
            try
            {
                this.MainGridVisibility = Visibility.Visible;
                this.ExceptionVisibility = Visibility.Collapsed;
                // Both message sections are hidden while loading so only the loading indicator
                // shows.
                this.MessagesVisibility = this.NoMessageVisibility = Visibility.Collapsed;
                this.LoadingVisibility = Visibility.Visible;

                var messagePage = await this.ChatroomManager.StartByTokenAsync();
                // The loaded page can describe a conversation that does not exist yet; that flag
                // only changes the empty-state wording.
                this.IsConversationMissing = messagePage.IsConversationMissing;
                // The page is reversed to build the collection oldest first, matching the order
                // InsertMessage keeps. Messages that arrived while it loaded are newer and follow it.
                this.Messages = new ObservableCollection<MessageViewModel>(messagePage.Items.Select(e =>
                    this.CreateMessageViewModel(e)).Reverse().Concat(this.Messages ?? []));
                // The new collection replaces any one InsertMessage created earlier, so it needs
                // its own CollectionChanged subscription.
                this.SubscribeToMessages();
                this.HasOlderMessages = messagePage.HasNext == true;
                // A successful start is reported as connected and attached directly, without
                // waiting for status events.
                this.connectionStatus = ConnectionStatus.Connected;
                this.roomStatus = RoomStatus.Attached;
                this.UpdateStatusText();
            }
            catch (Exception ex)
            {
                // Any failure during start shows the error grid in place of the main grid and
                // marks the connection failed, which makes the status read unavailable.
                this.Logger?.LogException(ex);
                this.connectionStatus = ConnectionStatus.Failed;
                this.UpdateStatusText();
                this.MainGridVisibility = Visibility.Collapsed;
                this.ExceptionVisibility = Visibility.Visible;
                this.MessagesVisibility = this.NoMessageVisibility = Visibility.Collapsed;
                this.LoadingVisibility = Visibility.Collapsed;
                this.NoMessageVisibility = Visibility.Collapsed;
                return;
            }
            // Runs only after a successful load because the catch block returns early.
            this.MainGridVisibility = Visibility.Visible;
            this.LoadingVisibility = Visibility.Collapsed;

            this.NoMessageVisibility = this.Messages?.Count > 0 ? Visibility.Collapsed : Visibility.Visible;
            this.MessagesVisibility = this.Messages?.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Called when Messages replace all previously rendered messages.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="messagePage">The cached messages page received.</param>
        private void ChatroomManager_ReplaceAllMessagesBy(IChatRoomManager sender, LVCMessagePage messagePage) =>
            this.ReplaceAllMessagesByAsync(messagePage).FireAndForget();

        /// <summary>
        /// Reconciles the rendered collection with a full cached page: items whose serial is not in
        /// the page are removed and disposed, surviving items are updated and moved into position,
        /// and missing ones are inserted, so existing view models are reused rather than rebuilt.
        /// </summary>
        private async Task ReplaceAllMessagesByAsync(LVCMessagePage messagePage)
        {
            // Waits for any earlier replacement to finish; the finally block always releases, even
            // after a logged exception.
            await this.messagesReplacementLock.WaitAsync();
            try
            {
                if (this.Messages is null)
                {
                    this.Messages = new ObservableCollection<MessageViewModel>();
                    this.SubscribeToMessages();
                }

                // Duplicate serials in the page are reduced to the first occurrence, then sorted
                // oldest first to define the target order.
                var incomingMessages = messagePage.Items
                    .DistinctBy(message => message.Serial)
                    .OrderBy(message => message.Timestamp)
                    .ToArray();
                var incomingSerials = incomingMessages.Select(message => message.Serial).ToHashSet();

                // Removing locally rendered messages that are no longer in the cached page.
                for (var index = this.Messages.Count - 1; index >= 0; index--)
                {
                    var messageViewModel = this.Messages[index];
                    if (incomingSerials.Contains(messageViewModel.Message.Serial)) continue;

                    messageViewModel.TappedExecuted -= this.Result_TappedExecuted;
                    messageViewModel.Dispose();
                    this.Messages.RemoveAt(index);
                }

                // Updating sustained messages in the expected chronological order.
                var existingMessages = this.Messages.ToDictionary(message => message.Message.Serial);
                // Puts each page item at its target index in turn. With current [B,A] and target
                // [A,B], index 0 finds A at 1 and moves it to 0; index 1 then finds B already in
                // place. Items whose serial is not yet shown are inserted at their index.
                for (var index = 0; index < incomingMessages.Length; index++)
                {
                    var incomingMessage = incomingMessages[index];
                    if (existingMessages.TryGetValue(incomingMessage.Serial, out var existingMessage))
                    {
                        existingMessage.Message = incomingMessage;
                        // A null reaction summary becomes an empty one, so reactions removed on
                        // the server are cleared locally rather than kept.
                        await existingMessage.UpdateReactionsAsync(
                            incomingMessage.Reactions ?? new LVCMessageReactionSummary());
                        var existingIndex = this.Messages.IndexOf(existingMessage);
                        if (existingIndex != index) this.Messages.Move(existingIndex, index);
                        continue;
                    }

                    this.Messages.Insert(index, this.CreateMessageViewModel(incomingMessage));
                }

                this.HasOlderMessages = messagePage.HasNext == true;
                this.IsConversationMissing = messagePage.IsConversationMissing;
                // A replacement can change the generated-at time that the stale text is computed
                // from, so the age is refreshed here.
                if (this.ChatroomManager.IsStale) this.UpdateStatusText();
                // A successful replacement also recovers the view from the error or loading state
                // left by StartAsync.
                this.MainGridVisibility = Visibility.Visible;
                this.ExceptionVisibility = Visibility.Collapsed;
                this.LoadingVisibility = Visibility.Collapsed;
                this.NoMessageVisibility = this.Messages.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
                this.MessagesVisibility = this.Messages.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception exception)
            {
                // Errors are logged and swallowed because the call comes from an event through
                // FireAndForget and has no caller to report to.
                this.Logger?.LogException(exception);
            }
            finally
            {
                this.messagesReplacementLock.Release();
            }
        }

        private void SubscribeToMessages()
        {
            // Needed whenever a new collection is assigned: the Messages property notification
            // covers only reassignment, not items being added or removed.
            if (this.Messages is not null) this.Messages.CollectionChanged += this.Messages_CollectionChanged;
        }

        private void Messages_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // TitleVisibility depends on the item count, which the property change for Messages
            // does not report.
            this.OnPropertyChanged(nameof(TitleVisibility));
        }

        /// <summary>
        /// Gets or sets the logger.
        /// </summary>
        public ILanviTixLogger? Logger { get; set; }

        /// <summary>
        /// Gets or sets the visibility of the whole grid.
        /// This is visible when message page loaded with success.
        /// </summary>
        [ObservableProperty]
        public partial Visibility MainGridVisibility { get; set; }

        /// <summary>
        /// Gets or sets the visibility of exception grid.
        /// This is visible when a problem occurs while loading a message page.
        /// </summary>
        [ObservableProperty]
        public partial Visibility ExceptionVisibility { get; set; }

        /// <summary>
        /// Getting messages page from API source.
        /// </summary>
        public async Task GetOlderMessagePageAsync()
        {
            // Does nothing once HasOlderMessages is false; a failed fetch leaves the flag as it
            // was, so a later call retries.
            if (!this.HasOlderMessages) return;
#pragma warning disable CS0168
            try
            {
                this.LoadingVisibility = Visibility.Visible;
                var messagePage = await this.ChatroomManager.GetOlderMessagePageAsync();
                this.HasOlderMessages = messagePage.HasNext == true;
                // HashSet.Add returns false for known serials, so this filter drops items already
                // shown and repeats within the page in a single pass.
                var knownSerials = this.Messages.Select(message => message.Message.Serial).ToHashSet();
                var requestedPage = messagePage.Items
                    .Where(message => knownSerials.Add(message.Serial))
                    .ToList();
                // The return still runs the finally block, which hides the loading indicator.
                if (requestedPage.Count == 0)
                    return;

                this.OlderMessagesPrepending?.Invoke(this, EventArgs.Empty);
                // Each item goes to index 0, so the last item of the page ends up on top; for a
                // newest-first page, as StartAsync assumes, the prepended block ends up oldest
                // first.
                foreach (var item in requestedPage)
                    this.Messages.Insert(0, this.CreateMessageViewModel(item));
            }
            catch (Exception ex)
            {
                this.Logger?.LogException(ex);
            }
#pragma warning restore CS0168
            finally
            {
                // Runs on success, empty pages and failures alike, so the loading indicator never
                // stays visible.
                this.LoadingVisibility = Visibility.Collapsed;
                this.NoMessageVisibility = this.Messages?.Count > 0 ? Visibility.Collapsed : Visibility.Visible;
                this.MessagesVisibility = this.Messages?.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Creates a new message view model.
        /// </summary>
        /// <param name="message">Message domain.</param>
        /// <returns>Message View Model</returns>
        private MessageViewModel CreateMessageViewModel(LVCMessage message)
        {
            // The reaction check is passed as a delegate, so each message sees the current
            // AreReactionsAvailable and write permission when it is evaluated, not the values at
            // creation.
            var result = new MessageViewModel(
                message, this.ChatroomManager, this.ClientID, () =>
                    this.AreReactionsAvailable && (this.canWriteToChat?.Invoke() ?? true), this.Timer);
            // Every created item is subscribed here; ReplaceAllMessagesByAsync and StopAsync
            // detach the handler when they dispose items.
            result.TappedExecuted += this.Result_TappedExecuted;
            return result;
        }

        /// <summary>
        /// Hides all message option grid more of other messages aside from current message.
        /// </summary>
        /// <param name="sender">From message view model.</param>
        /// <param name="e">Arguments.</param>
        private void Result_TappedExecuted(object? sender, EventArgs e)
        {
            // Tapping one message closes the reaction pickers of all others, so at most that one
            // can stay open; a sender of another type is ignored.
            var currentMessageViewModel = sender as MessageViewModel;
            if (currentMessageViewModel is not null)
            {
                // Works on an array copy so the loop does not enumerate the live collection.
                var messages = this.Messages.ToArray();
                var otherMessages = messages.Where(d => d != currentMessageViewModel);
                foreach (var message in otherMessages) message.ReactionPickerVisibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// A collection containing past or current messages.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(TitleVisibility))]
        public partial ObservableCollection<MessageViewModel>? Messages { get; set; }

        /// <summary>
        /// The title visibility (Visible when there are no messages).
        /// </summary>
        public Visibility TitleVisibility =>
            this.Messages?.Count > 0 ? Visibility.Collapsed : Visibility.Visible;

        /// <summary>
        /// Gets the chatroom manager.
        /// </summary>
        public IChatRoomManager ChatroomManager { get; }

        /// <summary>
        /// Gets or sets the visibility of send message error.
        /// This is visible when sending a message block.
        /// </summary>
        [ObservableProperty]
        public partial Visibility SendMessageErrorVisibility { get; set; } = Visibility.Collapsed;

        /// <summary>
        /// The toolkit generates a SendMessageCommand that calls this method.
        /// </summary>
        [RelayCommand]
        public async Task SendMessageAsync()
        {
            // Only an explicit false from the permission delegate blocks sending; a missing
            // delegate allows it.
            if (this.canWriteToChat?.Invoke() == false)
                return;

            // The text is captured before the await so the send and the later clearing check both
            // use the value that was actually sent.
            var text = this.SendingText;
            this.SendMessageErrorVisibility = Visibility.Collapsed;
            LVCMessage sentMessage;
            try
            {
                var result = await this.ChatroomManager.SendMessageTextAsync(text);
                // A null result is turned into an exception so it takes the same logging and
                // error-banner path as a failed send.
                sentMessage = result ?? throw new InvalidOperationException("Chat did not return a sent message.");
            }
            catch (Exception ex)
            {
                this.Logger?.LogException(ex);
                this.SendMessageErrorVisibility = Visibility.Visible;
                return;
            }
            // Adding the returned message immediately shows the user's own message without waiting
            // for the echo; the serial check in InsertMessage stops the echo from adding a
            // duplicate.
            this.InsertMessage(sentMessage, true);
            // The input is cleared only if it still holds the sent text, so anything typed during
            // the await is kept.
            if (this.SendingText == text)
                this.SendingText = null;
        }

        /// <summary>
        /// True only when the input contains a non-whitespace character.
        /// </summary>
        public bool CanExecuteSendMessage => !string.IsNullOrWhiteSpace(SendingText);

        /// <summary>
        /// A property containing a message that user is sending.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(CanExecuteSendMessage))]
        public partial string? SendingText { get; set; }

        /// <summary>
        /// Gets or sets whether message reactions are currently available.
        /// </summary>
        [ObservableProperty]
        public partial bool AreReactionsAvailable { get; set; }

        /// <summary>
        /// Sets client id once the source send back.
        /// </summary>
        public string ClientID { get; }

        /// <summary>
        /// Gets optional timer used to periodically refresh status.
        /// </summary>
        public ITimer? Timer { get; }

        /// <summary>
        /// Triggered when value in text box has changed.
        /// </summary>
        /// <param name="value">Sending text value.</param>
        partial void OnSendingTextChanged(string? value)
        {
            // Any edit hides the previous send error before the typing notice is sent.
            this.SendMessageErrorVisibility = Visibility.Collapsed;
            OnSendingTextChangedAsync(value).FireAndForget();
        }

        private async Task OnSendingTextChangedAsync(string? value)
        {
            // Users who cannot write send no typing notices.
            if (this.canWriteToChat?.Invoke() == false)
                return;

            // An empty input, including the null set after a successful send, ends the typing
            // indicator; any other text starts or keeps it.
            if (string.IsNullOrEmpty(value)) await this.ChatroomManager.StopTypingAsync();
            else await this.ChatroomManager.StartTypingAsync();
        }

        /// <summary>
        /// Stop the video chat and perform clean up.
        /// </summary>
        public async Task StopAsync()
        {
            // Detaches every handler the constructor attached, so the manager no longer calls into
            // this instance after stopping.
            this.ChatroomManager.MessageReceived -= this.ChatroomManager_MessageReceived;
            this.ChatroomManager.ReactionReceived -= this.ChatroomManager_ReactionReceived;
            this.ChatroomManager.TypingReceived -= this.ChatroomManager_TypingReceived;
            this.ChatroomManager.ConnectionStatusReceived -= this.ChatroomManager_ConnectionStatusReceived;
            this.ChatroomManager.RoomStatusReceived -= this.ChatroomManager_RoomStatusReceived;
            this.ChatroomManager.ReplaceAllMessagesBy -= this.ChatroomManager_ReplaceAllMessagesBy;
            this.ChatroomManager.IsStaleChanged -= this.ChatroomManager_IsStaleChanged;
            if (this.Timer is not null) this.Timer.Tick -= this.StaleStatusTimer_Tick;

            // Each message view model is unsubscribed and disposed, but the collection itself is
            // left in place.
            if (this.Messages is not null)
            {
                this.Messages.CollectionChanged -= this.Messages_CollectionChanged;
                foreach (var message in this.Messages)
                {
                    message.TappedExecuted -= this.Result_TappedExecuted;
                    message.Dispose();
                }
            }

            // The manager is stopped last, after the handlers are gone, so nothing it reports
            // while shutting down reaches the view model.
            await this.ChatroomManager.StopAsync();
        }
    }
}
