namespace LanviTix.Extensibility.Hosting;

using System;
using System.IO;

/// <summary>
/// Production-install defaults for plugin discovery. <see cref="DefaultPluginRoot"/> is
/// the conventional per-machine root a configured scan would point at.
/// </summary>
public static class PluginHostingDefaults
{
    /// <summary>
    /// The manifest file name a plugin directory must contain to be discovered.
    /// </summary>
    public const string ManifestFileName = "plugin.json";

    /// <summary>
    /// The conventional install root for radar plugins on a production machine:
    /// <c>%ProgramFiles%\Acme\LanviTix\Plugins</c>.
    /// </summary>
    public static string DefaultPluginRoot =>
        Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
            "Acme",
            "LanviTix",
            "Plugins");
}
