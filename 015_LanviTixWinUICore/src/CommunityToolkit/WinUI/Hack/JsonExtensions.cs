using LanviTix.WinUI.Core.StaticHelpers;

namespace CommunityToolkit.WinUI.Hack;

/// <summary>
/// Extension forms of <see cref="Json"/>.
/// </summary>
public static class JsonExtensions
{
    public static Task<T> ToObjectAsync<T>(this string value) => Json.ToObjectAsync<T>(value);

    public static Task<string> SerializeToJsonAsync<T>(this T value) => Json.StringifyAsync(value!);
}
