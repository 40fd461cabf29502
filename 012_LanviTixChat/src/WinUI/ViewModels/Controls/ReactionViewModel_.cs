/*
 * Backs one reaction chip on a message: its name, its total and a background that shows whether
 * the current client is among the reactors. It keeps the message serial together with a summary
 * item, and MessageViewModel pushes newer summaries into that same item through
 * UpdateByMessageReactionSummary. ReactAsync reads the item's client list to decide whether a tap
 * adds or removes the current client's reaction.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml.Media;
using LanviTix.Chat.WinUI.Classes;
using LanviTix.Chat.WinUI.Services;
using LanviTix.WinUI.Core.StaticHelpers;

namespace LanviTix.Chat.WinUI.ViewModels.Controls;

public partial class ReactionViewModel : ObservableObject
{
    private readonly LVCMessageReactionSummaryItemSerial messageReactionSummaryItemSerial;

    private readonly IChatRoomManager chatroomManager;

    /// <summary>
    /// Static, so every chip shares the same two brush instances.
    /// </summary>
    private static readonly Brush SelectedChipBackground = TokenBrushes.Get("TintFillBrush", Microsoft.UI.ColorHelper.FromArgb(255, 138, 62, 209));
    private static readonly Brush UnselectedChipBackground = TokenBrushes.Get("BackgroundPrimaryBrush", Microsoft.UI.ColorHelper.FromArgb(255, 0, 0, 0));
    public ReactionViewModel(string reactionName, LVCMessageReactionSummaryItemSerial messageReactionSummaryItemSerial, IChatRoomManager chatroomManager, Func<bool> areReactionsAvailableFunc)
    {
        this.chatroomManager = chatroomManager;
        ReactionName = reactionName;
        this.messageReactionSummaryItemSerial = messageReactionSummaryItemSerial;
        Total = messageReactionSummaryItemSerial.MessageReactionSummary.Total;
        AreReactionsAvailableFunc = areReactionsAvailableFunc;
    }

    public Func<bool> AreReactionsAvailableFunc { get; }

    public Brush ChipBackground
    {
        get
        {
            // Recomputed on each read from the stored client list, so it needs explicit
            // notification when that list changes.
            if (!WasAddedBy(chatroomManager.ClientID)) return UnselectedChipBackground;
            return SelectedChipBackground;
        }
    }

    [ObservableProperty]
    public partial string ReactionName { get; private set; }

    [ObservableProperty]
    private int total;

    [RelayCommand]
    public async Task ReactAsync()
    {
        if (AreReactionsAvailableFunc())
        {
            // Passing true removes the current client's reaction, false adds it, so each tap
            // toggles membership.
            if (messageReactionSummaryItemSerial.MessageReactionSummary.ClientIds.Contains(chatroomManager.ClientID))
            {
                // remove current client-id for this reaction
                await chatroomManager.ReactAsync(messageReactionSummaryItemSerial.MessageSerial, ReactionName, true);
            }
            else
            {
                // add current client-id for this reaction
                await chatroomManager.ReactAsync(messageReactionSummaryItemSerial.MessageSerial, ReactionName, false);
            }
        }
    }

    /// <summary>
    /// A missing delegate leaves the chip enabled.
    /// </summary>
    public bool IsEnabled => AreReactionsAvailableFunc?.Invoke() ?? true;

    /// <summary>
    /// Writes the new client list and total into the stored summary item, so WasAddedBy and
    /// ReactAsync see the update, then announces Total and the derived background.
    /// </summary>
    public void UpdateByMessageReactionSummary(LVCMessageReactionSummaryItem messageReactionSummary)
    {
        messageReactionSummaryItemSerial.MessageReactionSummary.ClientIds = messageReactionSummary.ClientIds;
        Total = messageReactionSummaryItemSerial.MessageReactionSummary.Total = messageReactionSummary.Total;

        OnPropertyChanged(nameof(ChipBackground));
    }

    public bool WasAddedBy(string clientId) => messageReactionSummaryItemSerial.MessageReactionSummary.ClientIds.Contains(clientId);
}
