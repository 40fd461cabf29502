/*
 * A named command that runs asynchronously on a JSON string argument, with cancellation.
 */
using System.Threading;
using System.Threading.Tasks;

namespace LanviTix.Core.Interfaces.Services
{
    public interface IAppCommand
    {
        string Name { get; }
        Task ExecuteAsync(string argumentJson, CancellationToken cancellationToken);
    }
}
