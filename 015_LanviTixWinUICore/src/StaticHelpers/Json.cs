using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.StaticHelpers;

/// <summary>
///     Provides helper methods for working with JSON data.
/// </summary>
public static class Json
{
    /// <summary>
    ///     Asynchronously converts a JSON string to an object of the specified type.
    /// </summary>
    /// <typeparam name="T">The target type to convert the JSON to.</typeparam>
    /// <param name="value">The JSON string to convert.</param>
    /// <returns>A <see cref="Task{T}" /> representing the asynchronous operation, resulting in the converted object.</returns>
    public static async Task<T> ToObjectAsync<T>(string value)
    {
        // Runs on the thread pool so a large payload does not block the calling thread. A JSON
        // null gives default(T).
        return await Task.Run(() => JsonConvert.DeserializeObject<T>(value));
    }

    /// <summary>
    ///     Asynchronously converts an object to a JSON string.
    /// </summary>
    /// <param name="value">The object to convert to a JSON string.</param>
    /// <returns>A <see cref="Task{String}" /> representing the asynchronous operation, resulting in the JSON string.</returns>
    public static async Task<string> StringifyAsync(object value)
    {
        // Runs on the thread pool so serialising a large object does not block the calling thread.
        return await Task.Run(() => JsonConvert.SerializeObject(value));
    }
}
