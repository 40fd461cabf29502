/*
 * Holds the settings for a spotlight overlay shown over a target element, with the constructor
 * replacing omitted values by defaults; all properties are read-only after construction.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI.Core.StaticHelpers;

namespace LanviTix.WinUI.Core.Observerables;

public record SpotlightOverlayArgs
{
    public SpotlightOverlayArgs(FrameworkElement target,
        string text,
        Brush? backgroundBrush = null,
        bool isLIghtDismissEnabled = true,
        Thickness? padding = default,
        HorizontalAlignment horizontalAlignment = HorizontalAlignment.Center,
        Style? style = null,
        Brush? textBrush = null,
        TextAlignment textAlignment = TextAlignment.Justify)
    {
        Target = target;
        Text = text;
        // Without a caller brush, TokenBrushes supplies the TintFillBrush brush, and a fixed ARGB
        // colour is passed along with the key.
        BackgroundBrush = backgroundBrush ?? TokenBrushes.Get("TintFillBrush", ColorHelper.FromArgb(0xFF, 0x8A, 0x3E, 0xD1));
        IsLightDismissEnabled = isLIghtDismissEnabled;
        // Omitted padding becomes 10 on every side, whereas Style and TextBrush stay null when
        // omitted.
        Padding = padding ?? new Thickness(10, 10, 10, 10);
        Style = style;
        TextBrush = textBrush;
        TextAlignment = textAlignment;
        HorizontalAlignment = horizontalAlignment;
    }

    public FrameworkElement Target { get; }
    public string Text { get; }
    public Brush BackgroundBrush { get; }
    public bool IsLightDismissEnabled { get; }
    public Thickness Padding { get; }
    public Style? Style { get; }
    public Brush? TextBrush { get; }
    public HorizontalAlignment HorizontalAlignment { get; }
    public TextAlignment TextAlignment { get; }
}
