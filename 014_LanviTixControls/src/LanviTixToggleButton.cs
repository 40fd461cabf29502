/*
 * A toggle button that paints its template's "BackgroundBorder" with one brush when checked and
 * another otherwise. The constructor routes check-state changes, loading, theme changes and both
 * brush properties to UpdateBackground. OnApplyTemplate caches the border and repaints it. Until a
 * template supplies that border, every update returns without effect.
 */
#region

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI.Core.StaticHelpers;
using Windows.UI;

#endregion

namespace LanviTix.Controls;

[WinRT.GeneratedBindableCustomProperty]
public class LanviTixToggleButton : ToggleButton
{
    /// <summary>
    /// The default comes from TokenBrushes.Get for "AccentBrush" with a fallback color, and it is
    /// built once when this field initializes.
    /// </summary>
    public static readonly DependencyProperty CheckedBackgroundProperty = DependencyProperty.Register("CheckedBackground",
        typeof(Brush), typeof(LanviTixToggleButton),
        new PropertyMetadata(TokenBrushes.Get("AccentBrush", Color.FromArgb(255, 138, 62, 209)), OnAnyBackgroundChanged));

    /// <summary>
    /// A null default means that, without a set brush, the border keeps the background its template
    /// gives it.
    /// </summary>
    public static readonly DependencyProperty UncheckedBackgroundProperty =
        DependencyProperty.Register("UncheckedBackground", typeof(Brush), typeof(LanviTixToggleButton),
            new PropertyMetadata(null, OnAnyBackgroundChanged));

    private Border? _backgroundBorder;

    public LanviTixToggleButton()
    {
        DefaultStyleKey = typeof(LanviTixToggleButton);

        Checked += (_, _) => UpdateBackground();
        Unchecked += (_, _) => UpdateBackground();
        // In the indeterminate state IsChecked is null, so the unchecked brush applies.
        Indeterminate += (_, _) => UpdateBackground();
        Loaded += (_, _) => UpdateBackground();

        RegisterPropertyChangedCallback(CheckedBackgroundProperty, (_, _) => UpdateBackground());
        RegisterPropertyChangedCallback(UncheckedBackgroundProperty, (_, _) => UpdateBackground());
        ActualThemeChanged += (_, _) => UpdateBackground();
    }

    public Brush? CheckedBackground
    {
        get => (Brush?)GetValue(CheckedBackgroundProperty);
        set => SetValue(CheckedBackgroundProperty, value);
    }

    public Brush? UncheckedBackground
    {
        get => (Brush?)GetValue(UncheckedBackgroundProperty);
        set => SetValue(UncheckedBackgroundProperty, value);
    }

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        // If the template has no Border of that name, this stays null.
        _backgroundBorder = GetTemplateChild("BackgroundBorder") as Border;
        UpdateBackground();
    }

    private static void OnAnyBackgroundChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var source = (LanviTixToggleButton)d;
        source.UpdateBackground();
    }

    private void UpdateBackground()
    {
        if (_backgroundBorder is null)
            return;

        // When the button is checked but CheckedBackground is null, the unchecked brush is used.
        // With neither brush, ClearValue restores the template's own background.
        if (IsChecked == true && CheckedBackground is { } checkedBrush)
            _backgroundBorder.Background = checkedBrush;
        else if (UncheckedBackground is { } uncheckedBrush)
            _backgroundBorder.Background = uncheckedBrush;
        else
            _backgroundBorder.ClearValue(Border.BackgroundProperty);
    }
}
