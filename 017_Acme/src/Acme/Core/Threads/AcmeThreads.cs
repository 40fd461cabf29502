namespace Acme.Core.Threads;

/// <summary>
/// This class is an standarization for base thread functionalities APIs
/// that dotnet made so moderately cumbersome to work with.
/// </summary>
public static class AcmeThreads
{
    /// <summary>
    /// Returns true when all the tasks finish within the timeout, even if some of them faulted, and
    /// false when the timeout wins. The tasks go on running after a timeout, and a later fault from
    /// them is never observed. A zero timeout can return false even when the tasks are already
    /// done.
    /// </summary>
    public static async Task<bool> WaitForTasks(IEnumerable<Task> tasks, TimeSpan timeout)
    {
        var source = new CancellationTokenSource();
        var timeoutTask = Task.Delay(timeout);
        var firstTask = await Task.WhenAny(Task.WhenAll(tasks), timeoutTask);
        return firstTask != timeoutTask;
    }
}
