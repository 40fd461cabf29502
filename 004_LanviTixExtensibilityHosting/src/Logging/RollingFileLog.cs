using System.Text;

namespace LanviTix.Extensibility.Hosting.Logging;

/// <summary>
/// A small, dependency-free daily log. The first write of each day creates <c>&lt;baseName&gt;YYYYMMdd.txt</c>, then adds numbered parts while the present file has reached the size limit. Retention prunes older files. Every line is written through and flushed, because the record matters most when a process dies and dispose may never run. Failures are recorded, never propagated: logging has to survive the conditions it reports.
/// </summary>
public sealed class RollingFileLog : IDisposable
{
  /// <summary>
  /// 10 MiB: 10 shifted left 20 bits is 10 × 1,048,576 bytes.
  /// </summary>
  public const long DefaultMaxFileBytes = 10L << 20;
  public const int DefaultRetainedFiles = 14;

  private readonly string _directory;
  private readonly string _baseName;
  private readonly long _maxFileBytes;
  private readonly int _retainedFiles;
  private readonly string _linePrefix;
  private readonly Func<DateTimeOffset> _clock;
  private readonly object _gate = new();

  private StreamWriter? _writer;
  private DateOnly _day;
  private long _bytes;
  private bool _disposed;

  public RollingFileLog(
      string directory,
      string baseName,
      long maxFileBytes = DefaultMaxFileBytes,
      int retainedFiles = DefaultRetainedFiles,
      string? linePrefix = null,
      Func<DateTimeOffset>? clock = null)
  {
    ArgumentException.ThrowIfNullOrWhiteSpace(directory);
    ArgumentException.ThrowIfNullOrWhiteSpace(baseName);
    // A floor of 1 KiB keeps a tiny limit from rolling a new part on nearly every line.
    ArgumentOutOfRangeException.ThrowIfLessThan(maxFileBytes, 1024);
    ArgumentOutOfRangeException.ThrowIfLessThan(retainedFiles, 1);

    _directory = directory;
    _baseName = baseName;
    _maxFileBytes = maxFileBytes;
    _retainedFiles = retainedFiles;
    _linePrefix = linePrefix ?? string.Empty;
    _clock = clock ?? (() => DateTimeOffset.Now);
  }

  /// <summary>The newest file written, for diagnostics surfaces; null until the first write.</summary>
  public string? CurrentPath { get; private set; }

  /// <summary>The last write/open failure message, or null; for a "why is there no log" support report.</summary>
  public string? LastError { get; private set; }

  /// <summary>Failure is recorded (see <see cref="LastError"/>), not thrown: a full disk must not take down the thing being logged.</summary>
  public void Write(string level, string message)
  {
    var now = _clock();
    // Formatted outside the lock to keep the locked section short; the timestamp is taken before
    // waiting on the lock.
    var line = $"{now:yyyy-MM-dd HH:mm:ss.fff zzz} [{level}] {_linePrefix}{message}";

    lock (_gate)
    {
      if (_disposed)
        return;

      try
      {
        // The day comes from the clock's local date and time, not UTC, so a file spans local
        // midnight to midnight.
        var day = DateOnly.FromDateTime(now.DateTime);
        // A new file is opened on first write, on a day change, or once the current part reached
        // the limit; one line may push a part past the limit.
        if (_writer is null || day != _day || _bytes >= _maxFileBytes)
          Open(day);

        _writer!.WriteLine(line);
        // Counts UTF-8 bytes to match the writer's encoding, plus the newline length in
        // characters, which is its byte count for the usual newline.
        _bytes += Encoding.UTF8.GetByteCount(line) + Environment.NewLine.Length;
        LastError = null;
      }
      catch (Exception exception)
      {
        // The writer is closed after a failure, so the next write reopens the file and retries.
        LastError = exception.Message;
        CloseWriter();
      }
    }
  }

  public void Dispose()
  {
    lock (_gate)
    {
      // Set under the lock, so no write can reopen the file after dispose.
      _disposed = true;
      CloseWriter();
    }
  }

  public string PathFor(DateOnly day, int sequence) => sequence == 0
      ? Path.Combine(_directory, $"{_baseName}{day:yyyyMMdd}.txt")
      : Path.Combine(_directory, $"{_baseName}{day:yyyyMMdd}_{sequence:000}.txt");

  private void Open(DateOnly day)
  {
    CloseWriter();
    Directory.CreateDirectory(_directory);

    var sequence = 0;
    // Finds the highest existing numbered part; parts are assumed contiguous from _001, a gap
    // stops the scan.
    while (File.Exists(PathFor(day, sequence + 1)))
      sequence++;

    var path = PathFor(day, sequence);
    // The newest part is reused after a restart unless already full, e.g. a full _002 moves on to
    // _003.
    if (File.Exists(path) && new FileInfo(path).Length >= _maxFileBytes)
      path = PathFor(day, ++sequence);

    // Sharing lets other readers tail the file and lets retention in another process delete or
    // write it.
    var stream = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.Read | FileShare.Write | FileShare.Delete);
    // No byte-order mark, so appending to an existing file doesn't put a BOM mid-file.
    _writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
    // Starts from the existing length, so a reopened file keeps counting toward the limit.
    _bytes = stream.Length;
    _day = day;
    CurrentPath = path;
    DeleteOldFiles();
  }

  private void DeleteOldFiles()
  {
    try
    {
      // Only files that begin with this instance's base name are considered.
      var oldFiles = new DirectoryInfo(_directory)
          .GetFiles(_baseName + "*.txt")
          .OrderByDescending(f => f.Name, StringComparer.OrdinalIgnoreCase)
          .Skip(_retainedFiles);

      foreach (var file in oldFiles)
      {
        try
        {
          file.Delete();
        }
        catch (IOException)
        {
          // In use elsewhere; retried on the next open.
        }
        catch (UnauthorizedAccessException)
        {
        }
      }
    }
    catch (Exception)
    {
      // Retention is maintenance.
    }
  }

  private void CloseWriter()
  {
    try
    {
      _writer?.Dispose();
    }
    catch (Exception)
    {
      // At process exit the stream is beyond recovery either way.
    }

    // Cleared even when dispose threw, so the next write opens afresh.
    _writer = null;
  }
}
