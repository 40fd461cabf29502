/*
 * Exposes one parameterless method that returns a Stream to the caller.
 */
namespace LanviTix.WinUI.Core.Interfaces.Services
{
    public interface IStreamProvider
    {
        Stream CreateStream();
    }
}
