/*
 * Defines keyboard shortcut actions and a separate enum of key event kinds. Every shortcut except
 * None carries a DefaultMapping attribute. Twelve presets map to F1 through F12, and four
 * per-station actions map to Ctrl plus V, R, C or D.
 */
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Interfaces.Settings.MapAndPushAlerts;
using LanviTix.WinUI.Core.Interfaces.Services;
using Windows.System;

namespace LanviTix.WinUI.Core.Interfaces.Services
{
    public enum LanviTixShortCutTypes
    {
        /// <summary>
        /// None has no default mapping and, as the first member, is the enum's zero default.
        /// </summary>
        None,
        [DefaultMapping(VirtualKey.F1)]
        Preset1,
        [DefaultMapping(VirtualKey.F2)]
        Preset2,
        [DefaultMapping(VirtualKey.F3)]
        Preset3,
        [DefaultMapping(VirtualKey.F4)]
        Preset4,
        [DefaultMapping(VirtualKey.F5)]
        Preset5,
        [DefaultMapping(VirtualKey.F6)]
        Preset6,
        [DefaultMapping(VirtualKey.F7)]
        Preset7,
        [DefaultMapping(VirtualKey.F8)]
        Preset8,
        [DefaultMapping(VirtualKey.F9)]
        Preset9,
        [DefaultMapping(VirtualKey.F10)]
        Preset10,
        [DefaultMapping(VirtualKey.F11)]
        Preset11,
        [DefaultMapping(VirtualKey.F12)]
        Preset12,
        [DefaultMapping(VirtualKey.V, isCtrlDown: true)]
        PerStationVelocity,
        [DefaultMapping(VirtualKey.R, isCtrlDown: true)]
        PerStationReflectivity,
        [DefaultMapping(VirtualKey.C, isCtrlDown: true)]
        PerStationCorrelationCoefficient,
        [DefaultMapping(VirtualKey.D, isCtrlDown: true)]
        PerStationDifferentialReflectivity
    }

    public enum KeyEventType
    {        
        /// <summary>
        /// KeyDown, KeyUp and KeyPress take the implicit values 0, 1 and 2.
        /// </summary>
        KeyDown,
        KeyUp,
        KeyPress
    }
    
}
