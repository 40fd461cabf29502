/*
 * Periodically logs a snapshot of the current process's memory and CPU figures, and reports peak
 * memory when it is stopped or disposed. Start logs a header and arms a timer that takes the first
 * snapshot at once and then one every interval. Each snapshot copies the process's peak paged,
 * virtual and working-set sizes into fields. Stop and the exit report read those fields, and the
 * message helper checks the working-set peak to choose a log level.
 */
using System.Diagnostics;
using System.Reactive.Disposables;
using System.Text;
using Microsoft.Extensions.Logging;

namespace Acme.Core.Logging;

public class MemoryUsageRecorder
{
    private readonly Timer _timer;
    private readonly Process _currentProcess;

    private readonly TimeSpan _interval;
    private long _peakPagedMem;
    private long _peakWorkingSet;
    private long _peakVirtualMem;

    private readonly ILogger _logger;

    public MemoryUsageRecorder(ILogger logger, TimeSpan interval, CompositeDisposable? disposables = null,
        LogLevel logLevel = LogLevel.Information)
    {
        ArgumentNullException.ThrowIfNull(logger, "logger");

        _logger = logger;
        LogLevel = logLevel;
        _interval = interval;
        _currentProcess = Process.GetCurrentProcess();
        // The single-argument Timer constructor leaves the timer idle until Start calls Change.
        // Its callback binds to the object-parameter overload, which is the one that takes the
        // snapshot.
        _timer = new Timer(LogMemoryUsage);
        if (disposables != null)
        {
            // When a CompositeDisposable is supplied, disposing it halts the timer, logs the exit
            // peaks and then disposes the timer. Without one, nothing in this class disposes the
            // timer.
            disposables.Add(Disposable.Create(() =>
            {
                TheFinalCountdown();
                _timer.Dispose();
            }));
        }
    }

    public LogLevel LogLevel { get; set; }

    public void LogMemoryUsage()
    {
        LogMemoryUsage((string?)null);
    }

    private void LogMemoryUsage(object? state)
    {
        // Skips the snapshot once the process has exited. Refresh is needed because Process caches
        // its figures after the first read.
        if (!_currentProcess.HasExited)
        {
            _currentProcess.Refresh();

            var strBld = new StringBuilder()
                .AppendLine($"Memory Usage at {DateTime.Now}")
                .AppendLine($"-------------------------------------")
                .AppendLine($"  Physical memory usage     : {ReadableFormat(_currentProcess.WorkingSet64)}")
                .AppendLine($"  Base priority             : {ReadableFormat(_currentProcess.BasePriority)}")
                .AppendLine($"  Priority class            : {_currentProcess.PriorityClass}")
                .AppendLine($"  User processor time       : {_currentProcess.UserProcessorTime}")
                .AppendLine($"  Privileged processor time : {_currentProcess.PrivilegedProcessorTime}")
                .AppendLine($"  Total processor time      : {_currentProcess.TotalProcessorTime}")
                .AppendLine($"  Paged system memory size  : {ReadableFormat(_currentProcess.PagedSystemMemorySize64)}")
                .AppendLine($"  Paged memory size         : {ReadableFormat(_currentProcess.PagedMemorySize64)}");

            LogMemoryUsage(strBld.ToString());
            // The peaks are stored after the message is logged, so the level check sees the
            // previous tick's peak working set; all three fields stay 0 until the first snapshot.
            _peakPagedMem = _currentProcess.PeakPagedMemorySize64;
            _peakVirtualMem = _currentProcess.PeakVirtualMemorySize64;
            _peakWorkingSet = _currentProcess.PeakWorkingSet64;
        }
    }

    public void Start()
    {
        LogMemoryUsage($"Memory Usage Tracking On {DateTime.Now}");
        LogMemoryUsage("-------------------------------------");
        // A zero due time takes the first snapshot immediately, and the snapshot then repeats
        // every _interval.
        _timer.Change(TimeSpan.Zero, _interval);
    }

    public void Stop()
    {
        _logger.LogWarning("");
        var strBld = new StringBuilder();
        strBld.AppendLine($"Memory Usage Tracking Off {DateTime.Now}");
        strBld.AppendLine($"-------------------------------------");
        // A zero due time with an infinite period runs the callback once more right away, then
        // stops repeating.
        _timer.Change(TimeSpan.Zero, Timeout.InfiniteTimeSpan);
        strBld.AppendLine($"Peak Memory Usage to date as of {DateTime.Now}");
        strBld.AppendLine($"-------------------------------------");
        strBld.AppendLine($"  Peak physical memory usage : {ReadableFormat(_peakWorkingSet)}")
            .AppendLine($"  Peak paged memory usage    : {ReadableFormat(_peakPagedMem)}")
            .AppendLine($"  Peak virtual memory usage  : {ReadableFormat(_peakVirtualMem)}")
            .AppendLine($"-------------------------------------")
            .AppendLine("");

        _logger.LogWarning(strBld.ToString());
    }

    private void TheFinalCountdown()
    {
        // Stops the repeating snapshots before the exit report, though one last immediate callback
        // is still queued.
        _timer.Change(TimeSpan.Zero, Timeout.InfiniteTimeSpan);

        var strBld = new StringBuilder();
        strBld.AppendLine($"App exiting at {DateTime.Now}");
        strBld.AppendLine($"Peak Memory Usage at exit");
        strBld.AppendLine($"-------------------------------------")
            .AppendLine($"  Peak physical memory usage : {ReadableFormat(_peakWorkingSet)}")
            .AppendLine($"  Peak paged memory usage    : {ReadableFormat(_peakPagedMem)}")
            .AppendLine($"  Peak virtual memory usage  : {ReadableFormat(_peakVirtualMem)}")
            .AppendLine($"-------------------------------------")
            .AppendLine("");

        _logger.LogWarning(strBld.ToString());
    }

    private string ReadableFormat(long peakWorkingSet)
    {
        var ret = "";
        var regular = $"{peakWorkingSet:N0} bytes";

        var includeBytes = true;

        // Picks the unit by size band. Values of 1023 or less, negatives included, show bytes
        // only. Values below 1 MiB show KB, values below 1 GiB show MB, and anything larger shows
        // GB, each with three decimals. For example, 1536 gives "1.500 KB (1,536 bytes)" under
        // comma-grouping cultures.
        switch (peakWorkingSet)
        {
            case > 1048575 and <= 1073741823:
                ret = $"{peakWorkingSet / 1048576.0:N3} MB";
                break;
            case > 1023 and <= 1048575:
                ret = $"{peakWorkingSet / 1024.0:N3} KB";
                break;
            case <= 1023:
                ret = regular;
                includeBytes = false;
                break;
            default:
                ret = $"{peakWorkingSet / 1073741824.0:N3} GB";
                break;
        }

        if (includeBytes) ret += " (" + regular + ")";

        return ret;
    }

    private void LogMemoryUsage(string? message)
    {
        // With LogLevel at Information or lower, every message is logged as a warning. At a higher
        // level such as Warning, messages are logged as information until the recorded peak
        // working set exceeds 1,800,000,000 bytes; a peak of 1,900,000,000, for example, switches
        // them back to warning.
        if (LogLevel <= LogLevel.Information || _peakWorkingSet > 1800000000) //1.8GB
            _logger.LogWarning(message);
        else
            _logger.LogInformation(message);
    }
}
