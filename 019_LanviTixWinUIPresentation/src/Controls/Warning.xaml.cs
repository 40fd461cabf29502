/*
 * A WinUI user control holding a Text dependency property and its own WarningVM instance, which
 * the constructor hands, together with the control, to BindHelper after XAML initialization.
 */
namespace LanviTix.WinUI.Presentation.Controls;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Presentation.ViewModels.Controls;

public sealed partial class Warning : UserControl
{
    public Warning()
    {
        this.InitializeComponent();
        // The view model must exist before the bind call below, which receives it.
        this.ViewModel = new();
        BindHelper.BindProperties(this, this.ViewModel);
    }

    [BindingProp(BindingMode.TwoWay)]
    public string Text
    {
        get => (string)this.GetValue(TextProperty);
        set => this.SetValue(TextProperty, value);
    }

    /// <summary>
    /// Default metadata is null, so Text reads null until something assigns it.
    /// </summary>
    public static readonly DependencyProperty TextProperty = (
        DependencyProperty.Register("Text", typeof(string), typeof(Warning), new PropertyMetadata(null))
    );

    public WarningVM ViewModel { get; }
}
