using System.IO;
using System.Linq;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace LanviTix.Extensibility.Hosting.Forms;

/// <summary>
/// A plugin's saved configuration on this host: one file per plugin, encrypted with DPAPI for the current Windows user.
/// </summary>
[SupportedOSPlatform("windows")]
public sealed class PluginConfigStore
{
  private readonly string _directory;

  public PluginConfigStore(string directory)
  {
    // The directory is created on first save, not here.
    _directory = directory;
  }

  /// <summary>The saved configuration, or null when there is none (or the file can't be read; a broken save shouldn't bar the plugin from starting, any more than a missing one does).</summary>
  public JsonNode? Load(string pluginId)
  {
    try
    {
      var path = PathFor(pluginId);
      if (!File.Exists(path))
        return null;

      var cipher = File.ReadAllBytes(path);
      // Decryption fails with CryptographicException for another user's file or a damaged file, so
      // the load returns null.
      var clear = ProtectedData.Unprotect(cipher, null, DataProtectionScope.CurrentUser);
      return JsonNode.Parse(Encoding.UTF8.GetString(clear));
    }
    catch (Exception exception) when (exception is IOException or UnauthorizedAccessException or CryptographicException or JsonException)
    {
      return null;
    }
  }

  /// <summary>Encrypts and writes <paramref name="configuration"/> for the current user.</summary>
  public void Save(string pluginId, JsonNode configuration)
  {
    // Save throws on failure, unlike Load, so callers learn the configuration wasn't stored.
    Directory.CreateDirectory(_directory);
    var clear = Encoding.UTF8.GetBytes(configuration.ToJsonString());
    var cipher = ProtectedData.Protect(clear, null, DataProtectionScope.CurrentUser);
    // Overwrites in place; a failure part-way can leave a file that Load then treats as absent.
    File.WriteAllBytes(PathFor(pluginId), cipher);
  }

  /// <summary>Removes the saved configuration, if any; a no-op otherwise.</summary>
  public void Delete(string pluginId)
  {
    var path = PathFor(pluginId);
    if (File.Exists(path))
      File.Delete(path);
  }

  /// <summary>
  /// The file path used for a plugin id: letters, digits, dot, dash, and underscore survive and everything else becomes an underscore, so paths are never built from raw ids.
  /// </summary>
  private string PathFor(string pluginId)
  {
    // Distinct ids can map to one file, e.g. "a/b" and "a:b" both become "a_b.cfg".
    var safe = pluginId.Select(c => char.IsLetterOrDigit(c) || c is '-' or '.' or '_' ? c : '_').ToArray();
    // Dots survive, so an id of ".." names the file "...cfg" inside the directory, not its parent.
    return Path.Combine(_directory, new string(safe) + ".cfg");
  }
}
