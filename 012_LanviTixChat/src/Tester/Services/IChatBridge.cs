using System.Text.Json;

namespace LanviTix.Chat.Tester.Services;

/// <summary>
/// Contract for the bridge to the embedded web chat client; disposing it ends the link, so callers
/// should not call or subscribe afterwards.
/// </summary>
public interface IChatBridge : IDisposable
{
    bool HasAutocallbackCredentialProvider { get; }

    /// <summary>
    /// Raised when the JS side calls emitEvent(eventName, data).
    /// Subscribe to this to react to backend events.
    /// </summary>
    event Action<string, JsonElement> EventReceived;

    /// <summary>
    /// Send any method + args to the JS side and await a response.
    /// </summary>
    Task<JsonElement> CallAsync(string method, params object?[] args);
}
