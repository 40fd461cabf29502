namespace LanviTix.WinUI.Presentation.Classes.Toolbar;

/// <summary>
/// Everything the arrange pass needs to know about the toolbar's current shape.
/// </summary>
public readonly record struct ToolbarLayoutInput
{
    /// <summary>Width the toolbar actually has.</summary>
    public double AvailableWidth { get; init; }

    /// <summary>The map controls. Always on the bar.</summary>
    public double MapControlsWidth { get; init; }

    /// <summary>Whether the user wants the presets at all right now.</summary>
    public bool ArePresetsShown { get; init; }

    /// <summary>The presets drop-down. Only exists on the bar when presets are shown.</summary>
    public double PresetsMenuWidth { get; init; }

    /// <summary>How many preset buttons the user asked for.</summary>
    public int PresetSlotCount { get; init; }

    /// <summary>The widest preset button.</summary>
    public double PresetSlotWidth { get; init; }

    /// <summary>Number of tool buttons.</summary>
    public int ToolCount { get; init; }

    /// <summary>Extra room inside the tools strip.</summary>
    public double ToolsPadding { get; init; }

    /// <summary>How many buttons sit on the right before any are folded away.</summary>
    public int RightButtonCount { get; init; }

    /// <summary>Width of every small button.</summary>
    public double ButtonWidth { get; init; }

    /// <summary>Whether the video browser is up at all.</summary>
    public bool IsVideoShown { get; init; }

    /// <summary>Width of the video part of the bar.</summary>
    public double VideoWidth { get; init; }

    /// <summary>Margins and borders that never move.</summary>
    public double OtherFixedWidth { get; init; }

    /// <summary>The arrange pass will not use less than this between neighbours.</summary>
    public double MinimumGap { get; init; }
}

/// <summary>
/// What the arrange pass decided.
/// </summary>
public readonly record struct ToolbarLayoutResult(
    int PresetSlotsShown,
    bool AreToolsFolded,
    bool ArePresetsFolded,
    bool IsVideoFolded,
    int RightButtonsFolded,
    int GapBeforeTools,
    int GapBeforeVideo,
    int GapBeforeRight,
    bool IsBelowMinimum);

/// <summary>
/// Decides which parts of the toolbar fold away for a given width. Arrange and MinimumWidth share
/// RequiredWidth, so a folded layout is measured the same way in both.
/// </summary>
public static class ToolbarLayout
{
    /// <summary>
    /// Pure wide&lt;-&gt;narrow decision. Priorities are encoded in the order we try folds:
    /// preset slots first, then the tools, the presets, the video and finally the right buttons.
    /// </summary>
    public static ToolbarLayoutResult Arrange(ToolbarLayoutInput input)
    {
        // A negative slot count is treated as zero, and hidden presets contribute no slots at all.
        int slots = input.ArePresetsShown ? Math.Max(0, input.PresetSlotCount) : 0;
        var areToolsFolded = false;
        var arePresetsFolded = false;
        var isVideoFolded = false;
        var rightFolded = 0;

        // Re-evaluated after every change below, so each fold is only taken while the bar still
        // overflows.
        bool Fits() => RequiredWidth(input, slots, areToolsFolded, arePresetsFolded, isVideoFolded, rightFolded)
            <= input.AvailableWidth;

        while (!Fits() && slots > 0) slots--;
        // Once the preset slots reach zero, the tools fold as one block. Folding them also drops
        // the gaps that depended on them, so Fits can flip even with no tool width saved.
        if (!Fits() && input.ToolCount > 0) areToolsFolded = true;
        // The whole presets group goes next, menu included. The slot count is kept in the result
        // even though the group is no longer drawn.
        if (!Fits() && input.ArePresetsShown) arePresetsFolded = true;
        if (!Fits() && input.IsVideoShown) isVideoFolded = true;
        while (!Fits() && rightFolded < input.RightButtonCount) rightFolded++;

        // Gap counts are recomputed from the final fold state, so the caller gets the gaps for
        // what is actually on the bar.
        var (gapTools, gapVideo, gapRight) = Gaps(input, areToolsFolded, isVideoFolded);

        // IsBelowMinimum is true only when everything foldable has already folded and the bar
        // still overflows.
        return new ToolbarLayoutResult(
            PresetSlotsShown: slots,
            AreToolsFolded: areToolsFolded,
            ArePresetsFolded: arePresetsFolded,
            IsVideoFolded: isVideoFolded,
            RightButtonsFolded: rightFolded,
            GapBeforeTools: gapTools,
            GapBeforeVideo: gapVideo,
            GapBeforeRight: gapRight,
            IsBelowMinimum: !Fits());
    }

    /// <summary>
    /// Right buttons are folded in the order ToolbarRightButton declares them.
    /// </summary>
    public static IReadOnlyList<ToolbarRightButton> FoldedRightButtons(
        IEnumerable<ToolbarRightButton> onTheBar, int foldedCount) =>
        onTheBar.Distinct().OrderBy(button => button).Take(Math.Max(0, foldedCount)).ToList();

    /// <summary>
    /// What the toolbar needs with everything that can fold away folded.
    /// </summary>
    public static double MinimumWidth(ToolbarLayoutInput input)
    {
        // Zero slots plus every fold applied is the smallest width Arrange can ever reach.
        return RequiredWidth(input, 0, areToolsFolded: true, arePresetsFolded: true,
            isVideoFolded: true, rightFolded: input.RightButtonCount);
    }

    /// <summary>
    /// Sum of the visible widths plus one MinimumGap per gap. Example: map 100, fixed 20, 4 right
    /// buttons of 32 with 1 folded, nothing else shown, gap 8 gives 100+20+96+8 = 224.
    /// </summary>
    private static double RequiredWidth(ToolbarLayoutInput input, int slots, bool areToolsFolded,
        bool arePresetsFolded, bool isVideoFolded, int rightFolded)
    {
        var (gapTools, gapVideo, gapRight) = Gaps(input, areToolsFolded, isVideoFolded);

        var path = input.MapControlsWidth + input.OtherFixedWidth;
        if (input.ArePresetsShown && !arePresetsFolded)
        {
            path += input.PresetsMenuWidth + slots * input.PresetSlotWidth;
        }
        if (AreToolsOnTheBar(input, areToolsFolded))
        {
            path += input.ToolCount * input.ButtonWidth + input.ToolsPadding;
        }
        if (IsVideoOnTheBar(input, isVideoFolded))
        {
            path += input.VideoWidth;
        }
        // Assumes rightFolded never exceeds RightButtonCount, which the loop in Arrange keeps.
        path += (input.RightButtonCount - rightFolded) * input.ButtonWidth;
        path += (gapTools + gapVideo + gapRight) * input.MinimumGap;
        return path;
    }

    /// <summary>
    /// The gap before the tools is always counted, even when the tools are folded or absent. The
    /// video gap needs both tools and video on the bar. The right gap needs either of them.
    /// </summary>
    private static (int Tools, int Video, int Right) Gaps(ToolbarLayoutInput input,
        bool areToolsFolded, bool isVideoFolded)
    {
        var areToolsHere = AreToolsOnTheBar(input, areToolsFolded);
        var isVideoHere = IsVideoOnTheBar(input, isVideoFolded);
        return (1, areToolsHere && isVideoHere ? 1 : 0, areToolsHere || isVideoHere ? 1 : 0);
    }

    private static bool AreToolsOnTheBar(ToolbarLayoutInput input, bool areToolsFolded) =>
        input.ToolCount > 0 && !areToolsFolded;

    private static bool IsVideoOnTheBar(ToolbarLayoutInput input, bool isVideoFolded) =>
        input.IsVideoShown && !isVideoFolded;
}
