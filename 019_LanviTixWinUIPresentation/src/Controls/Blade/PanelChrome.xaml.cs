/*
 * Frames a side panel's content in ChromeBorder, whose corners and outline follow IsFloating. The
 * dependency property callbacks push each new value straight into the border, so no binding in
 * markup is needed for either.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.Blade;

/// <summary>The frame around a side panel: PanelContent inside; rounded and outlined while IsFloating (PanelLayoutVM.IsBladeFloating).</summary>
public sealed partial class PanelChrome : UserControl
{
    public static readonly DependencyProperty PanelContentProperty = DependencyProperty.Register(
        nameof(PanelContent), typeof(UIElement), typeof(PanelChrome),
        new PropertyMetadata(null, (d, e) => ((PanelChrome)d).ChromeBorder.Child = (UIElement)e.NewValue));

    public static readonly DependencyProperty IsFloatingProperty = DependencyProperty.Register(
        nameof(IsFloating), typeof(bool), typeof(PanelChrome),
        new PropertyMetadata(false, (d, e) => ((PanelChrome)d).ApplyLook((bool)e.NewValue)));

    public PanelChrome()
    {
        InitializeComponent();
        // The IsFloating callback fires only when the value changes, so the default false would
        // otherwise never be applied and the border would keep its markup look.
        ApplyLook(false);
    }

    public UIElement PanelContent
    {
        get => (UIElement)GetValue(PanelContentProperty);
        set => SetValue(PanelContentProperty, value);
    }

    public bool IsFloating
    {
        get => (bool)GetValue(IsFloatingProperty);
        set => SetValue(IsFloatingProperty, value);
    }

    private void ApplyLook(bool isFloating)
    {
        // Floating gives corners of radius 8 and an outline of thickness 1; docked gives square
        // corners and no outline.
        ChromeBorder.CornerRadius = isFloating ? new CornerRadius(8) : new CornerRadius(0);
        ChromeBorder.BorderThickness = isFloating ? new Thickness(1) : new Thickness(0);
    }
}
