/*
 * Builds the notification preferences blade page and exposes its PageViewModel as
 * NotificationPreferencesPageVM, asserting that it is non-null.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

/// <summary>Hosts <see cref="NotificationPreferencesContent"/> with the page's view model.</summary>
public sealed partial class NotificationPreferencesPage : BladePage
{
    public NotificationPreferencesPageVM ViewModel => (NotificationPreferencesPageVM)PageViewModel!;

    public NotificationPreferencesPage() => InitializeComponent();
}
