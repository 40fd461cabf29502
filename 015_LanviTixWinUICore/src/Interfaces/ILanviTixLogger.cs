/*
 * Logger contract that extends ILogger with exception, message and named-event logging, plus a
 * direct async write.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace LanviTix.WinUI.Core.Interfaces;

public interface ILanviTixLogger : ILogger {
    Task HardcodeWriteAsync(string message);
    void Log(Exception ex);
    /// <summary>
    /// When no level is passed, the message is logged at Trace level.
    /// </summary>
    void Log(string message, LogLevel logLevel = LogLevel.Trace);
    void LogEvent(string eventName, IDictionary<string, string> properties = null);
    LogLevel LogLevel { get; }
}
