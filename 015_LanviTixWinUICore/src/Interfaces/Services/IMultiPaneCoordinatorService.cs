/*
 * Holds primary settings and settable secondary settings, with multi-pane and sync flags and
 * property-change notification.
 */
using System.ComponentModel;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface IMultiPaneCoordinatorService : INotifyPropertyChanged
{
    ITectonicSettings PrimaryTectonicSettings { get; }
    ITectonicSettings SecondaryTectonicSettings { get; set; }
    bool IsMultiActive { get; set; }
    bool IsSyncActive { get; set; }
}
