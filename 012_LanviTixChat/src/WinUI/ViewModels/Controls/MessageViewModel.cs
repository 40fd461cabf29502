/*
 * Presents one chat message: its sender, timestamp, deleted or edited state and reaction chips.
 * The constructor assigns Message through its setter, which derives the sender brushes and raises
 * change notifications for every computed property; later assignments rerun the same step.
 * Reaction chips start from the message's own reaction summary, and UpdateReactionsAsync later
 * merges fresh summaries into that collection. UpdateReactionsAsync and the reaction-picker
 * command share a one-slot semaphore, so a merge and a lookup of the current client's reaction
 * never interleave. An optional timer makes the relative timestamp text refresh on each tick until
 * Dispose unsubscribes it.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using LanviTix.Chat.WinUI.Classes;
using LanviTix.Chat.WinUI.Services;
using LanviTix.WinUI.Core.Enums.Messaging.Models;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.StaticHelpers;
using ITimer = LanviTix.WinUI.Core.Interfaces.Presentation.ITimer;

namespace LanviTix.Chat.WinUI.ViewModels.Controls
{
    public partial class MessageViewModel : ObservableObject, IDisposable
    {
        private readonly ITimer? timer;
        private readonly string currentClientId;
        /// <summary>
        /// The availability delegate is wrapped so a deleted message never offers reactions,
        /// whatever the outer delegate returns; the same wrapped delegate is handed to every chip.
        /// </summary>
        public MessageViewModel(LVCMessage message, IChatRoomManager chatroomManager, string currentCliendId, Func<bool> areReactionsAvailableFunc, ITimer? timer = null)
        {
            this.timer = timer;
            currentClientId = currentCliendId;
            Message = message;
            ChatroomManager = chatroomManager;
            AreReactionsAvailableFunc = () => !IsDeleted && areReactionsAvailableFunc();
            // Only entries with a positive total become chips, and a deleted message starts with
            // none; this runs after Message is set, so IsDeleted already reads the new message.
            var reactions = (Message.Reactions ?? new()).Distinct.Where(reaction => !IsDeleted && reaction.Value.Total > 0).Select(kv => new ReactionViewModel(kv.Key, new LVCMessageReactionSummaryItemSerial(message.Serial, kv.Value), ChatroomManager, AreReactionsAvailableFunc));
            Reactions = new ObservableCollection<ReactionViewModel>(reactions);
            if (timer != null)
            {
                timer.Tick += Timer_Tick;
            }
        }

        /// <summary>
        /// One holder at a time: serializes merges of Reactions against the read in
        /// NewReationSelectedAsync.
        /// </summary>
        private SemaphoreSlim semaphoreSlim = new(1, 1);

        /// <summary>
        /// The timer's Tick list holds a reference to this instance until the handler is removed
        /// here.
        /// </summary>
        public void Dispose()
        {
            if (timer != null)
            {
                timer.Tick -= Timer_Tick;
            }
        }

        /// <summary>
        /// Only the relative text changes with time, so only TimeStampText is re-announced.
        /// </summary>
        private void Timer_Tick(ITimer sender, object args)
        {
            OnPropertyChanged(nameof(TimeStampText));
        }

        public event EventHandler? TappedExecuted;

        private LVCMessage? message;
        public LVCMessage Message
        {
            get => message!;
            set
            {
                // Sender and client ID are captured before the swap because SenderId reads the
                // current Message; on the first assignment both are null, so the brushes are
                // always built once.
                if (value is null) throw new ArgumentNullException();

                var senderId = message is null ? null : SenderId;
                var prevClientId = message?.ClientId;

                if (SetProperty(ref message, value))
                {
                    if (senderId != SenderId)
                    {
                        AvatarBrush = ChatAvatarPalette.CreateBrush(SenderId);
                        OnPropertyChanged(nameof(SenderId));
                        OnPropertyChanged(nameof(AvatarBrush));
                    }
                    if (prevClientId != value.ClientId)
                    {
                        SenderIdBrush = GenerateSenderIdBrushbyCurrentClientID(currentClientId, value.ClientId);
                        OnPropertyChanged(nameof(SenderIdBrush));
                    }

                    // A message that becomes deleted loses its picker and all chips at once,
                    // matching the constructor's filter.
                    if (IsDeleted)
                    {
                        ReactionPickerVisibility = Visibility.Collapsed;
                        Reactions?.Clear();
                    }
                    OnPropertyChanged(nameof(MessageBodyVisibility));
                    OnPropertyChanged(nameof(DeletedLabelVisibility));

                    OnPropertyChanged(nameof(IsEdited));
                    OnPropertyChanged(nameof(EditedLabelVisibility));

                    OnPropertyChanged(nameof(TimeStampText));
                    OnPropertyChanged(nameof(TimeStampToolTip));
                }
            }
        }

        public bool IsDeleted => Message.Action == LVCAction.MessageDelete;

        public Visibility MessageBodyVisibility => IsDeleted ? Visibility.Collapsed : Visibility.Visible;
        public Visibility DeletedLabelVisibility => IsDeleted ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// MessageUpdate counts as edited only when the version serial is non-empty and differs
        /// from the message's own serial, e.g. version "s2" on message "s1" is edited, version "s1"
        /// is not.
        /// </summary>
        public bool IsEdited => Message.Action switch
        {
            LVCAction.Edited => true,
            LVCAction.MessageUpdate => (!string.IsNullOrEmpty(Message.Version?.Serial)) && Message.Version.Serial != Message.Serial,
            _ => false
        };
        public Visibility EditedLabelVisibility => IsEdited ? Visibility.Visible : Visibility.Collapsed;

        public string TimeStampText
        {
            get
            {
                // A message with no timestamp shows empty text instead of a relative age.
                if (Message.Timestamp is not DateTime ts) return string.Empty;

                var elapsed = DateTime.UtcNow - ts.ToUniversalTime();
                // Timestamps ahead of the local clock are clamped, so they read as now rather than
                // as a negative age.
                if (elapsed < TimeSpan.Zero) elapsed = TimeSpan.Zero;

                // under 1 min => now
                if (elapsed < TimeSpan.FromMinutes(1))
                    return Languages.Localized.Chat.Livevideochat.TimeNow;

                // 1 - 59 min => {x}m
                if (elapsed < TimeSpan.FromHours(1))
                {
                    var minutes = (int)elapsed.TotalMinutes;
                    return Languages.Localized.Chat.Livevideochat
                        .TimeMinutesFormat(minutes.ToString());
                }

                // 1 - 23 h => {x}h
                if (elapsed < TimeSpan.FromDays(1))
                {
                    // Values are truncated, not rounded: 90 minutes gives hours = 1.
                    var hours = (int)elapsed.TotalHours;
                    return Languages.Localized.Chat.Livevideochat
                        .TimeHoursFormat(hours.ToString());
                }

                // 1 - 6 d => {x}d
                if (elapsed < TimeSpan.FromDays(7))
                {
                    // Exactly one day picks the singular format, 2 to 6 days the plural one.
                    var days = (int)elapsed.TotalDays;
                    var timespan = days == 1 ? Languages.Localized.Chat.Livevideochat.TimeDayFormat(days.ToString()) : Languages.Localized.Chat.Livevideochat.TimeDaysFormat(days.ToString());
                    return timespan;
                }

                // 7 d+ => {x}w, at most 2
                var weeks = Math.Min((int)(elapsed.TotalDays / 7), 2);
                return Languages.Localized.Chat.Livevideochat
                    .TimeWeeksFormat(weeks.ToString());
            }
        }

        public string TimeStampToolTip => Message.Timestamp?.ToLocalTime().ToString(System.Globalization.CultureInfo.CurrentCulture) ?? string.Empty;

        public IChatRoomManager ChatroomManager { get; }

        public LinearGradientBrush AvatarBrush { get; private set; }

        [ObservableProperty]
        private Visibility reactionPickerVisibility = Visibility.Collapsed;

        /// <summary>
        /// The second argument receives the message's ClientId; a match with this view's client
        /// picks the green token brush, otherwise the primary text brush.
        /// </summary>
        private Brush? GenerateSenderIdBrushbyCurrentClientID(string currentCliendId, string messageId)
        {
            if (currentCliendId == messageId)
            {
                return TokenBrushes.Get("Green_Color_Brush", Windows.UI.Color.FromArgb(0xFF, 0x0F, 0xBA, 0x77));
            }

            return TokenBrushes.Get("TextPrimaryBrush", Windows.UI.Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));

        }

        public Brush? SenderIdBrush { get; private set; }

        public Func<bool> AreReactionsAvailableFunc { get; }

        /// <summary>
        /// A string "handle" in the metadata wins; a missing or non-string handle falls back to
        /// ClientId.
        /// </summary>
        public string SenderId
        {
            get
            {
                if (Message.Metadata.TryGetValue("handle", out var val))
                {
                    if (val is string strVal)
                    {
                        return strVal;
                    }
                }
                return Message.ClientId;
            }
        }
        [ObservableProperty]
        private ObservableCollection<ReactionViewModel> reactions;

        /// <summary>
        /// Merges a new summary in place so existing chips keep their identity: with chips {like,
        /// heart} and a summary {like: 3, smile: 1}, like is updated, smile is added and heart is
        /// removed.
        /// </summary>
        public async Task UpdateReactionsAsync(LVCMessageReactionSummary reactionSummary)
        {
            await semaphoreSlim.WaitAsync();
            try
            {
                // Deleted messages ignore summaries, so cleared chips are never recreated.
                if (IsDeleted) return;

                // get actual (current) reaction view-models
                var reactionsDict = Reactions.ToDictionary(reaction => reaction.ReactionName);

                // select distinct new reactions
                var newReactionsDict = reactionSummary.Distinct.Where(reaction => reaction.Value.Total > 0).ToDictionary(reaction => reaction.Key, reaction => reaction.Value);

                // update existing and add new reactions
                foreach (var item in newReactionsDict)
                {
                    if (reactionsDict.TryGetValue(item.Key, out ReactionViewModel? reactionViewModel))
                    {
                        reactionViewModel.UpdateByMessageReactionSummary(item.Value);
                    }
                    else
                    {
                        Reactions.Add(new ReactionViewModel(item.Key, new LVCMessageReactionSummaryItemSerial(Message.Serial, item.Value), ChatroomManager, AreReactionsAvailableFunc));
                    }
                }

                // remove empty reactions
                foreach (var item in reactionsDict)
                {
                    if (!newReactionsDict.ContainsKey(item.Key))
                    {
                        Reactions.Remove(item.Value);
                    }
                }
            }
            finally
            {
                semaphoreSlim.Release();
            }
        }

        [RelayCommand]
        private async Task NewReationSelectedAsync(string reactionName)
        {
            if (!string.IsNullOrEmpty(reactionName) && AreReactionsAvailableFunc())
            {
                bool reactionAddedByCurrentClient;
                await semaphoreSlim.WaitAsync();
                try
                {
                    var existingReaction = Reactions.FirstOrDefault(item => item.ReactionName == reactionName);
                    // Passing true asks the manager to remove the current client's existing
                    // reaction, so picking an already chosen reaction toggles it off.
                    reactionAddedByCurrentClient = existingReaction?.WasAddedBy(ChatroomManager.ClientID) ?? false;
                }
                finally
                {
                    semaphoreSlim.Release();
                }

                // Rechecked because deletion or availability can change while waiting on the
                // semaphore.
                if (AreReactionsAvailableFunc())
                {
                    await ChatroomManager.ReactAsync(Message.Serial, reactionName, reactionAddedByCurrentClient);
                }
            }
        }

        [RelayCommand]
        public async Task TappedAsync()
        {
            if (AreReactionsAvailableFunc())
            {
                if (ReactionPickerVisibility == Visibility.Collapsed)
                {
                    ReactionPickerVisibility = Visibility.Visible;
                }
                else
                {
                    ReactionPickerVisibility = Visibility.Collapsed;
                }
                TappedExecuted?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
