/*
 * Declares creating timers and running an async function at a chosen DispatcherQueue priority.
 */
using Microsoft.UI.Dispatching;

namespace LanviTix.WinUI.Core.Interfaces.Presentation;

public interface IExecuter
{
    ITimer CreateTimer();
    Task ExecuteFuncAsync(Func<Task> func, DispatcherQueuePriority queuePriority);
}
