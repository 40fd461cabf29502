/*
 * Contract for registering commands, checking whether a name is known, and running one by name.
 */
using System.Threading;
using System.Threading.Tasks;

namespace LanviTix.Core.Interfaces.Services
{
    public interface IAppCommandRegistry
    {
        void Register(IAppCommand command);
        bool IsRegistered(string name);
        Task<bool> TryExecuteAsync(string name, string argumentJson, CancellationToken cancellationToken);
    }
}
