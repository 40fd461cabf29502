/*
 * Keeps commands in a thread-safe map keyed by exact, case-sensitive name, and runs a command when
 * asked by that name.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using LanviTix.Core.Interfaces.Services;

namespace LanviTix.Core.Classes
{
    public sealed class AppCommandRegistry : IAppCommandRegistry
    {
        private readonly ConcurrentDictionary<string, IAppCommand> _commands =
            new(StringComparer.Ordinal);

        public void Register(IAppCommand command)
        {
            // A second command registered under the same name replaces the first instead of
            // throwing.
            _commands[command.Name] = command;
        }

        public bool IsRegistered(string name) =>
            _commands.ContainsKey(name);

        public async Task<bool> TryExecuteAsync(
            string name, string argumentJson, CancellationToken cancellationToken)
        {
            // An unknown name returns false without running anything; true comes only after the
            // command finishes, and its exceptions pass to the caller.
            if (!_commands.TryGetValue(name, out var cmd))
                return false;
            await cmd.ExecuteAsync(argumentJson, cancellationToken);
            return true;
        }
    }
}
