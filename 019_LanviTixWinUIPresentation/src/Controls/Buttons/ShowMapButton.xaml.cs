/*
 * A WinUI user control exposing a bindable ICommand dependency property, so a host can supply its
 * action through binding; the constructor only loads the markup.
 */
using System.Windows.Input;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Media.Animation;

using LanviTix.Languages;
using Microsoft.UI.Xaml.Markup;

namespace LanviTix.WinUI.Presentation.Controls.Buttons;

public sealed partial class ShowMapButton : UserControl
{
    /// <summary>
    /// The default is null, so the command stays unset until a binding or setter provides one.
    /// </summary>
    public static readonly DependencyProperty ShowMapCommandProperty =
    DependencyProperty.Register(
        nameof(ShowMapCommand),
        typeof(ICommand),
        typeof(ShowMapButton),
        new PropertyMetadata(null));

    public ICommand ShowMapCommand
    {
        get => (ICommand)GetValue(ShowMapCommandProperty);
        set => SetValue(ShowMapCommandProperty, value);
    }

    public ShowMapButton() => InitializeComponent();
}
