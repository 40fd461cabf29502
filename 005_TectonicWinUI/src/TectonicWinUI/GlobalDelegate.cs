/*
 * Implements `TectonicGlobalDelegate`, the type held by `TectonicMap.GlobalDelegate`: it formats
 * timestamps and sends non-fatal and fatal reports to an optional `ILogger`.
 */
#pragma warning disable 0108
#pragma warning disable 0169
#pragma warning disable 1591
#nullable enable
namespace TectonicWinUI
{
  public class GlobalDelegate : global::TectonicWinRT.TectonicGlobalDelegate
  {
    protected TectonicSettings tectonicSettings;
    protected global::Microsoft.Extensions.Logging.ILogger logger;

    public GlobalDelegate(TectonicSettings tectonicSettings, global::Microsoft.Extensions.Logging.ILogger logger)
    {
      this.tectonicSettings = tectonicSettings;
      this.logger = logger;
    }

    /// <summary>
    /// For example, 3600 seconds with offset 5.5 gives 01:00 UTC, shifted to 06:30 at +05:30, then
    /// formatted with the current culture's short date and time. An offset beyond ±14 hours or not
    /// a whole minute makes `ToOffset` throw.
    /// </summary>
    public string ShortDateStringWithTimezoneAndDate(string tz, double offset, uint secondsSinceEpoch)
    {
      var utcTime = new global::System.DateTime(1970, 1, 1, 0, 0, 0, global::System.DateTimeKind.Utc).AddSeconds(secondsSinceEpoch);
      var utcOffset = global::System.TimeSpan.FromHours(offset);
      var localTime = new global::System.DateTimeOffset(utcTime).ToOffset(utcOffset);
      return localTime.ToString("g");
    }

    public void TectonicNonFatal(string fileIn, int lineIn, string messageIn)
    {
      // A null logger drops the report silently.
      if (logger == null)
      {
        return;
      }
      global::Microsoft.Extensions.Logging.LoggerExtensions.Log(
        logger,
        global::Microsoft.Extensions.Logging.LogLevel.Information,
        "{Message} (non-fatal) at {File}:{Line}",
        messageIn, fileIn, lineIn);
    }

    public void TectonicFatal(string fileIn, int lineIn, string messageIn)
    {
      if (logger != null)
      {
        global::Microsoft.Extensions.Logging.LoggerExtensions.LogCritical(
          logger,
          "{Message} (fatal) at {File}:{Line}",
          messageIn, fileIn, lineIn);
      }
      // Runs whether or not a logger exists, so every fatal report stops at the debugger.
      global::System.Diagnostics.Debugger.Break();
    }
  }
}
