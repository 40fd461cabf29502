/*
 * Logging calls a plugin reaches through IPluginHostContext.Logger, one per severity, each taking
 * a message template and its arguments.
 */
namespace LanviTix.Extensibility;

public interface IPluginLogger
{
    void Debug(string messageTemplate, params object[] args);
    void Information(string messageTemplate, params object[] args);
    void Warning(string messageTemplate, params object[] args);
    void Error(string messageTemplate, params object[] args);
    void Error(Exception exception, string messageTemplate, params object[] args);
}
