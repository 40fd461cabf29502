/*
 * Contract with an asynchronous start taking an optional cancellation token and an asynchronous
 * stop.
 */
using System.Threading;
using System.Threading.Tasks;

namespace LanviTix.Core.Interfaces.Services
{
    public interface IPluginSupervisor
    {
        Task StartAsync(CancellationToken cancellationToken = default);
        Task StopAsync();
    }
}
