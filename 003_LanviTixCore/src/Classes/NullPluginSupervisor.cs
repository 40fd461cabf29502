using System.Threading;
using System.Threading.Tasks;
using LanviTix.Core.Interfaces.Services;

namespace LanviTix.Core.Classes
{
    /// <summary>
    /// The supervisor registered when the build provides no plugin subsystem: starting and
    /// stopping do nothing, and startup treats it as "no plugins".
    /// </summary>
    public sealed class NullPluginSupervisor : IPluginSupervisor
    {
        public Task StartAsync(CancellationToken cancellationToken = default) => Task.CompletedTask;

        public Task StopAsync() => Task.CompletedTask;
    }
}
