/*
 * Maps a BannerStyleType to a theme brush for a banner's background or for its foreground, for use
 * in XAML bindings. Convert reads the target element from the parameter and delegates to the
 * static BannerBrushForStyleTarget, which other code can also call directly. That method looks the
 * brush up in TokenBrushes by resource key.
 */
using System;
using Acme.Core.Messaging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI.Core.StaticHelpers;

namespace LanviTix.WinUI.Core.Converters;

public class BannerStyleToColorConverter : IValueConverter
{
    public enum TargetElementType
    {
        None,
        Background,
        ContentText,
        TitleText,
        Text
    }

    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // Anything other than a BannerStyleType returns UnsetValue, so the binding uses its
        // fallback or default value.
        if (!(value is BannerStyleType bannerStyle))
            return DependencyProperty.UnsetValue;

        var target = TargetElementType.Background;

        // The parameter is matched case-insensitively against TargetElementType names, so
        // "titletext" works. A missing or unknown name keeps Background.
        if (parameter != null && parameter is string paramStr)
            if (Enum.TryParse(paramStr, true, out TargetElementType parsedTarget))
                target = parsedTarget;

        return BannerBrushForStyleTarget(bannerStyle, target);
    }

    public static Brush BannerBrushForStyleTarget(BannerStyleType style, TargetElementType target)
    {
        // Only Background is distinguished. None, ContentText, TitleText and Text all get the
        // style's foreground key, and a style not listed gets black background and white
        // foreground.
        bool targetIsBackground = target == TargetElementType.Background;

        var id = style switch
        {
            BannerStyleType.Plain => targetIsBackground ? "White_Color_Brush" : "Black_Color_Brush",
            BannerStyleType.Info => targetIsBackground ? "StatusInformationalFillBrush" : "StatusInformationalOnFillBrush",
            BannerStyleType.Danger => targetIsBackground ? "StatusDangerFillBrush" : "StatusDangerOnFillBrush",
            BannerStyleType.Warning => targetIsBackground ? "StatusWarningFillBrush" : "StatusWarningOnFillBrush",
            BannerStyleType.Success => targetIsBackground ? "StatusSuccessFillBrush" : "White_Color_Brush",
            _ => targetIsBackground ? "Black_Color_Brush" : "White_Color_Brush"
        };

        // If TokenBrushes.Find returns null, the element gets a transparent brush rather than
        // null. Example: Danger with TitleText looks up "StatusDangerOnFillBrush".
        return TokenBrushes.Find(id) ?? new SolidColorBrush(Microsoft.UI.Colors.Transparent);
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}
