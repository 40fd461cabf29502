namespace LanviTix.Extensibility;

/// <summary>The host's view of a plugin.</summary>
public sealed class PluginDescriptor
{
    /// <summary>
    /// ContractApiVersion pairs with the manifest field of the same name and with
    /// IPluginHostContext.HostApiVersion.
    /// </summary>
    public required string Id { get; init; }

    public required string DisplayName { get; init; }

    public required int ContractApiVersion { get; init; }
}
