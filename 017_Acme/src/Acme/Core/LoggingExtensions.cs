/*
 * Adds logging shortcuts in two styles. ILogger extensions write to the logger they are called on.
 * The Exception, string and level-number overloads write to one shared static logger, which stays
 * null until SetILogger is called, and until then they do nothing. Level choice goes through
 * switch statements that map each LogLevel to the matching ILogger call.
 */
using Microsoft.Extensions.Logging;

namespace Acme.Core;

public static class LoggingExtensions
{
	public static ILogger? _logger = null;
	public static void SetILogger(ILogger logger)
	{
		_logger = logger;
	}
    public static void LogException(this ILogger logger, Exception ex)
    {
        logger.LogError(ex, ex.Message);
    }
    public static void Log(this ILogger logger, string message)
    {
        logger.LogInformation(message);
    }
    public static void Log(this ILogger logger, Exception ex)
    {
        LogException(logger, ex);
    }

	public static void LogException(this Exception ex)
	{
		_logger?.LogError(ex, ex.Message);
	}
	public static void Log(this Exception ex)
	{
		_logger?.LogError(ex, ex.Message);
	}
	public static void Log(this string message)
	{
		_logger?.LogInformation(message);
	}

	public static void Log(string message, int logLevel)
	{
		// Enum.GetName returns null for an undefined number, so TryParse fails and the level falls
		// back to Debug. For example, 3 maps to Warning and 99 to Debug.
		var parsed = Enum.TryParse<LogLevel>(Enum.GetName(typeof(LogLevel), logLevel), out var level);
		var level2 = parsed ? level : LogLevel.Debug;
		Log(message, level2);
	}

	public static void Log(string message, LogLevel logLevel)
	{
		switch (logLevel)
		{
			case LogLevel.Trace:
				_logger?.LogTrace(message);
				break;

			case LogLevel.Debug:
				_logger?.LogDebug(message);
				break;

			case LogLevel.Information:
				_logger?.LogInformation(message);
				break;

			case LogLevel.Warning:
				_logger?.LogWarning(message);
				break;

			case LogLevel.Error:
				_logger?.LogError(message);
				break;

			case LogLevel.Critical:
				_logger?.LogCritical(message);
				break;
			case LogLevel.None:
			default:
				// This resolves to Log(ILogger, string) above, so None and unknown levels log at
				// Information.
				_logger?.Log(message);
				break;
		}
	}

    public static void Log(this ILogger logger, string msg, LogLevel logLevel = LogLevel.Trace, params object[]? args)
    {
        switch (logLevel)
        {
            case LogLevel.Trace:
                logger.LogTrace(msg, args);
                break;

            case LogLevel.Debug:
                logger.LogDebug(msg, args);
                break;

            case LogLevel.Information:
                logger.LogInformation(msg, args);
                break;

            case LogLevel.Warning:
                logger.LogWarning(msg, args);
                break;

            case LogLevel.Error:
                logger.LogError(msg, args);
                break;

            case LogLevel.Critical:
                logger.LogCritical(msg, args);
                break;
						
            case LogLevel.None:
            default:
                // Unlike the static overload, this one logs None and unknown levels at Trace, and
                // args fill the message template's placeholders.
                logger.LogTrace(msg, args);
				break;
        }
    }
}
