using System;
using System.Collections.Generic;
using System.Linq;
using LanviTix.WinUI.Presentation.Classes.Toolbar;
using ReactiveUI;
using Microsoft.UI.Xaml;

namespace LanviTix.WinUI.Presentation.ViewModels;
#nullable enable
/// <summary>
/// Where one item sits on the bar right now. `IsOnBar` and
/// `IsInOverflow` are mutually exclusive — an item is either here on the
/// bar, in the "more items" flyout, or nowhere (hidden or not configured).
/// </summary>
public sealed class ToolbarItemPlace : ReactiveObject
{
    private bool _isOnBar;
    /// <summary>Drawn as its own button on the bar right now.</summary>
    public bool IsOnBar
    {
        get => _isOnBar;
        private set => this.RaiseAndSetIfChanged(ref _isOnBar, value);
    }

    private bool _isInOverflow;
    /// <summary>Not enough room for it as its own button, so it is sitting in the “more items” flyout instead.</summary>
    public bool IsInOverflow
    {
        get => _isInOverflow;
        private set => this.RaiseAndSetIfChanged(ref _isInOverflow, value);
    }

    /// <summary>
    /// Hiding wins over folding: when isThere is false both flags go false, whatever isFolded says,
    /// so the item is neither drawn nor listed in the flyout.
    /// </summary>
    internal void Set(bool isThere, bool isFolded)
    {
        IsOnBar = isThere && !isFolded;
        IsInOverflow = isThere && isFolded;
    }
}

/// <summary>
/// The toolbar's positions, per pass of `ToolbarLayout.Arrange`: which
/// toolbar items currently sit on the bar and which ones had to move into
/// the "more items" flyout instead, plus the gaps between the groups.
///
/// Item places and gaps are driven off one and the same `Arrange` result,
/// so they can never disagree.
/// </summary>
public sealed class ToolbarLayoutVM : ReactiveObject
{
    private static readonly GridLength Open = new(1, GridUnitType.Star);
    private static readonly GridLength Closed = new(0);

    private int _presetSlotsShown = 4;
    private GridLength _gapBeforeTools = Open;
    private GridLength _gapBeforeVideo = Closed;
    private GridLength _gapBeforeRight = Closed;
    public int PresetSlotsShown
    {
        get => _presetSlotsShown;
        private set => this.RaiseAndSetIfChanged(ref _presetSlotsShown, value);
    }

    public GridLength GapBeforeTools
    {
        get => _gapBeforeTools;
        private set => this.RaiseAndSetIfChanged(ref _gapBeforeTools, value);
    }

    public GridLength GapBeforeVideo
    {
        get => _gapBeforeVideo;
        private set => this.RaiseAndSetIfChanged(ref _gapBeforeVideo, value);
    }

    public GridLength GapBeforeRight
    {
        get => _gapBeforeRight;
        private set => this.RaiseAndSetIfChanged(ref _gapBeforeRight, value);
    }

    private bool _isBelowMinimum;
    /// <summary>
    /// Mirrors `ToolbarLayoutResult.IsBelowMinimum`.
    /// </summary>
    public bool IsBelowMinimum
    {
        get => _isBelowMinimum;
        private set => this.RaiseAndSetIfChanged(ref _isBelowMinimum, value);
    }
    /// <summary>
    /// The call-site state for the toolbar: the item places and the
    /// GridLength gaps, all updated from a single
    /// <see cref="ToolbarLayout.Arrange"/> result.
    /// </summary>
    public void Update(ToolbarLayoutInput input, IReadOnlyCollection<ToolbarRightButton> rightButtonsOnTheBar)
    {
        // The right-hand button count comes from the buttons actually passed in, not from the
        // caller's input, so Arrange folds exactly the buttons that exist.
        var input2 = input with { RightButtonCount = rightButtonsOnTheBar.Count };
        var layout = ToolbarLayout.Arrange(input2);
        // The folded right buttons are picked from the same collection whose count Arrange saw, so
        // the flyout can only hold buttons that are otherwise on the bar.
        var rightButtonsInTheFlyout =
			ToolbarLayout.FoldedRightButtons( rightButtonsOnTheBar, layout.RightButtonsFolded);

        // Presets and video use the caller's own shown flags and tools use a nonzero count;
        // Arrange only decides folding, never whether an item exists.
        Presets.Set(input.ArePresetsShown, layout.ArePresetsFolded);

        PresetSlotsShown = layout.PresetSlotsShown;
        Tools.Set(input.ToolCount > 0, layout.AreToolsFolded);

        Video.Set(input.IsVideoShown, layout.IsVideoFolded);
        
        
// Every enum value is visited, so a button absent from the collection is reset to hidden rather
// than keeping a place from an earlier pass.
foreach( var value in Enum.GetValues<ToolbarRightButton>())
{   
        // Place throws for an enum value it does not map, so a new ToolbarRightButton member needs
        // a matching property and switch arm here.
        this.Place(value).Set(
            rightButtonsOnTheBar.Contains(value),
            rightButtonsInTheFlyout.Contains(value)
        );
}
        // Gaps are all-or-nothing: any positive width from Arrange becomes one star share, and
        // zero or less collapses the column.
        GapBeforeTools = layout.GapBeforeTools > 0 ? Open : Closed;
        GapBeforeVideo = layout.GapBeforeVideo > 0 ? Open : Closed;
        GapBeforeRight = layout.GapBeforeRight > 0 ? Open : Closed;
        IsBelowMinimum = layout.IsBelowMinimum;
    }
    public ToolbarItemPlace Place(ToolbarRightButton button)=>
        button switch
        {
            ToolbarRightButton.GaleChat => GaleChat,
            ToolbarRightButton.Share => Share,
            ToolbarRightButton.Upload => Upload,
            ToolbarRightButton.Forecast => Forecast,
            ToolbarRightButton.EnterpriseSettings => EnterpriseSettings,
            ToolbarRightButton.Settings => Settings,
            _ => throw new ArgumentOutOfRangeException(nameof(button), button, null),
        };
    public ToolbarItemPlace Presets { get; } = new();
    public ToolbarItemPlace Tools { get; } = new();
    public ToolbarItemPlace Video { get; } = new();


    public ToolbarItemPlace GaleChat { get; } = new();
    public ToolbarItemPlace Share { get; } = new();
    public ToolbarItemPlace Upload { get; } = new();
    public ToolbarItemPlace Forecast { get; } = new();
    public ToolbarItemPlace EnterpriseSettings { get; } = new();
    public ToolbarItemPlace Settings { get; } = new();
}
