/*
 * Adapts the identity library's logger interface to the app logger. Each entry is forwarded with
 * its level mapped to a LogLevel, then appended as a Trace line to a text file beside the
 * executing assembly. Both steps swallow exceptions, so a logging failure never reaches the
 * library.
 */
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.Abstractions;
using LanviTix.WinUI.Core.Interfaces;
using System.Reflection;

namespace LanviTix.WinUI.Services.MSAuth
{
    class IdentityLogger : IIdentityLogger
	{
		private readonly ILanviTixLogger _logger;

		public IdentityLogger(ILanviTixLogger logger)
		{
			this._logger = logger;
		}

		private static void Log(LogLevel level, string message)
		{
			try
			{
				string line = $"{level} {message}{Environment.NewLine}";
				File.AppendAllText(Assembly.GetExecutingAssembly().Location + ".msalLogs.txt", line);
			}
			catch { }
		}

		/// <summary>
		/// Every level reports as enabled, so the library sends verbose entries too.
		/// </summary>
		public bool IsEnabled(EventLogLevel eventLogLevel) => true;

		public void Log(LogEntry entry)
		{
			try
			{
				// LogAlways and any unlisted level both map to Critical.
				_logger.Log(entry.EventLogLevel switch
				{
					EventLogLevel.Verbose => LogLevel.Trace,
					EventLogLevel.Informational => LogLevel.Information,
					EventLogLevel.Warning => LogLevel.Warning,
					EventLogLevel.Error => LogLevel.Error,
					EventLogLevel.Critical => LogLevel.Critical,
					EventLogLevel.LogAlways => LogLevel.Critical,
					_ => LogLevel.Critical,
				}, entry.Message);
			}
			catch { }
			try
			{
				Log(LogLevel.Trace, entry.Message);
			}
			catch { }
		}
	}
}
