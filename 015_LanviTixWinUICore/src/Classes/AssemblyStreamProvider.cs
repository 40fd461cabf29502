/*
 * Opens a stream over a resource embedded in an assembly; the assembly and resource name are fixed
 * at construction, and each CreateStream call returns a new stream.
 */
using LanviTix.WinUI.Core.Interfaces.Services;
using System.IO;
using System.Reflection;

namespace LanviTix.WinUI.Core.Classes;

public class AssemblyStreamProvider : IStreamProvider
{
    private readonly Assembly? assembly;

    private readonly string? manifestResourceName;

    public AssemblyStreamProvider(Assembly? assembly, string? manifestResourceName)
    {
        this.assembly = assembly;
        this.manifestResourceName = manifestResourceName;
    }

    public Stream? CreateStream()
    {
        var stream = assembly!.GetManifestResourceStream(manifestResourceName!);

        return stream;
    }
}
