using PolyType;
using StreamJsonRpc;

namespace LanviTix.Extensibility.Hosting.Transport;

/// <summary>
/// What the application calls on a plugin host process over the pipe; served by the host's
/// <c>PluginHostSession</c>. Payloads cross as JSON text.
/// </summary>
[JsonRpcContract, GenerateShape(IncludeMethods = MethodShapeFlags.PublicInstance)]
public partial interface IPluginHostRpc
{
    Task<PluginDescriptorDto> InitializeAsync(CancellationToken cancellationToken);

    Task StopAsync();

    Task<bool> ApplyConfigurationAsync(string configurationJson, CancellationToken cancellationToken);

    /// <summary>The host's process id.</summary>
    Task<int> PingAsync();

    /// <summary>A notification: only the changed names, as one JSON object.</summary>
    void SettingsChanged(string changesJson);
}

/// <summary>
/// What a plugin host process calls back on the application over the same connection.
/// </summary>
[JsonRpcContract, GenerateShape(IncludeMethods = MethodShapeFlags.PublicInstance)]
public partial interface IPluginHostCallback
{
    void PublishPayload(string channel, string payloadJson);

    void Log(string level, string message);

    void Heartbeat();

    /// <summary>The form values as JSON, or null when the user cancelled.</summary>
    Task<string?> RequestUserInputAsync(string schemaJson, CancellationToken cancellationToken);

    Task<string> RequestSettingsSnapshotAsync(CancellationToken cancellationToken);

    Task<bool> RequestSettingWriteAsync(string name, string valueJson, CancellationToken cancellationToken);
}

/// <summary>The plugin's descriptor as it crosses the pipe.</summary>
public sealed class PluginDescriptorDto
{
    public string Id { get; set; } = string.Empty;

    public string DisplayName { get; set; } = string.Empty;

    public int ContractApiVersion { get; set; }
}
