/*
 * Hashes a nickname with a fixed character hash, uses it to pick one of a fixed set of colour
 * pairs, and builds a top-left to bottom-right gradient brush from that pair. The same name always
 * yields the same colours across runs.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace LanviTix.Chat.WinUI.ViewModels.Controls;

/// <summary>
/// Chat 头像调色板，按用户昵称稳定映射到一组双色渐变。
/// </summary>
internal static class ChatAvatarPalette
{
    // 按照哈希取模给到一对 ARGB 颜色：起始色 (top) + 结束色 (bottom)。
    private static readonly (uint Top, uint Bottom)[] Colors = new (uint Top, uint Bottom)[]
    {
        (0xFFFA5A90, 0xFFB71569),
        (0xFFFB5F71, 0xFFB91A4B),
        (0xFFFB624C, 0xFFBB1C27),
        (0xFFE7743F, 0xFFAB380E),
        (0xFFD28144, 0xFF99480D),
        (0xFFBF8A48, 0xFF8A520D),
        (0xFFAC924B, 0xFF7A5A0D),
        (0xFF98984F, 0xFF69610D),
        (0xFF7F9F52, 0xFF54660D),
        (0xFF5DA555, 0xFF356C0D),
        (0xFF43A76D, 0xFF0F6E2F),
        (0xFF4BA489, 0xFF106D4F),
        (0xFF50A19E, 0xFF106B64),
        (0xFF549FB0, 0xFF106A75),
        (0xFF579DBF, 0xFF106884),
        (0xFF599ACE, 0xFF0F6692),
        (0xFF5C95EA, 0xFF0E61AC),
        (0xFF778DFA, 0xFF3958BD),
        (0xFF9484FA, 0xFF5750C0),
        (0xFFAC7AFA, 0xFF6E46C2),
        (0xFFC66DFA, 0xFF8435C5),
        (0xFFE15AF0, 0xFF9D17BF),
        (0xFFEE59D0, 0xFFA915A2),
        (0xFFF659B0, 0xFFB11585),
    };

    /// <summary>根据昵称计算出稳定的双色渐变 Brush（45° 对角线）。</summary>
    public static LinearGradientBrush CreateBrush(string? name)
    {
        // FNV-1a 风格的稳定哈希，避免依赖 GetHashCode（.NET 跨版本值可能变化）
        uint hash = 2166136261;
        // Null and empty names skip the loop, so both get the pair chosen by the initial hash
        // alone.
        var safe = name ?? string.Empty;
        for (var i = 0; i < safe.Length; i++)
        {
            // Mixes in each UTF-16 character in order, so reordered names usually hash
            // differently.
            hash ^= safe[i];
            hash *= 16777619;
        }

        // Both operands are unsigned, so the index always lies in range.
        var pair = Colors[hash % (uint)Colors.Length];
        var brush = new LinearGradientBrush
        {
            StartPoint = new Windows.Foundation.Point(0, 0),
            EndPoint = new Windows.Foundation.Point(1, 1),
        };
        brush.GradientStops.Add(new GradientStop { Color = FromArgb(pair.Top), Offset = 0.0 });
        brush.GradientStops.Add(new GradientStop { Color = FromArgb(pair.Bottom), Offset = 1.0 });
        // Each call returns a new brush, so callers never share one instance.
        return brush;
    }

    /// <summary>
    /// Shifts then truncates to bytes, e.g. 0xFFFA5A90 gives A=FF, R=FA, G=5A, B=90.
    /// </summary>
    private static Windows.UI.Color FromArgb(uint argb) =>
        ColorHelper.FromArgb(
            (byte)(argb >> 24),
            (byte)(argb >> 16),
            (byte)(argb >> 8),
            (byte)argb);
}
