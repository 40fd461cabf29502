using System;
using System.Collections.Generic;

namespace LanviTix.WinUI.Presentation.Classes.Presets;

/// <summary>
/// Lays the saved favorites out over the taskbar's fixed slots.
/// </summary>
/// <remarks>
/// The taskbar always holds <see cref="SlotCount"/> tiles.
/// When only a few places are saved the empty slots become save buttons; when many are
/// saved the overflow goes to the menu, deriving its limit from the space that is left
/// rather than fixing a count.
/// </remarks>
public static class PresetSlots
{
    /// <summary>How many tiles the taskbar holds.</summary>
    public const int SlotCount = 4;

    /// <summary>Widest label a tile can hold before it is shortened.</summary>
    public const int LabelLength = 12;

    /// <summary>
    /// Places favorites into the visible slots, the remainder going to the menu.
    /// </summary>
    /// <param name="favorites">Saved name/place pairs in display order.</param>
    /// <param name="visibleSlots">How many of the four slots fit, within the width available.</param>
    /// <param name="saveLabel">Label for a free slot, which stores the current place.</param>
    /// <returns>The taskbar slots and the places that no longer fit.</returns>
    public static (IReadOnlyList<PresetSlot> Slots, IReadOnlyList<PresetMenuEntry> Overflow) Arrange(
        IReadOnlyList<(string Id, string Place)> favorites, int visibleSlots, string saveLabel)
    {
        // Out-of-range widths are pinned to 0..4, so a negative count hides every tile and a count
        // above four shows all of them.
        int shown = Math.Clamp(visibleSlots, 0, SlotCount);
        List<PresetSlot> slots = new(SlotCount);
        // All four slots are always built, shown or not, so callers can index slots by number; the
        // hidden ones keep their favorite so it reappears when the width grows.
        for (int index = 0; index < SlotCount; index++)
        {
            int number = index + 1;
            bool isShown = index < shown;
            // Favorites beyond the fourth never get a slot; they only reach the menu through the
            // overflow loop.
            slots.Add(index < favorites.Count
                ? new PresetSlot(number, favorites[index].Id, Shorten(favorites[index].Place), favorites[index].Place, isShown)
                : new PresetSlot(number, string.Empty, saveLabel, $"{saveLabel} {number}", isShown));
        }

        List<PresetMenuEntry> overflow = new();
        // Overflow starts at the first hidden slot, not at four, so with six favorites and two
        // visible slots, favorites 3 to 6 go to the menu while 3 and 4 stay as hidden slots.
        for (int index = shown; index < favorites.Count; index++)
        {
            // Numbers stay 1-based positions in the saved order, matching slot numbers, rather
            // than restarting at 1 in the menu.
            overflow.Add(new PresetMenuEntry(index + 1, favorites[index].Id, favorites[index].Place));
        }

        return (slots, overflow);
    }

    /// <summary>
    /// Shortens a place name to fit a tile, since the full name is on the tooltip.
    /// </summary>
    public static string Shorten(string name)
    {
        // Keeps the first nine characters and adds three dots, so a long name becomes twelve
        // characters; names of twelve or fewer pass through unchanged.
        return name.Length <= LabelLength ? name : name[..(LabelLength - 3)] + "...";
    }
}
