/*
 * Adds a collection of favourite scenes and a selected preset, both raising change notifications,
 * to the core scene service.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace LanviTix.WinUI.Common.Settings;

public interface IScenesService : ISceneServiceCore, INotifyPropertyChanged
{
    ObservableCollection<ISceneSettings> Favorites { get; set; }
    ISceneSettings SelectedPreset { get; set; }
}
