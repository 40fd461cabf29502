/*
 * Lets a task run without being awaited while still observing its failure. The exception is logged
 * with the caller-supplied source name and stack trace, and is rethrown only when raiseError is
 * set.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using static Acme.Core.LoggingExtensions; // For _logger access

namespace LanviTix.WinUI;

public static class TaskExtensions
{
    public static void FireAndForget(this Task task, string sourceName = "", string stackTrace = "", params Type[] acceptableExceptions) {
        task.FireAndForget(false, sourceName, stackTrace, acceptableExceptions);
    }

    public static async void FireAndForget(this Task task, bool raiseError, string sourceName, string stackTrace, params Type[] acceptableExceptions) {
        try {
            await task;
        }
        catch (Exception ex) {
            // Matching uses the exact runtime type, so a subclass of an acceptable exception is
            // still logged.
            if (acceptableExceptions == null || !acceptableExceptions.Contains(ex.GetType())) {
                _logger?.LogError(ex, "FireAndForget task from '{SourceName}' failed (review this usage, it is a RED FLAG). Original stack trace: {OriginalStackTrace}", sourceName, stackTrace);

                if (raiseError) {
                    throw;
                }
            }
        }
    }
}
