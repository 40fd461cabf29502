using System.Threading.Tasks;
using LanviTix.WinUI.Core.Models;

namespace LanviTix.WinUI.Core.Interfaces;

/// <summary>
/// Surface that lets the Settings UI (and the auto scheduler) drive the
/// day/night display.
/// </summary>
public interface IDayNightDisplay {
    /// <summary>True while the scheduler is driving the display.</summary>
    bool IsEnabled { get; }

    /// <summary>Current computed period.</summary>
    DayNightPeriod CurrentPeriod { get; }

    /// <summary>True when the current computed period is Night (sunset..sunrise), false otherwise.</summary>
    bool IsNight { get; }

    /// <summary>Fires when IsEnabled or CurrentPeriod changes.</summary>
    event System.EventHandler Changed;

    /// <summary>
    /// Starts the day/night scheduler.
    /// </summary>
    void Start();

    /// <summary>
    /// Tells the scheduler the user has picked a map tile type by hand.
    /// </summary>
    Task OfferToAdoptManualChoiceAsync(MapTileTypeEnum mapTileType);
}
