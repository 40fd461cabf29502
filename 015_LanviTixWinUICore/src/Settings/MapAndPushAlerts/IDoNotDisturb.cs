/*
 * Do-not-disturb settings made of start and end TimeSpans plus an enabled flag.
 */
using System;

namespace LanviTix.WinUI.Core.Settings.MapAndPushAlerts
{
    public interface IDoNotDisturb
    {
        TimeSpan DndEnd { get; set; }
        TimeSpan DndStart { get; set; }
        bool IsDndEnabled { get; set; }
    }
}
