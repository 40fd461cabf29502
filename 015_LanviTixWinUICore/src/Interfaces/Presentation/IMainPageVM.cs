/*
 * Declares a main-page view model that exposes settings, a loaded flag and string resources, with
 * property-change notification.
 */
using System.ComponentModel;

namespace LanviTix.WinUI.Core.Interfaces.Presentation;

public interface IMainPageVM : INotifyPropertyChanged
{
    ITectonicSettings TectonicSettings { get; }

    bool IsLoaded { get; }

    IStringResourceObtainer StringResourceObtainer { get; }
}
