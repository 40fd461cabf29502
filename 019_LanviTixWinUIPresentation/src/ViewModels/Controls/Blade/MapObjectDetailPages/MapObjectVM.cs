/*
 * Immutable record pairing a map object with its navigation command.
 */
using System.Windows.Input;
using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages
{
    public record MapObjectVM(IMapObject MapObject, ICommand NavigateCommand);
}
