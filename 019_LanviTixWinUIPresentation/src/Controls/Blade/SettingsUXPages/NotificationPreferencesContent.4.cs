using System.ComponentModel;
using System.Runtime.Versioning;
using TectonicWinUI;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    public sealed partial class NotificationPreferencesContent : Microsoft.UI.Xaml.Controls.UserControl, System.ComponentModel.INotifyPropertyChanged, LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM>
    {
    }
}
