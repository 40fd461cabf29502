
using Microsoft.UI;
using Microsoft.UI.Composition;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;

using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core.Helpers;
using LanviTix.WinUI.Presentation.ViewModels;


using Windows.Foundation;

using WinRT.Interop;

namespace LanviTix.WinUI.Presentation.Controls;

/// <summary>
/// Represents a toggle button that allows pinning.
/// </summary>
/// <seealso cref="Microsoft.UI.Xaml.Controls.UserControl" />
/// <seealso cref="Microsoft.UI.Xaml.Markup.IComponentConnector" />
public sealed partial class PinToggleButton : UserControl {

    /// <summary>
    /// Identifies the <see cref="IsPinned"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty IsPinnedProperty = DependencyProperty.Register(
        nameof(IsPinned),
        typeof(bool),
        typeof(PinToggleButton),
        new PropertyMetadata(false));

    /// <summary>
    /// Initializes a new instance of the <see cref="PinToggleButton"/> class.
    /// </summary>
    public PinToggleButton() {
        InitializeComponent();

        // The view model is assigned only after InitializeComponent, but x:Bind does its first
        // update when the control loads, so the bindings still find it.
        ViewModel = new PinToggleButtonVM();
        // IsPinned is marked for a two-way binding, and this call pairs it with the view model.
        BindHelper.BindProperties(this, ViewModel, true);
    }

    /// <summary>
    /// Gets or sets a value indicating whether the toggle button is pinned.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is pinned; otherwise, <c>false</c>.
    /// </value>
    [BindingProp(BindingMode.TwoWay)]
    public bool IsPinned {
        // The metadata default is false, so an unset property still unboxes to a bool.
        get => (bool)GetValue(IsPinnedProperty);
        // Bindings call SetValue directly and skip this setter, so logic added here would not
        // always run.
        set => SetValue(IsPinnedProperty, value);
    }

    /// <summary>
    /// Gets the view model.
    /// </summary>
    /// <value>
    /// The view model.
    /// </value>
    public PinToggleButtonVM ViewModel { get; }
}
