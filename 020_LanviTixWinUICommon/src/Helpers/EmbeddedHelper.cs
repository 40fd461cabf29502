/*
 * Loads JSON embedded as a manifest resource in an assembly and deserializes it to the requested
 * type.
 */
using System.IO;
using System.Reflection;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Common.Helpers;

public static class EmbeddedHelper
{
    public static T? GetSecret<T>(string embeddedFileName, Assembly assembly)
    {
        // The assembly's simple name is the prefix, e.g. assembly MyLib and config.json give
        // MyLib.config.json.
        var name = assembly.GetName().Name + "." + embeddedFileName;
        return GetSecretByFullName<T>(name, assembly);
    }

    public static T? GetSecret<T>(string embeddedFileName)
    {
        return GetSecret<T>(embeddedFileName, Assembly.GetCallingAssembly());
    }

    public static T? GetSecretByFullName<T>(string embeddedFileFullName, Assembly assembly)
    {
        // A name that matches no resource gives a null stream, which the StreamReader constructor
        // rejects with an exception.
        using var reader = new StreamReader(assembly.GetManifestResourceStream(embeddedFileFullName));
        return JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
    }
}
