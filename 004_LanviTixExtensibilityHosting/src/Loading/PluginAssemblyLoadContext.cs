using System.Reflection;
using System.Runtime.Loader;

namespace LanviTix.Extensibility.Hosting.Loading;

/// <summary>
/// Plugin-private load context. Loads the plugin's dependencies from the plugin directory with their own versions and <b>refuses to load its own copy of <c>LanviTix.Extensibility</c></b>, so the contract resolves from <c>Default</c>. Sharing the application's contract assembly is what keeps plugins version-independent of the application.
/// </summary>
public sealed class PluginAssemblyLoadContext : AssemblyLoadContext
{
  /// <summary> The contract assembly's simple name — the identity this context refuses to load. </summary>
  public const string ContractAssemblyName = "LanviTix.Extensibility";

  private readonly AssemblyDependencyResolver _resolver;

  public PluginAssemblyLoadContext(string entryAssemblyPath, string pluginId)
      : base($"plugin:{pluginId}", isCollectible: false)
  {
    _resolver = new AssemblyDependencyResolver(entryAssemblyPath);
  }

  /// <summary>
  /// Called only for assemblies Default hasn't already resolved to this context; resolution goes
  /// through the plugin's deps.json.
  /// </summary>
  protected override Assembly? Load(AssemblyName assemblyName)
  {
    // Returning null (rather than throwing) falls back to Default, which already has the host's contract. The plugin still compiled against its own contract; only the type identity is taken from the host.
    if (string.Equals(assemblyName.Name, ContractAssemblyName, StringComparison.OrdinalIgnoreCase))
      return null;

    var path = _resolver.ResolveAssemblyToPath(assemblyName);
    // An unresolved dependency returns null and falls back to Default.
    return path != null ? LoadFromAssemblyPath(path) : null;
  }

  protected override nint LoadUnmanagedDll(string unmanagedDllName)
  {
    var path = _resolver.ResolveUnmanagedDllToPath(unmanagedDllName);
    // Zero lets the runtime fall back to its default native search.
    return path != null ? LoadUnmanagedDllFromPath(path) : nint.Zero;
  }
}
