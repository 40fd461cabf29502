using System.Reflection;
using LanviTix.Extensibility;

namespace LanviTix.Extensibility.Hosting.Loading;

/// <summary> Loads a plugin's entry assembly into its own <see cref="PluginAssemblyLoadContext"/> and instantiates its <see cref="IPlugin"/>. </summary>
public static class PluginLoader
{
  public static IPlugin LoadPlugin(string pluginDirectory, PluginManifest manifest)
  {
    // The full path is needed because the resolver and LoadFromAssemblyPath both require absolute
    // paths.
    var assemblyPath = Path.GetFullPath(Path.Combine(pluginDirectory, manifest.EntryAssembly));
    var context = new PluginAssemblyLoadContext(assemblyPath, manifest.Id);
    var assembly = context.LoadFromAssemblyPath(assemblyPath);

    // Looked up with throwOnError off, so a missing type surfaces as a PluginLoadException.
    var type = assembly.GetType(manifest.EntryType, throwOnError: false)
        ?? throw new PluginLoadException($"entryType \"{manifest.EntryType}\" was not found in \"{manifest.EntryAssembly}\"");

    object instance;

    try
    {
      // Requires a public parameterless constructor; a missing one throws here and is wrapped
      // below.
      instance = Activator.CreateInstance(type)
          ?? throw new PluginLoadException($"entryType \"{manifest.EntryType}\" could not be instantiated");
    }
    catch (Exception exception) when (exception is not PluginLoadException)
    {
      throw new PluginLoadException($"entryType \"{manifest.EntryType}\" threw during construction: {exception.Message}", exception);
    }

    if (instance is not IPlugin plugin)
    {
      // Usually the plugin carries its own copy of the contract, so the class compiled against an IPlugin that isn't this one. Say that, rather than a bare "doesn't implement".
      var ownCopy = type.GetInterfaces().Any(i => i.FullName == typeof(IPlugin).FullName);
      throw new PluginLoadException(ownCopy
          ? $"\"{manifest.EntryType}\" implements {typeof(IPlugin).FullName} from the plugin's own copy of {PluginAssemblyLoadContext.ContractAssemblyName} — the contract must resolve from the application (build the plugin with ExcludeAssets=\"runtime\" on its contract reference and ship no {PluginAssemblyLoadContext.ContractAssemblyName}.dll)"
          : $"\"{manifest.EntryType}\" does not implement {typeof(IPlugin).FullName}");
    }

    return plugin;
  }
}
