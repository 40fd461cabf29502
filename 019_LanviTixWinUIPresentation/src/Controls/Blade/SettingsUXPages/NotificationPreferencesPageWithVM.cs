/*
 * Fixes the blade page's view model type to NotificationPreferencesPageVM, so CreateVM builds that
 * type.
 */
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    public abstract class NotificationPreferencesPageWithVM : BladePage<NotificationPreferencesPageVM>
    {
    }
}
