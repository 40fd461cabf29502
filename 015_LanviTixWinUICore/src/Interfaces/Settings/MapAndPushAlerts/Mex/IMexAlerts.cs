/*
 * Extends the country alert contract with three on/off flags for cold front, rain and tropical
 * cyclone.
 */
using LanviTix.WinUI.Core.Settings.MapAndPushAlerts;

namespace LanviTix.WinUI.Core.Interfaces.Settings.MapAndPushAlerts.Mex
{
    public interface IMexAlerts : IMapAndPushCountryAlerts
    {
        bool IsMexColdFrontEnabled { get; set; }
        bool IsMexRainEnabled { get; set; }
        bool IsMexTropicalCycloneEnabled { get; set; }
    }
}
