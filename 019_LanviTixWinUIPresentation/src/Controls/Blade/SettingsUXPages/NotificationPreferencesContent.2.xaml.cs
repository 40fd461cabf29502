using System.ComponentModel;

using CommunityToolkit.WinUI.Controls;

using global::LanviTix.WinUI.Common.Extensions;
using global::LanviTix.WinUI.Core.Interfaces.Alert;
using global::LanviTix.WinUI.Core.Interfaces.Blade;
using global::LanviTix.WinUI.Core.Interfaces.Property;
using global::LanviTix.WinUI.Presentation.Controls;
using global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;




namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

/// <summary>
/// The <see cref="NotificationPreferencesContent" /> class partial definition.
/// </summary>
public sealed partial class NotificationPreferencesContent : UserControl, INotifyPropertyChanged, IBladeContent<NotificationPreferencesPageVM>
{
}
