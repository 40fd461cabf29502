/*
 * Wraps an ILogger, filtering generic log calls by its own LogLevel and swallowing their failures.
 * When logging an exception fails, it appends the error text straight to a fixed file. Appends
 * from every instance share one static mutex, so concurrent writes within the process run one at a
 * time.
 */
using Acme.Core;
using LanviTix.WinUI.Core.Interfaces;
using Microsoft.Extensions.Logging;

namespace LanviTix.WinUI.Common.Classes;

public class LanviTixLogger : ILanviTixLogger, ILogger
{
    private static readonly Mutex mutex = new();
    private ILogger logger;
    private readonly string hardcodeFullFileName;

    public LanviTixLogger(ILogger logger, string hardcodeFullFileName, LogLevel logLevel = LogLevel.Warning)
    {
        ExceptionEmitterHelper.CheckForNullArguments(logger, hardcodeFullFileName);

        this.logger = logger;
        this.hardcodeFullFileName = hardcodeFullFileName;
        this.LogLevel = logLevel;
    }

    public void SetLoggerFrom(LanviTixLogger lanviTixLogger)
    {
        // Only the inner logger is copied; this instance keeps its own LogLevel and file name.
        this.logger = lanviTixLogger.logger;
    }

    public IDisposable? BeginScope<TState>(TState state) where TState : notnull => logger.BeginScope(state);

    public bool IsEnabled(LogLevel logLevel)
    {
        // Only the inner logger is asked, so this can return true for a level that Log then drops.
        return this.logger.IsEnabled(logLevel);
    }

    public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
    {
        try
        {
            // With the default Warning level, Trace, Debug and Information entries are dropped
            // here.
            if (logLevel >= this.LogLevel)
            {
                logger.Log(logLevel, eventId, state, exception, formatter);
            }
        }
        catch
        {
            // ReSharper disable once RedundantJumpStatement
            return;
        }
    }

    public LogLevel LogLevel { get; set; } = LogLevel.Warning;

    public void LogError(string message)
    {
        logger.LogError(message);
    }

    public void Log(Exception ex)
    {
        try
        {
            // This goes through the LogError extension and so through this.Log, where the level
            // filter applies and failures are caught.
            this.LogError("Exception occured {@Exception}", ex);
        }
        catch (AggregateException ex2) when (ex2?.InnerException is TaskCanceledException)
        {
            return;
        }
        catch (Exception ex3)
        {
            // The append is not awaited, so Log returns before it finishes; the append's own
            // errors only reach Trace.
            HardcodeWriteAsync(ex3.Message);
        }
    }

    public async Task HardcodeWriteAsync(string message)
    {
        try
        {
            var task = Task.Factory.StartNew(() =>
            {
                // WaitOne and ReleaseMutex run on the same pool thread inside the task, as a Mutex
                // requires.
                mutex.WaitOne();

                try
                {
                    File.AppendAllText(hardcodeFullFileName, message + Environment.NewLine);
                }
                finally
                {
                    mutex.ReleaseMutex();
                }
            }, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);
            await task;
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }

    public void LogEvent(string eventName, IDictionary<string, string> properties = null!)
    {
        // eventName becomes part of the message template, while properties fill the @Properties
        // placeholder.
        logger.LogInformation($"Event {eventName} happened with properties of: {{@Properties}}", properties);
    }

    public void Log(string message, LogLevel logLevel = LogLevel.Trace)
    {
        // Like LogError(string), this goes straight to the inner logger and skips the LogLevel
        // filter.
        logger.Log(logLevel, message);
    }
}
