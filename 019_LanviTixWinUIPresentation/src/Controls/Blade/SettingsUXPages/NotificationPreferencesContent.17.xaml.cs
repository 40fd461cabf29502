using System.ComponentModel;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.DependencyInjection;
using LanviTix.WinUI.Core.Helpers;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

/// <summary>
///     Blade content that shows the notification preferences settings.
/// </summary>
public sealed partial class NotificationPreferencesContent : UserControl, INotifyPropertyChanged, IBladeContent<NotificationPreferencesPageVM>
{
    #region Constructors

    /// <summary>
    ///     Initializes a new instance of the <see cref="NotificationPreferencesContent"/> class.
    /// </summary>
    public NotificationPreferencesContent()
    {
        // Builds the XAML tree before the view model is assigned. Bindings created here update
        // once ViewModel is set, because it is a dependency property.
        InitializeComponent();

        //View Model
        ViewModel = Ioc.Default.GetService<NotificationPreferencesPageVM>() ?? new NotificationPreferencesPageVM();
    }

    #endregion


    #region Events

    /// <summary>
    ///     Occurs when a property value changes.
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged;

    #endregion


    #region ViewModel DependencyProperty

    /// <summary>Identifies the <see cref="ViewModel"/> dependency property.</summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel),
        typeof(NotificationPreferencesPageVM),
        typeof(NotificationPreferencesContent),
        new PropertyMetadata(null));

    /// <summary>
    ///     Gets or sets the view model.
    /// </summary>
    /// <value>
    ///     The view model.
    /// </value>
    public NotificationPreferencesPageVM ViewModel
    {
        // The default value is null, but the constructor always assigns one. This cast yields null
        // only if null is set later.
        get => (NotificationPreferencesPageVM)GetValue(ViewModelProperty);
        // Setting the value through SetValue updates x:Bind and Binding targets without raising
        // PropertyChanged.
        set => SetValue(ViewModelProperty, value);
    }

    #endregion
}
