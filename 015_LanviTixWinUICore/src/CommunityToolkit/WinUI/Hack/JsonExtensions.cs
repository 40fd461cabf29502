using StaticJson = LanviTix.WinUI.Core.StaticHelpers.Json;

namespace CommunityToolkit.WinUI.Hack;

/// <summary>
/// Extension forms of <see cref="StaticJson"/>.
/// </summary>
public static class JsonExtensions
{
    public static Task<T> ToObjectAsync<T>(this string value) => StaticJson.ToObjectAsync<T>(value);

    /// <summary>
    /// value! only quiets the nullable warning; a null value is still passed on.
    /// </summary>
    public static Task<string> SerializeToJsonAsync<T>(this T value) => StaticJson.StringifyAsync(value!);
}
